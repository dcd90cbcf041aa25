/*
 * Dialog for editing the three quantities T1 to T3. The caller fills the public strIlosc fields
 * and bReadOnly flags before showing it, and the Load handler copies them into the text boxes.
 * Only the OK handler copies the edited text back, so after Cancel the fields still hold what the
 * caller put in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FakturySeryjne
{
    /// <summary>
    /// Zmiana ilości towarów T1..T3 dla wybranego kontrahenta.
    /// </summary>
    public class frmChange : Form
    {
        /// <summary>
        /// Set by the caller before ShowDialog; true disables the matching box, so its value goes
        /// back unchanged on OK.
        /// </summary>
        public bool bReadOnly1;
        public bool bReadOnly2;
        public bool bReadOnly3;
        public string strIloscT1 = String.Empty;
        public string strIloscT2 = String.Empty;
        public string strIloscT3 = String.Empty;

        private IContainer components;
        private Button cmdCancel;
        private Button cmdOK;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox txtIloscT1;
        private TextBox txtIloscT2;
        private TextBox txtIloscT3;

        public frmChange()
        {
            this.InitializeComponent();
        }

        private void FrmChangeLoad(object sender, EventArgs e)
        {
            this.txtIloscT1.Text = this.strIloscT1;
            this.txtIloscT2.Text = this.strIloscT2;
            this.txtIloscT3.Text = this.strIloscT3;
            this.txtIloscT1.Enabled = !this.bReadOnly1;
            this.txtIloscT2.Enabled = !this.bReadOnly2;
            this.txtIloscT3.Enabled = !this.bReadOnly3;
        }

        private void CmdOKClick(object sender, EventArgs e)
        {
            // Enter nie opuszcza pola: sprawdzenie liczby jak przy wyjściu z pola
            ControlTools.Double_Leave(this.txtIloscT1, e);
            ControlTools.Double_Leave(this.txtIloscT2, e);
            ControlTools.Double_Leave(this.txtIloscT3, e);
            // Copied after the checks above, so the caller gets the text in the form Double_Leave
            // left it.
            this.strIloscT1 = this.txtIloscT1.Text;
            this.strIloscT2 = this.txtIloscT2.Text;
            this.strIloscT3 = this.txtIloscT3.Text;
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
            this.txtIloscT1 = new TextBox();
            this.txtIloscT2 = new TextBox();
            this.txtIloscT3 = new TextBox();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Ilość towaru T1:";
            this.txtIloscT1.Location = new Point(110, 12);
            this.txtIloscT1.Name = "txtIloscT1";
            this.txtIloscT1.Size = new Size(100, 20);
            this.txtIloscT1.TabIndex = 1;
            this.txtIloscT1.TextAlign = HorizontalAlignment.Right;
            this.txtIloscT1.Enter += new EventHandler(ControlTools.TextBox_Enter);
            this.txtIloscT1.KeyPress += new KeyPressEventHandler(ControlTools.Double_KeyPress);
            this.txtIloscT1.Leave += new EventHandler(ControlTools.Double_Leave);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Ilość towaru T2:";
            this.txtIloscT2.Location = new Point(110, 38);
            this.txtIloscT2.Name = "txtIloscT2";
            this.txtIloscT2.Size = new Size(100, 20);
            this.txtIloscT2.TabIndex = 2;
            this.txtIloscT2.TextAlign = HorizontalAlignment.Right;
            this.txtIloscT2.Enter += new EventHandler(ControlTools.TextBox_Enter);
            this.txtIloscT2.KeyPress += new KeyPressEventHandler(ControlTools.Double_KeyPress);
            this.txtIloscT2.Leave += new EventHandler(ControlTools.Double_Leave);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 67);
            this.label3.Name = "label3";
            this.label3.Text = "Ilość towaru T3:";
            this.txtIloscT3.Location = new Point(110, 64);
            this.txtIloscT3.Name = "txtIloscT3";
            this.txtIloscT3.Size = new Size(100, 20);
            this.txtIloscT3.TabIndex = 3;
            this.txtIloscT3.TextAlign = HorizontalAlignment.Right;
            this.txtIloscT3.Enter += new EventHandler(ControlTools.TextBox_Enter);
            this.txtIloscT3.KeyPress += new KeyPressEventHandler(ControlTools.Double_KeyPress);
            this.txtIloscT3.Leave += new EventHandler(ControlTools.Double_Leave);
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new Point(225, 10);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 4;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new EventHandler(this.CmdOKClick);
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(225, 39);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "&Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(310, 96);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtIloscT1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtIloscT2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtIloscT3);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChange";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Zmiana ilości towarów";
            this.Load += new EventHandler(this.FrmChangeLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
