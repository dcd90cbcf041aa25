/*
 * Filter dialog with symbol, name and address boxes. The boxes are public fields, so the caller
 * reads their text directly after ShowDialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FakturySeryjne
{
    /// <summary>
    /// Filtr listy dokumentów do wysyłki: symbol, nazwa i adres kontrahenta.
    /// </summary>
    public class frmFilterWysylkaFV : Form
    {
        private IContainer components;
        private Button cmdCancel;
        private Button cmdOK;
        private Label label1;
        private Label label2;
        private Label label3;
        /// <summary>
        /// Public so the caller can read or set the text without going through properties.
        /// </summary>
        public TextBox txtSymbol;
        public TextBox txtNazwa;
        public TextBox txtAdres;

        public frmFilterWysylkaFV()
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
            this.label3 = new Label();
            this.txtSymbol = new TextBox();
            this.txtNazwa = new TextBox();
            this.txtAdres = new TextBox();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Symbol:";
            this.txtSymbol.Location = new Point(80, 12);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new Size(220, 20);
            this.txtSymbol.TabIndex = 1;
            this.txtSymbol.Enter += new EventHandler(ControlTools.TextBox_Enter);
            this.txtSymbol.KeyPress += new KeyPressEventHandler(ControlTools.TextBox_KeyPress);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Nazwa:";
            this.txtNazwa.Location = new Point(80, 38);
            this.txtNazwa.Name = "txtNazwa";
            this.txtNazwa.Size = new Size(220, 20);
            this.txtNazwa.TabIndex = 2;
            this.txtNazwa.Enter += new EventHandler(ControlTools.TextBox_Enter);
            this.txtNazwa.KeyPress += new KeyPressEventHandler(ControlTools.TextBox_KeyPress);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 67);
            this.label3.Name = "label3";
            this.label3.Text = "Adres:";
            this.txtAdres.Location = new Point(80, 64);
            this.txtAdres.Name = "txtAdres";
            this.txtAdres.Size = new Size(220, 20);
            this.txtAdres.TabIndex = 3;
            this.txtAdres.Enter += new EventHandler(ControlTools.TextBox_Enter);
            this.txtAdres.KeyPress += new KeyPressEventHandler(ControlTools.TextBox_KeyPress);
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new Point(315, 10);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 4;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(315, 39);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "&Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(400, 96);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNazwa);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtAdres);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFilterWysylkaFV";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Filtr";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
