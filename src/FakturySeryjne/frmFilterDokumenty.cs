/*
 * Modal filter dialog with two text boxes, number and contractor. The caller reads txtNumer and
 * txtKontrahent after ShowDialog. Enter triggers OK and Escape triggers Cancel, each closing with
 * its DialogResult.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FakturySeryjne
{
    /// <summary>
    /// Filtr listy dokumentów: numer i kontrahent.
    /// </summary>
    public class frmFilterDokumenty : Form
    {
        private IContainer components;
        private Button cmdCancel;
        private Button cmdOK;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Public so the caller can preset and read the typed text directly.
        /// </summary>
        public TextBox txtNumer;
        public TextBox txtKontrahent;

        public frmFilterDokumenty()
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

        private void InitializeComponent()
        {
            this.cmdCancel = new Button();
            this.cmdOK = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtNumer = new TextBox();
            this.txtKontrahent = new TextBox();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Numer:";
            this.txtNumer.Location = new Point(80, 12);
            this.txtNumer.Name = "txtNumer";
            this.txtNumer.Size = new Size(220, 20);
            this.txtNumer.TabIndex = 1;
            this.txtNumer.Enter += new EventHandler(ControlTools.TextBox_Enter);
            this.txtNumer.KeyPress += new KeyPressEventHandler(ControlTools.TextBox_KeyPress);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Kontrahent:";
            this.txtKontrahent.Location = new Point(80, 38);
            this.txtKontrahent.Name = "txtKontrahent";
            this.txtKontrahent.Size = new Size(220, 20);
            this.txtKontrahent.TabIndex = 2;
            this.txtKontrahent.Enter += new EventHandler(ControlTools.TextBox_Enter);
            this.txtKontrahent.KeyPress += new KeyPressEventHandler(ControlTools.TextBox_KeyPress);
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new Point(315, 10);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 3;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(315, 39);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "&Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(400, 72);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtNumer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtKontrahent);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFilterDokumenty";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Filtr";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
