/*
 * Read-only summary dialog. The constructor joins the parameter strings into a bold header, one
 * per line. Each FormatedLine becomes a row of a single-column list, with error rows coloured red.
 * FormatedLine is a plain holder the caller fills. Zamknij is both AcceptButton and CancelButton,
 * so Enter and Escape both close the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FakturySeryjne
{
    /// <summary>
    /// Podsumowanie wystawienia dokumentów: nagłówek i lista komunikatów, błędy na czerwono.
    /// </summary>
    public class frmPodsumowanie : Form
    {
        private IContainer components;
        private Button cmdOK;
        private Label lNaglowek;
        private ListView lvLista;
        private ColumnHeader chTekst;

        public frmPodsumowanie(List<string> A_Parametry, List<FormatedLine> A_Linie, string A_strTytul)
        {
            this.InitializeComponent();
            if (!string.IsNullOrEmpty(A_strTytul))
            {
                this.Text = A_strTytul;
            }
            // A_Parametry and A_Linie are read without null checks, while a null element inside
            // A_Parametry is joined as an empty line.
            this.lNaglowek.Text = string.Join(Environment.NewLine, A_Parametry.ToArray());
            foreach (FormatedLine nxtLine in A_Linie)
            {
                // A null Header adds nothing, and Header is glued to Text without a separator, so
                // any spacing must already be in Header.
                ListViewItem item = new ListViewItem((nxtLine.Header ?? string.Empty) + nxtLine.Text);
                if (nxtLine.Status == FormatedLine.EStatus.Error)
                {
                    item.ForeColor = Color.Red;
                }
                this.lvLista.Items.Add(item);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmdOK = new Button();
            this.lNaglowek = new Label();
            this.lvLista = new ListView();
            this.chTekst = new ColumnHeader();
            this.SuspendLayout();
            this.lNaglowek.Dock = DockStyle.Top;
            this.lNaglowek.Font = new Font(this.Font, FontStyle.Bold);
            this.lNaglowek.Name = "lNaglowek";
            this.lNaglowek.Padding = new Padding(4);
            this.lNaglowek.Size = new Size(600, 44);
            this.chTekst.Width = 1000;
            this.lvLista.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvLista.Columns.Add(this.chTekst);
            this.lvLista.FullRowSelect = true;
            this.lvLista.HeaderStyle = ColumnHeaderStyle.None;
            this.lvLista.Location = new Point(8, 48);
            this.lvLista.Name = "lvLista";
            this.lvLista.Size = new Size(584, 280);
            this.lvLista.TabIndex = 1;
            this.lvLista.View = View.Details;
            this.cmdOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new Point(517, 336);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "&Zamknij";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdOK;
            this.ClientSize = new Size(600, 367);
            this.Controls.Add(this.lvLista);
            this.Controls.Add(this.lNaglowek);
            this.Controls.Add(this.cmdOK);
            this.MinimizeBox = false;
            this.Name = "frmPodsumowanie";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Podsumowanie";
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Wiersz podsumowania: opcjonalny nagłówek, tekst i rodzaj komunikatu.
    /// </summary>
    public class FormatedLine
    {
        public enum EStatus
        {
            Info,
            Error
        }

        public string Header { get; set; }
        public string Text { get; set; }
        public EStatus Status { get; set; }
    }
}
