/*
 * Confirmation dialog that shows how many items were prepared and lets the user pick FS or PAi,
 * with FS preselected. The caller checks for DialogResult.Yes, which Wystaw sets and Enter
 * triggers, then reads IsPAi.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FakturySeryjne
{
    /// <summary>
    /// Potwierdzenie wystawienia serii dokumentów z wyborem rodzaju: FS lub PAi.
    /// </summary>
    public class frmWyborTypuDokumentu : Form
    {
        private IContainer components;
        private Button cmdCancel;
        private Button cmdOK;
        private Label lInfo;
        private RadioButton rbFS;
        private RadioButton rbPAi;

        public bool IsPAi
        {
            get { return this.rbPAi.Checked; }
        }

        public frmWyborTypuDokumentu(int A_nIlosc)
        {
            this.InitializeComponent();
            // A count of 1 takes pozycję and 2 to 4 take pozycje. Every other count, 0 and
            // negatives included, takes pozycji.
            string strForm = "pozycji";
            if (A_nIlosc == 1)
            {
                strForm = "pozycję";
            }
            else if ((A_nIlosc > 1) && (A_nIlosc < 5))
            {
                strForm = "pozycje";
            }
            this.lInfo.Text = string.Format("Przygotowano {0} {1}. Wystawić serię dokumentów jako:", A_nIlosc, strForm);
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
            this.cmdCancel = new Button();
            this.cmdOK = new Button();
            this.lInfo = new Label();
            this.rbFS = new RadioButton();
            this.rbPAi = new RadioButton();
            this.SuspendLayout();
            this.lInfo.AutoSize = true;
            this.lInfo.Location = new Point(8, 12);
            this.lInfo.Name = "lInfo";
            this.rbFS.AutoSize = true;
            this.rbFS.Checked = true;
            this.rbFS.Location = new Point(20, 36);
            this.rbFS.Name = "rbFS";
            this.rbFS.TabIndex = 1;
            this.rbFS.TabStop = true;
            this.rbFS.Text = "Faktura VAT (FS)";
            this.rbPAi.AutoSize = true;
            this.rbPAi.Location = new Point(20, 60);
            this.rbPAi.Name = "rbPAi";
            this.rbPAi.TabIndex = 2;
            this.rbPAi.Text = "Paragon imienny (PAi)";
            this.cmdOK.DialogResult = DialogResult.Yes;
            this.cmdOK.Location = new Point(184, 90);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 3;
            this.cmdOK.Text = "&Wystaw";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(265, 90);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "&Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(350, 123);
            this.Controls.Add(this.lInfo);
            this.Controls.Add(this.rbFS);
            this.Controls.Add(this.rbPAi);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWyborTypuDokumentu";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Wystawienie dokumentów";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
