/*
 * Dialog that takes extra text for outgoing messages. Message returns the box text as it stands,
 * so the caller reads it after the dialog closes with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FakturySeryjne
{
    /// <summary>
    /// Dodatkowa treść dołączana do wysyłanych wiadomości email.
    /// </summary>
    public class frmEmailBody : Form
    {
        private IContainer components;
        private Button cmdCancel;
        private Button cmdOK;
        private Label label1;
        private TextBox txtTresc;

        public string Message
        {
            get { return this.txtTresc.Text; }
        }

        public frmEmailBody()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With no AcceptButton, Enter in the multi-line box inserts a line break, and only the OK
        /// button closes the dialog with OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdCancel = new Button();
            this.cmdOK = new Button();
            this.label1 = new Label();
            this.txtTresc = new TextBox();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Text = "Treść dołączana do wiadomości:";
            this.txtTresc.AcceptsReturn = true;
            this.txtTresc.Location = new Point(11, 28);
            this.txtTresc.Multiline = true;
            this.txtTresc.Name = "txtTresc";
            this.txtTresc.ScrollBars = ScrollBars.Vertical;
            this.txtTresc.Size = new Size(429, 180);
            this.txtTresc.TabIndex = 1;
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new Point(284, 218);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(365, 218);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "&Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(450, 251);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtTresc);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEmailBody";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Dodatkowa informacja";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
