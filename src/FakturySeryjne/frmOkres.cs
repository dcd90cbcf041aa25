/*
 * Modal dialog that returns a date range. In month mode the first picker shows only month and
 * year, the second picker is hidden, and the range is that whole month. Otherwise the two pickers
 * give the start and end dates as chosen. The caller passes the mode and initial dates to the
 * constructor, shows the dialog, then calls GetDateFrom and GetDateTo. Both recompute from the
 * pickers on each call, with the time of day dropped, and nothing here makes the start precede the
 * end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FakturySeryjne
{
    /// <summary>
    /// Wybór okresu: dowolny miesiąc (od pierwszego do ostatniego dnia) lub dowolny przedział dat.
    /// </summary>
    public class frmOkres : Form
    {
        private bool m_bMiesiac;
        private IContainer components;
        private Button cmdCancel;
        private Button cmdOK;
        private Label lOd;
        private Label lDo;
        private DateTimePicker dtpOd;
        private DateTimePicker dtpDo;

        public frmOkres(bool A_bMiesiac, DateTime A_dtOd, DateTime A_dtDo)
        {
            this.InitializeComponent();
            this.m_bMiesiac = A_bMiesiac;
            this.dtpOd.Value = A_dtOd.Date;
            this.dtpDo.Value = A_dtDo.Date;
            if (A_bMiesiac)
            {
                this.Text = "Wybierz miesiąc";
                this.lOd.Text = "Miesiąc:";
                this.dtpOd.Format = DateTimePickerFormat.Custom;
                this.dtpOd.CustomFormat = "MMMM yyyy";
                this.lDo.Visible = false;
                this.dtpDo.Visible = false;
            }
        }

        public DateTime GetDateFrom()
        {
            if (this.m_bMiesiac)
            {
                return new DateTime(this.dtpOd.Value.Year, this.dtpOd.Value.Month, 1);
            }
            return this.dtpOd.Value.Date;
        }

        public DateTime GetDateTo()
        {
            if (this.m_bMiesiac)
            {
                // For any day in March, GetDateFrom gives 1 March, one month later is 1 April, and
                // one day back is 31 March, so every month length comes out right without a table.
                return this.GetDateFrom().AddMonths(1).AddDays(-1);
            }
            return this.dtpDo.Value.Date;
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
            this.lOd = new Label();
            this.lDo = new Label();
            this.dtpOd = new DateTimePicker();
            this.dtpDo = new DateTimePicker();
            this.SuspendLayout();
            this.lOd.AutoSize = true;
            this.lOd.Location = new Point(8, 15);
            this.lOd.Name = "lOd";
            this.lOd.Text = "Od dnia:";
            this.dtpOd.Format = DateTimePickerFormat.Short;
            this.dtpOd.Location = new Point(70, 12);
            this.dtpOd.Name = "dtpOd";
            this.dtpOd.Size = new Size(140, 20);
            this.dtpOd.TabIndex = 1;
            this.lDo.AutoSize = true;
            this.lDo.Location = new Point(8, 41);
            this.lDo.Name = "lDo";
            this.lDo.Text = "Do dnia:";
            this.dtpDo.Format = DateTimePickerFormat.Short;
            this.dtpDo.Location = new Point(70, 38);
            this.dtpDo.Name = "dtpDo";
            this.dtpDo.Size = new Size(140, 20);
            this.dtpDo.TabIndex = 2;
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new Point(225, 10);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 3;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(225, 39);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "&Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(310, 72);
            this.Controls.Add(this.lOd);
            this.Controls.Add(this.dtpOd);
            this.Controls.Add(this.lDo);
            this.Controls.Add(this.dtpDo);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOkres";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Wybierz okres";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
