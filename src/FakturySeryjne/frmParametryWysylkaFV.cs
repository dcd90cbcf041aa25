/*
 * Dialog that reads and saves one grouping choice for sending or printing invoices. The choice is
 * kept as 0 or 1 in adr_Skrytka of the adr__Ewid row whose adr_Symbol matches
 * ControlTools.SymbolZest2. Loading the form selects the matching radio button, and OK updates
 * that row or inserts it when none matches. It uses the caller's OleDbConnection, which must
 * already be open.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace FakturySeryjne
{
    public class frmParametryWysylkaFV : Form
    {
        public frmParametryWysylkaFV(OleDbConnection A_OleDbConnection)
        {
            InitializeComponent();
            m_myConnection = A_OleDbConnection;
        }

        private OleDbConnection m_myConnection;
        /// <summary>
        /// A value of 0, NULL or a non-numeric value selects rbGrupowanieKh, and any other number
        /// selects rbGrupowanieDoc. With no matching row, the designer default rbGrupowanieKh stays
        /// checked.
        /// </summary>
        private void FrmParametryWysylkaFVLoad(object sender, EventArgs e)
        {
            using (OleDbCommand myCommand = new OleDbCommand(String.Empty, this.m_myConnection))
            {
                myCommand.CommandText = "SELECT adr_Skrytka FROM adr__Ewid WHERE (adr_Symbol LIKE ?)";
                // OLE DB binds ? placeholders by position and ignores the parameter name; a null
                // symbol is sent as an empty string.
                myCommand.Parameters.AddWithValue("@symbol", ControlTools.SymbolZest2 ?? string.Empty);
                OleDbDataReader myReader = myCommand.ExecuteReader();
                if (myReader.Read())
                {
                    int nTemp = 0;
                    if (!Convert.IsDBNull(myReader.GetValue(0)))
                    {
                        int.TryParse(myReader.GetValue(0).ToString(), out nTemp);
                    }

                    if (nTemp == 0)
                    {
                        rbGrupowanieKh.Checked = true;
                    }
                    else
                    {
                        rbGrupowanieDoc.Checked = true;
                    }

                }
                myReader.Close();
            }
        }
        /// <summary>
        /// Runs before the OK button's DialogResult closes the form, so the choice is saved first;
        /// Cancel closes without writing anything.
        /// </summary>
        void CmdOKClick(object sender, EventArgs e)
        {
            int nTemp = 0;
            using (OleDbCommand myCommand = new OleDbCommand("", m_myConnection))
            {
                myCommand.CommandText = "SELECT MIN(adr_Id) AS w_Id FROM adr__Ewid";
                object objResult = myCommand.ExecuteScalar();
                if (!Convert.IsDBNull(objResult))
                {
                    int.TryParse(objResult.ToString(), out nTemp);
                }
                // The new id must be below every existing one and never positive. A MIN of 57
                // gives -1, a MIN of -3 gives -4, and an empty table, which returns NULL, gives
                // -1.
                if (nTemp > 0)
                {
                    nTemp = 0;
                }
                nTemp--;

                object symbol = ControlTools.SymbolZest2 ?? string.Empty;
                string skrytka = rbGrupowanieKh.Checked ? "0" : "1";

                myCommand.CommandText = "SELECT COUNT(*) FROM adr__Ewid WHERE (adr_Symbol LIKE ?)";
                myCommand.Parameters.Clear();
                myCommand.Parameters.AddWithValue("@symbol", symbol);
                objResult = myCommand.ExecuteScalar();
                myCommand.Parameters.Clear();
                // Parameters are cleared between statements because placeholders are positional;
                // the Add calls must follow the order of the ? marks in each SQL text.
                if (!Convert.IsDBNull(objResult) && Convert.ToInt64(objResult) > 0)
                {
                    myCommand.CommandText = "UPDATE adr__Ewid SET adr_Skrytka = ? WHERE (adr_Symbol LIKE ?)";
                    myCommand.Parameters.AddWithValue("@skrytka", skrytka);
                    myCommand.Parameters.AddWithValue("@symbol", symbol);
                }
                else
                {
                    // The new row uses the same negative number for adr_Id, adr_IdObiektu and
                    // adr_TypAdresu.
                    myCommand.CommandText = "INSERT adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Symbol, adr_Skrytka) VALUES(?,?,?,?,?)";
                    myCommand.Parameters.AddWithValue("@id", nTemp);
                    myCommand.Parameters.AddWithValue("@idObiektu", nTemp);
                    myCommand.Parameters.AddWithValue("@typAdresu", nTemp);
                    myCommand.Parameters.AddWithValue("@symbol", symbol);
                    myCommand.Parameters.AddWithValue("@skrytka", skrytka);
                }
                myCommand.ExecuteNonQuery();
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbGrupowanieKh;
        private System.Windows.Forms.RadioButton rbGrupowanieDoc;

      
        /// <summary>
        /// Designer layout. cmdOK and cmdCancel are also the form's Accept and Cancel buttons, so
        /// Enter and Escape trigger them.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.rbGrupowanieKh = new System.Windows.Forms.RadioButton();
            this.rbGrupowanieDoc = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(340, 33);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "&Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(340, 4);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.CmdOKClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(2, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(218, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = "Grupowanie danych do wysyłki lub wydruku:";
            // 
            // rbGrupowanieKh
            // 
            this.rbGrupowanieKh.AutoSize = true;
            this.rbGrupowanieKh.Checked = true;
            this.rbGrupowanieKh.Location = new System.Drawing.Point(83, 25);
            this.rbGrupowanieKh.Name = "rbGrupowanieKh";
            this.rbGrupowanieKh.Size = new System.Drawing.Size(109, 17);
            this.rbGrupowanieKh.TabIndex = 8;
            this.rbGrupowanieKh.TabStop = true;
            this.rbGrupowanieKh.Text = "po kontrahentach";
            this.rbGrupowanieKh.UseVisualStyleBackColor = true;
            // 
            // rbGrupowanieDoc
            // 
            this.rbGrupowanieDoc.AutoSize = true;
            this.rbGrupowanieDoc.Location = new System.Drawing.Point(198, 25);
            this.rbGrupowanieDoc.Name = "rbGrupowanieDoc";
            this.rbGrupowanieDoc.Size = new System.Drawing.Size(105, 17);
            this.rbGrupowanieDoc.TabIndex = 9;
            this.rbGrupowanieDoc.TabStop = true;
            this.rbGrupowanieDoc.Text = "po dokumentach";
            this.rbGrupowanieDoc.UseVisualStyleBackColor = true;
            // 
            // frmParametryWysylkaFV
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(421, 65);
            this.Controls.Add(this.rbGrupowanieDoc);
            this.Controls.Add(this.rbGrupowanieKh);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmParametryWysylkaFV";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parametry wysyłki lub wydruku faktur FV";
            this.Load += new System.EventHandler(this.FrmParametryWysylkaFVLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
