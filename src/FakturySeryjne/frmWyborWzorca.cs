using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace FakturySeryjne
{
    /// <summary>
    /// Wybór wzorca wydruku dokumentu (0 - wzorzec domyślny).
    /// </summary>
    public class frmWyborWzorca : Form
    {
        private OleDbConnection m_myConnection;
        /// <summary>
        /// The value is -1 until OK is clicked, so a cancelled dialog reports -1.
        /// </summary>
        private int m_nTyp;
        private int m_nIdWzorcaWydruku = -1;
        private IContainer components;
        private Button cmdCancel;
        private Button cmdOK;
        private ListBox lstWzorce;

        /// <summary>
        /// -1 means not confirmed, 0 means the default template, and any other value is a wzw_Id.
        /// </summary>
        public int IdWzorcaWydruku
        {
            get { return this.m_nIdWzorcaWydruku; }
        }

        public frmWyborWzorca(OleDbConnection A_OleDbConnection, int A_nTyp)
        {
            this.InitializeComponent();
            this.m_myConnection = A_OleDbConnection;
            this.m_nTyp = A_nTyp;
        }

        private void FrmWyborWzorcaLoad(object sender, EventArgs e)
        {
            // m_nTyp is an int, so formatting it into the SQL inserts only a number. Only
            // unblocked templates with wzw_TypPliku = 0 are listed.
            DataView dv = DataInterface.GetDataView(this.m_myConnection, "SELECT wzw_Id, wzw_Nazwa FROM wy_Wzorzec" +
                string.Format(" WHERE (wzw_TypPliku = 0) AND (wzw_Typ = {0}) AND (wzw_Zablokowany = 0) ORDER BY wzw_Nazwa", this.m_nTyp));
            this.lstWzorce.Items.Clear();
            this.lstWzorce.Items.Add(new ComboItem("Wzorzec domyślny", 0));
            for (int i = 0; i < dv.Count; i++)
            {
                this.lstWzorce.Items.Add(new ComboItem(dv[i]["wzw_Nazwa"].ToString(), Convert.ToInt32(dv[i]["wzw_Id"])));
            }
            // Preselecting the default entry (value 0) means SelectedItem is set if OK is clicked
            // without a choice.
            this.lstWzorce.SelectedIndex = 0;
        }

        private void CmdOKClick(object sender, EventArgs e)
        {
            this.m_nIdWzorcaWydruku = (int)((ComboItem)this.lstWzorce.SelectedItem).Value;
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
            this.lstWzorce = new ListBox();
            this.SuspendLayout();
            this.lstWzorce.Location = new Point(8, 8);
            this.lstWzorce.Name = "lstWzorce";
            this.lstWzorce.Size = new Size(300, 160);
            this.lstWzorce.TabIndex = 1;
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new Point(318, 8);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new EventHandler(this.CmdOKClick);
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(318, 37);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "&Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(403, 176);
            this.Controls.Add(this.lstWzorce);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWyborWzorca";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Wybór wzorca wydruku";
            this.Load += new EventHandler(this.FrmWyborWzorcaLoad);
            this.ResumeLayout(false);
        }
    }
}
