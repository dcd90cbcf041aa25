/*
 * Dialog that collects a mail subject and body. Subject and Message return the current text of the
 * two boxes, so the caller reads them once ShowDialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FakturySeryjne
{
    /// <summary>
    /// Temat i treść wiadomości korespondencji seryjnej.
    /// </summary>
    public class frmEmail : Form
    {
        private IContainer components;
        private Button cmdCancel;
        private Button cmdOK;
        private Label label1;
        private Label label2;
        private TextBox txtTemat;
        private TextBox txtTresc;

        public string Subject
        {
            get { return this.txtTemat.Text; }
        }

        public string Message
        {
            get { return this.txtTresc.Text; }
        }

        public frmEmail()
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
        /// No AcceptButton is set, so Enter in the multi-line body, which accepts returns, adds a
        /// new line instead of closing the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdCancel = new Button();
            this.cmdOK = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtTemat = new TextBox();
            this.txtTresc = new TextBox();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Temat:";
            this.txtTemat.Location = new Point(60, 12);
            this.txtTemat.Name = "txtTemat";
            this.txtTemat.Size = new Size(380, 20);
            this.txtTemat.TabIndex = 1;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Treść:";
            this.txtTresc.AcceptsReturn = true;
            this.txtTresc.Location = new Point(60, 38);
            this.txtTresc.Multiline = true;
            this.txtTresc.Name = "txtTresc";
            this.txtTresc.ScrollBars = ScrollBars.Vertical;
            this.txtTresc.Size = new Size(380, 200);
            this.txtTresc.TabIndex = 2;
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new Point(284, 248);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 3;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(365, 248);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "&Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(450, 281);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtTemat);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtTresc);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEmail";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Korespondencja seryjna";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
