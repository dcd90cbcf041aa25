/*
 * Lets the user choose a card payment form and stores its id in the telephone column of the
 * adr__Ewid row whose symbol matches ControlTools.SymbolZest3. On load the combo box is filled
 * with payment forms of type 1 plus a blank entry, and the stored id, if any, selects the matching
 * entry. On OK the chosen id is written back. Rows with that symbol are updated; if there are
 * none, a new row is inserted under a fresh negative id. Both steps run on the connection passed
 * to the constructor, which the shown code neither opens nor disposes.
 */
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace FakturySeryjne
{
    public class frmParametryWZ : Form
    {
        /// <summary>
        /// Supplied by the caller. Both handlers execute commands on it directly, so it must
        /// already be open when the form loads.
        /// </summary>
        private OleDbConnection m_myConnection;
        private IContainer components;
        private Button cmdCancel;
        private Button cmdOK;
        private Label label3;
        private ComboBox cmbFormaPlatnosciKarta;

        public frmParametryWZ(OleDbConnection A_OleDbConnection)
        {
            this.InitializeComponent();
            this.m_myConnection = A_OleDbConnection;
        }

        private void FrmParametryWZLoad(object sender, EventArgs e)
        {
            using (OleDbCommand oleDbCommand = this.m_myConnection.CreateCommand())
            {
                oleDbCommand.CommandText = "SELECT fp_Id, fp_Nazwa FROM sl_FormaPlatnosci WHERE fp_Typ = 1 ORDER BY fp_Nazwa";
                OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
                this.cmbFormaPlatnosciKarta.Items.Clear();
                // The blank entry has value 0. It is the default and also the fallback when no
                // stored id matches, and choosing it saves "0".
                this.cmbFormaPlatnosciKarta.Items.Add(new ComboItem("", 0));
                while (oleDbDataReader.Read())
                {
                    this.cmbFormaPlatnosciKarta.Items.Add(new ComboItem(oleDbDataReader.GetString(1), oleDbDataReader.GetInt32(0)));
                }
                oleDbDataReader.Close();
                this.cmbFormaPlatnosciKarta.SelectedIndex = 0;
                // The same command object is reused, so its parameters are cleared first. A null
                // symbol is matched as an empty string.
                oleDbCommand.CommandText = "SELECT adr_Telefon FROM adr__Ewid WHERE (adr_Symbol LIKE ?)";
                oleDbCommand.Parameters.Clear();
                oleDbCommand.Parameters.AddWithValue("@symbol", ControlTools.SymbolZest3 ?? "");
                oleDbDataReader = oleDbCommand.ExecuteReader();
                if (oleDbDataReader.Read())
                {
                    // A missing row, a null value or non-numeric text leaves the id at 0, which
                    // keeps the blank entry selected.
                    int idFormyPlatnosci = 0;
                    if (!Convert.IsDBNull(oleDbDataReader.GetValue(0)))
                    {
                        int.TryParse(oleDbDataReader.GetValue(0).ToString(), out idFormyPlatnosci);
                    }
                    for (int i = 0; i < this.cmbFormaPlatnosciKarta.Items.Count; i++)
                    {
                        if (idFormyPlatnosci == (int)((ComboItem)this.cmbFormaPlatnosciKarta.Items[i]).Value)
                        {
                            this.cmbFormaPlatnosciKarta.SelectedIndex = i;
                            break;
                        }
                    }
                }
                oleDbDataReader.Close();
            }
        }

        /// <summary>
        /// Runs before the dialog closes with OK. Cancel skips it, so nothing is saved.
        /// </summary>
        private void CmdOKClick(object sender, EventArgs e)
        {
            int idEwid = 0;
            using (OleDbCommand oleDbCommand = new OleDbCommand("", this.m_myConnection))
            {
                // New rows get an id below every existing one and never above -1. A MIN of 5
                // becomes 0 and then -1, and a MIN of -3 becomes -4. An empty table yields DBNull,
                // which leaves 0 and gives -1.
                oleDbCommand.CommandText = "SELECT MIN(adr_Id) AS w_Id FROM adr__Ewid";
                object wynik = oleDbCommand.ExecuteScalar();
                if (!Convert.IsDBNull(wynik))
                {
                    int.TryParse(wynik.ToString(), out idEwid);
                }
                if (idEwid > 0)
                {
                    idEwid = 0;
                }
                idEwid--;
                string symbol = ControlTools.SymbolZest3 ?? "";
                // The combo box is a DropDownList preset on load, so an item is always selected
                // here.
                string value = ((ComboItem)this.cmbFormaPlatnosciKarta.SelectedItem).Value.ToString();
                oleDbCommand.CommandText = "SELECT COUNT(*) FROM adr__Ewid WHERE (adr_Symbol LIKE ?)";
                oleDbCommand.Parameters.Clear();
                oleDbCommand.Parameters.AddWithValue("@symbol", symbol);
                wynik = oleDbCommand.ExecuteScalar();
                oleDbCommand.Parameters.Clear();
                // Every row the LIKE pattern matches is updated. If none match, exactly one row is
                // inserted.
                if (!Convert.IsDBNull(wynik) && Convert.ToInt64(wynik) > 0L)
                {
                    oleDbCommand.CommandText = "UPDATE adr__Ewid SET adr_Telefon = ? WHERE (adr_Symbol LIKE ?)";
                    oleDbCommand.Parameters.AddWithValue("@telefon", value);
                    oleDbCommand.Parameters.AddWithValue("@symbol", symbol);
                }
                else
                {
                    // The new negative id also fills adr_IdObiektu and adr_TypAdresu.
                    oleDbCommand.CommandText = "INSERT adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Symbol, adr_Telefon) VALUES(?,?,?,?,?)";
                    oleDbCommand.Parameters.AddWithValue("@id", idEwid);
                    oleDbCommand.Parameters.AddWithValue("@idObiektu", idEwid);
                    oleDbCommand.Parameters.AddWithValue("@typAdresu", idEwid);
                    oleDbCommand.Parameters.AddWithValue("@symbol", symbol);
                    oleDbCommand.Parameters.AddWithValue("@telefon", value);
                }
                oleDbCommand.ExecuteNonQuery();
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

        /// <summary>
        /// Builds the dialog layout. OK and Cancel carry DialogResult values, so either button
        /// closes the dialog once its click handling ends.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdCancel = new Button();
            this.cmdOK = new Button();
            this.label3 = new Label();
            this.cmbFormaPlatnosciKarta = new ComboBox();
            this.SuspendLayout();
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(364, 34);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 9;
            this.cmdCancel.Text = "&Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new Point(364, 5);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 8;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new EventHandler(this.CmdOKClick);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 15);
            this.label3.Name = "label3";
            this.label3.Size = new Size(113, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Forma płatności kartą:";
            this.cmbFormaPlatnosciKarta.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbFormaPlatnosciKarta.FormattingEnabled = true;
            this.cmbFormaPlatnosciKarta.Location = new Point(127, 12);
            this.cmbFormaPlatnosciKarta.Name = "cmbFormaPlatnosciKarta";
            this.cmbFormaPlatnosciKarta.Size = new Size(222, 21);
            this.cmbFormaPlatnosciKarta.TabIndex = 5;
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(449, 66);
            this.Controls.Add(this.cmbFormaPlatnosciKarta);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmParametryWZ";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Parametry wydań zewnętrznych";
            this.Load += new EventHandler(this.FrmParametryWZLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
