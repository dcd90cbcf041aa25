/*
 * Filter dialog for the receivables list: three text boxes for the contractor and two pairs of a
 * comparison operator and a whole number. All of them are public fields that the caller reads
 * after OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FakturySeryjne
{
    /// <summary>
    /// Filtr listy należności: kontrahent, ilość dokumentów i spóźnienie w dniach.
    /// </summary>
    public class frmNaleznosciFilter : Form
    {
        private IContainer components;
        private Button cmdCancel;
        private Button cmdOK;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        public TextBox txtSymbol;
        public TextBox txtNazwa;
        public TextBox txtAdres;
        public ComboBox cmbIloscDok;
        public TextBox txtIloscDok;
        public ComboBox cmbSpoznienie;
        public TextBox txtSpoznienie;

        public frmNaleznosciFilter()
        {
            this.InitializeComponent();
            // The operator items are added only in InitializeComponent, so index 0, the "=" entry,
            // can be selected only after it runs; without this step both lists would start with no
            // operator.
            this.cmbIloscDok.SelectedIndex = 0;
            this.cmbSpoznienie.SelectedIndex = 0;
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
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.txtSymbol = new TextBox();
            this.txtNazwa = new TextBox();
            this.txtAdres = new TextBox();
            this.cmbIloscDok = new ComboBox();
            this.txtIloscDok = new TextBox();
            this.cmbSpoznienie = new ComboBox();
            this.txtSpoznienie = new TextBox();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Symbol:";
            this.txtSymbol.Location = new Point(120, 12);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new Size(220, 20);
            this.txtSymbol.TabIndex = 1;
            this.txtSymbol.Enter += new EventHandler(ControlTools.TextBox_Enter);
            this.txtSymbol.KeyPress += new KeyPressEventHandler(ControlTools.TextBox_KeyPress);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Nazwa:";
            this.txtNazwa.Location = new Point(120, 38);
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new Size(220, 20);
            this.txtNazwa.TabIndex = 2;
            this.txtNazwa.Enter += new EventHandler(ControlTools.TextBox_Enter);
            this.txtNazwa.KeyPress += new KeyPressEventHandler(ControlTools.TextBox_KeyPress);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 67);
            this.label3.Name = "label3";
            this.label3.Text = "Adres:";
            this.txtAdres.Location = new Point(120, 64);
            this.txtAdres.Name = "txtAdres";
            this.txtAdres.Size = new Size(220, 20);
            this.txtAdres.TabIndex = 3;
            this.txtAdres.Enter += new EventHandler(ControlTools.TextBox_Enter);
            this.txtAdres.KeyPress += new KeyPressEventHandler(ControlTools.TextBox_KeyPress);
            this.label4.AutoSize = true;
            this.label4.Location = new Point(8, 93);
            this.label4.Name = "label4";
            this.label4.Text = "Ilość dokumentów:";
            this.cmbIloscDok.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIloscDok.Items.AddRange(new object[] { "=", "<", ">", "<=", ">=", "<>" });
            this.cmbIloscDok.Location = new Point(120, 90);
            this.cmbIloscDok.Name = "cmbIloscDok";
            this.cmbIloscDok.Size = new Size(50, 21);
            this.cmbIloscDok.TabIndex = 4;
            this.txtIloscDok.Location = new Point(176, 90);
            this.txtIloscDok.Name = "txtIloscDok";
            this.txtIloscDok.Size = new Size(80, 20);
            this.txtIloscDok.TabIndex = 5;
            this.txtIloscDok.TextAlign = HorizontalAlignment.Right;
            this.txtIloscDok.Enter += new EventHandler(ControlTools.TextBox_Enter);
            this.txtIloscDok.KeyPress += new KeyPressEventHandler(ControlTools.Long_KeyPress);
            this.txtIloscDok.Leave += new EventHandler(ControlTools.Long_Leave);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(8, 120);
            this.label5.Name = "label5";
            this.label5.Text = "Spóźnienie (dni):";
            this.cmbSpoznienie.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSpoznienie.Items.AddRange(new object[] { "=", "<", ">", "<=", ">=", "<>" });
            this.cmbSpoznienie.Location = new Point(120, 117);
            this.cmbSpoznienie.Name = "cmbSpoznienie";
            this.cmbSpoznienie.Size = new Size(50, 21);
            this.cmbSpoznienie.TabIndex = 6;
            this.txtSpoznienie.Location = new Point(176, 117);
            this.txtSpoznienie.Name = "txtSpoznienie";
            this.txtSpoznienie.Size = new Size(80, 20);
            this.txtSpoznienie.TabIndex = 7;
            this.txtSpoznienie.TextAlign = HorizontalAlignment.Right;
            this.txtSpoznienie.Enter += new EventHandler(ControlTools.TextBox_Enter);
            this.txtSpoznienie.KeyPress += new KeyPressEventHandler(ControlTools.Long_KeyPress);
            this.txtSpoznienie.Leave += new EventHandler(ControlTools.Long_Leave);
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new Point(355, 10);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 8;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(355, 39);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 9;
            this.cmdCancel.Text = "&Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(440, 148);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtAdres);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbIloscDok);
            this.Controls.Add(this.txtIloscDok);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbSpoznienie);
            this.Controls.Add(this.txtSpoznienie);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNaleznosciFilter";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Filtr";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
