/*
 * Edits a set of order-processing settings kept in the database connected through OleDb. On load,
 * VAT rates and categories are read from sl_StawkaVAT and sl_Kategoria into three checked lists
 * and several drop-downs. Items are ticked from three fakturyseryjne_* tables, and single values
 * are read from the eight text columns of one adr__Ewid row whose adr_Symbol matches
 * ControlTools.SymbolZest3. OK replaces the contents of the three tables and updates or inserts
 * that row. The load handler must run first, because saving casts every drop-down's SelectedItem
 * to ComboItem and relies on each having an item selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Data.OleDb;
using System.Data.Odbc;

using ADODB;

using InsERT;

namespace FakturySeryjne
{
	/// <summary>
	/// Modal dialog: Cancel closes without touching the database, while OK runs CmdOKClick and then
	/// closes with DialogResult.OK because of the button's DialogResult setting.
	/// </summary>
	public class frmParametryZK : System.Windows.Forms.Form
	{
        /// <summary>
        /// Supplied by the caller and used by both handlers; the form never opens, closes or
        /// disposes it, so it must already be open when the dialog is shown.
        /// </summary>
        private OleDbConnection m_myConnection = null;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOK;
		/// <summary>
		/// Each item is a ComboItem holding a vat_Id; ticked ids are stored as rows of
		/// fakturyseryjne_StawkiVAT.
		/// </summary>
		private System.Windows.Forms.CheckedListBox listStawkiVAT;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Ticked category ids go to fakturyseryjne_KategorieZKPomijane; the first item "(brak)"
		/// carries id 0.
		/// </summary>
		private System.Windows.Forms.CheckedListBox listKategorie;
		/// <summary>
		/// Stored as "1" or "0" in adr_NrDomu of the settings row.
		/// </summary>
		private System.Windows.Forms.CheckBox checkResave;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// The selected category id is stored in adr_NrLokalu; the matching person drop-down uses
		/// adr_Powiat.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbKategorieFirma;
		private System.Windows.Forms.CheckBox checkQuestion;
		private System.Windows.Forms.ComboBox cmbKategorieOsoba;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cmbTransakcjeVAT;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cmbRodzajeVatGB;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cmbStawkiVatGB;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox cmbRodzajeDokGB;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// Ticked category ids go to fakturyseryjne_KategorieZKDetal; like listKategorie, it starts
		/// with a "(brak)" item of id 0.
		/// </summary>
		private System.Windows.Forms.CheckedListBox listKategorieDetal;
		
		/// <summary>
		/// Only builds the controls and keeps the connection; no database work happens until the
		/// Load event.
		/// </summary>
		public frmParametryZK(OleDbConnection A_OleDbConnection)
		{
			InitializeComponent();
			m_myConnection = A_OleDbConnection;
		}

        /// <summary>
        /// Fills every list before restoring saved values, because each restore step looks an id up
        /// among the items already added; an id that matches no item leaves the blank first entry
        /// selected.
        /// </summary>
        private void FrmParametryZKLoad(object sender, EventArgs e)
        {
            // Value 0 is the "nothing chosen" entry; the two document modes are stored by their
            // integer values in adr_Kod.
            cmbRodzajeDokGB.Items.Add(new ComboItem("", 0));
            cmbRodzajeDokGB.Items.Add(new ComboItem("Faktura VAT", (int)eDokumentMode.gtaSaleInvoice));
            cmbRodzajeDokGB.Items.Add(new ComboItem("Paragon imienny", (int)eDokumentMode.gtaSaleRetailInvoice));
            cmbRodzajeDokGB.SelectedIndex = 0;

            using (OleDbCommand myCommand = new OleDbCommand("", m_myConnection))
            {
                myCommand.CommandText = "SELECT vat_Id, vat_Nazwa FROM sl_StawkaVAT";
                // Each reader is closed before the command text changes, since the command cannot
                // run another query while its reader is still open.
                OleDbDataReader myReader = myCommand.ExecuteReader();

                listStawkiVAT.Items.Clear();
                cmbStawkiVatGB.Items.Clear();
                cmbStawkiVatGB.Items.Add(new ComboItem("", 0));
                while (myReader.Read())
                {
                    // The same rate list feeds both the checked list and the drop-down, which
                    // differ only in the drop-down's extra blank entry.
                    listStawkiVAT.Items.Add(new ComboItem(myReader.GetString(1), myReader.GetInt32(0)));
                    cmbStawkiVatGB.Items.Add(new ComboItem(myReader.GetString(1), myReader.GetInt32(0)));
                }

                myReader.Close();
                cmbStawkiVatGB.SelectedIndex = 0;

                // Appends the subtitle when present; for example, name "Hurt" with subtitle "PL"
                // shows "Hurt - PL", while a NULL subtitle makes ' - ' + NULL yield NULL, which
                // ISNULL turns into ''.
                myCommand.CommandText = "SELECT kat_Id, (kat_Nazwa + ISNULL(' - ' + kat_Podtytul, '')) AS w_Nazwa FROM sl_Kategoria " +
                    "ORDER BY kat_Nazwa";
                myReader = myCommand.ExecuteReader();

                listKategorie.Items.Clear();
                // Id 0 is shown as "(brak)", so a stored 0 ticks this entry instead of being
                // ignored.
                listKategorie.Items.Add(new ComboItem("(brak)", 0));
                listKategorieDetal.Items.Clear();
                listKategorieDetal.Items.Add(new ComboItem("(brak)", 0));
                cmbKategorieFirma.Items.Clear();
                cmbKategorieFirma.Items.Add(new ComboItem("", 0));
                cmbKategorieOsoba.Items.Clear();
                cmbKategorieOsoba.Items.Add(new ComboItem("", 0));
                while (myReader.Read())
                {
                    listKategorie.Items.Add(new ComboItem(myReader.GetString(1), myReader.GetInt32(0)));
                    listKategorieDetal.Items.Add(new ComboItem(myReader.GetString(1), myReader.GetInt32(0)));
                    cmbKategorieFirma.Items.Add(new ComboItem(myReader.GetString(1), myReader.GetInt32(0)));
                    cmbKategorieOsoba.Items.Add(new ComboItem(myReader.GetString(1), myReader.GetInt32(0)));
                }

                myReader.Close();
                cmbKategorieFirma.SelectedIndex = 0;
                cmbKategorieOsoba.SelectedIndex = 0;

                cmbTransakcjeVAT.Items.Clear();
                cmbRodzajeVatGB.Items.Clear();
                // The blank entry carries vatBrak rather than 0, so a missing saved value selects
                // it.
                cmbTransakcjeVAT.Items.Add(new ComboItem("", (int)RodzajTrVAT.vatBrak));
                cmbRodzajeVatGB.Items.Add(new ComboItem("", (int)RodzajTrVAT.vatBrak));
                // Each pair's key is the shown text and its value the enum number that is saved.
                foreach (KeyValuePair<string, int> nxtItem in Common.GetEnumValuesAndDescriptions<RodzajTrVAT>())
                {
                    cmbTransakcjeVAT.Items.Add(new ComboItem(nxtItem.Key, nxtItem.Value));
                    cmbRodzajeVatGB.Items.Add(new ComboItem(nxtItem.Key, nxtItem.Value));
                }
                cmbTransakcjeVAT.SelectedIndex = 0;
                cmbRodzajeVatGB.SelectedIndex = 0;

                myCommand.CommandText = "SELECT fs_IdVAT FROM fakturyseryjne_StawkiVAT";
                myReader = myCommand.ExecuteReader();

                while (myReader.Read())
                {
                    // Linear search for the item with the stored id; break stops at the first
                    // match, and ids with no item in the list are skipped silently.
                    for (int i = 0; (i < listStawkiVAT.Items.Count); i++)
                    {
                        if (myReader.GetInt32(0) == (int)((ComboItem)listStawkiVAT.Items[i]).Value)
                        {
                            listStawkiVAT.SetItemChecked(i, true);
                            break;
                        }
                    }
                }
                myReader.Close();

                myCommand.CommandText = "SELECT kp_IdKategorii FROM fakturyseryjne_KategorieZKPomijane";
                myReader = myCommand.ExecuteReader();

                while (myReader.Read())
                {
                    for (int i = 0; (i < listKategorie.Items.Count); i++)
                    {
                        if (myReader.GetInt32(0) == (int)((ComboItem)listKategorie.Items[i]).Value)
                        {
                            listKategorie.SetItemChecked(i, true);
                            break;
                        }
                    }
                }
                myReader.Close();

                myCommand.CommandText = "SELECT kd_IdKategorii FROM fakturyseryjne_KategorieZKDetal";
                myReader = myCommand.ExecuteReader();

                while (myReader.Read())
                {
                    for (int i = 0; (i < listKategorieDetal.Items.Count); i++)
                    {
                        if (myReader.GetInt32(0) == (int)((ComboItem)listKategorieDetal.Items[i]).Value)
                        {
                            listKategorieDetal.SetItemChecked(i, true);
                            break;
                        }
                    }
                }
                myReader.Close();

                // Only the first matching row is read; if none exists, every control keeps the
                // defaults chosen above.
                myCommand.CommandText = "SELECT adr_NrDomu, adr_NrLokalu, adr_Skrytka, adr_Powiat, adr_Gmina, adr_Kod, adr_Poczta, adr_Faks FROM adr__Ewid " +
                    "WHERE (adr_Symbol LIKE '" + ControlTools.SymbolZest3 + "')";
                myReader = myCommand.ExecuteReader();

                if (myReader.Read())
                {
                    int k = 0;

                    // A DBNull value becomes "" through ToString, so TryParse fails and k stays 0;
                    // for example, "1" ticks the box while NULL or "0" leaves it clear.
                    int.TryParse(myReader.GetValue(0).ToString(), out k);
                    checkResave.Checked = k == 1;

                    k = 0;

                    int.TryParse(myReader.GetValue(1).ToString(), out k);

                    for (int i = 0; (i < cmbKategorieFirma.Items.Count); i++)
                    {
                        if (k == (int)((ComboItem)cmbKategorieFirma.Items[i]).Value)
                        {
                            cmbKategorieFirma.SelectedIndex = i;
                            break;
                        }
                    }

                    k = 0;

                    int.TryParse(myReader.GetValue(2).ToString(), out k);
                    checkQuestion.Checked = k == 1;

                    k = 0;

                    int.TryParse(myReader.GetValue(3).ToString(), out k);

                    for (int i = 0; (i < cmbKategorieOsoba.Items.Count); i++)
                    {
                        if (k == (int)((ComboItem)cmbKategorieOsoba.Items[i]).Value)
                        {
                            cmbKategorieOsoba.SelectedIndex = i;
                            break;
                        }
                    }

                    // The two VAT-transaction columns default to vatBrak instead of 0, so NULL or
                    // unparsable text selects the blank entry.
                    k = (int)RodzajTrVAT.vatBrak;

                    if (!Convert.IsDBNull(myReader.GetValue(4)))
                    {
                        // TryParse sets k to 0 when it fails, which is why k is reset to vatBrak
                        // here.
                        if (!int.TryParse(myReader.GetValue(4).ToString(), out k))
                        {
                            k = (int)RodzajTrVAT.vatBrak;
                        }
                    }

                    for (int i = 0; (i < cmbTransakcjeVAT.Items.Count); i++)
                    {
                        if (k == (int)((ComboItem)cmbTransakcjeVAT.Items[i]).Value)
                        {
                            cmbTransakcjeVAT.SelectedIndex = i;
                            break;
                        }
                    }

                    k = 0;

                    // Document mode from adr_Kod; a value not among the two listed modes falls
                    // back to the blank entry.
                    int.TryParse(myReader.GetValue(5).ToString(), out k);

                    for (int i = 0; (i < cmbRodzajeDokGB.Items.Count); i++)
                    {
                        if (k == (int)((ComboItem)cmbRodzajeDokGB.Items[i]).Value)
                        {
                            cmbRodzajeDokGB.SelectedIndex = i;
                            break;
                        }
                    }

                    k = 0;

                    int.TryParse(myReader.GetValue(6).ToString(), out k);

                    for (int i = 0; (i < cmbStawkiVatGB.Items.Count); i++)
                    {
                        if (k == (int)((ComboItem)cmbStawkiVatGB.Items[i]).Value)
                        {
                            cmbStawkiVatGB.SelectedIndex = i;
                            break;
                        }
                    }

                    k = (int)RodzajTrVAT.vatBrak;

                    if (!Convert.IsDBNull(myReader.GetValue(7)))
                    {
                        if (!int.TryParse(myReader.GetValue(7).ToString(), out k))
                        {
                            k = (int)RodzajTrVAT.vatBrak;
                        }
                    }

                    for (int i = 0; (i < cmbRodzajeVatGB.Items.Count); i++)
                    {
                        if (k == (int)((ComboItem)cmbRodzajeVatGB.Items[i]).Value)
                        {
                            cmbRodzajeVatGB.SelectedIndex = i;
                            break;
                        }
                    }
                }

                myReader.Close();
            }
        }

        /// <summary>
        /// Deletes and reinserts each table's rows so they mirror the ticked items exactly; with
        /// nothing ticked, the table is left empty. The settings row is then written with the same
        /// column-to-control mapping that the load handler reads.
        /// </summary>
        private void CmdOKClick(object sender, EventArgs e)
        {
            int l_IdFS = 0;

            using (OleDbCommand myCommand = new OleDbCommand("", m_myConnection))
            {
                myCommand.CommandText = "DELETE FROM fakturyseryjne_StawkiVAT";
                myCommand.ExecuteNonQuery();

                // CheckedItems contains only the ticked entries, so each ticked id gets one
                // INSERT.
                for (int i = 0; (i < listStawkiVAT.CheckedItems.Count); i++)
                {
                    myCommand.CommandText = "INSERT INTO fakturyseryjne_StawkiVAT (fs_IdVAT) " +
                        String.Format("VALUES({0})", (int)((ComboItem)listStawkiVAT.CheckedItems[i]).Value);
                    myCommand.ExecuteNonQuery();
                }

                myCommand.CommandText = String.Format("DELETE FROM fakturyseryjne_KategorieZKPomijane");
                myCommand.ExecuteNonQuery();

                for (int i = 0; (i < listKategorie.CheckedItems.Count); i++)
                {
                    myCommand.CommandText = "INSERT INTO fakturyseryjne_KategorieZKPomijane (kp_IdKategorii) " +
                        String.Format("VALUES({0})", (int)((ComboItem)listKategorie.CheckedItems[i]).Value);
                    myCommand.ExecuteNonQuery();
                }

                myCommand.CommandText = String.Format("DELETE FROM fakturyseryjne_KategorieZKDetal");
                myCommand.ExecuteNonQuery();

                for (int i = 0; (i < listKategorieDetal.CheckedItems.Count); i++)
                {
                    myCommand.CommandText = "INSERT INTO fakturyseryjne_KategorieZKDetal (kd_IdKategorii) " +
                        String.Format("VALUES({0})", (int)((ComboItem)listKategorieDetal.CheckedItems[i]).Value);
                    myCommand.ExecuteNonQuery();
                }

                // Computes a new id for the settings row below every existing adr_Id; it is used
                // only if the row has to be inserted.
                myCommand.CommandText = "SELECT MIN(adr_Id) AS w_Id FROM adr__Ewid";
                object l_Scalar = myCommand.ExecuteScalar();

                if (!Convert.IsDBNull(l_Scalar))
                {
                    int.TryParse(l_Scalar.ToString(), out l_IdFS);
                }

                // Worked values: MIN 5 is first set to 0 and then becomes -1; MIN -3 becomes -4;
                // an empty table returns NULL, leaves 0 and gives -1.
                if (l_IdFS > 0)
                {
                    l_IdFS = 0;
                }

                l_IdFS--;

                // The row count decides between updating the existing settings row and inserting a
                // new one.
                myCommand.CommandText = String.Format("SELECT COUNT(*) FROM adr__Ewid WHERE (adr_Symbol LIKE '{0}')",
                    ControlTools.SymbolZest3);
                l_Scalar = myCommand.ExecuteScalar();

                if ((!Convert.IsDBNull(l_Scalar)) && (Convert.ToInt64(l_Scalar) > 0))
                {
                    // Argument order follows the load handler's column order: NrDomu, NrLokalu,
                    // Skrytka, Powiat, Gmina, Kod, Poczta, Faks.
                    myCommand.CommandText = String.Format("UPDATE adr__Ewid SET " +
                      "adr_NrDomu = '{0}', adr_NrLokalu = '{1}', adr_Skrytka = '{2}', adr_Powiat = '{3}', " +
                      "adr_Gmina = '{4}', adr_Kod = '{5}', adr_Poczta = '{6}', adr_Faks = '{7}' " +
                      "WHERE (adr_Symbol LIKE '{8}')",
                      checkResave.Checked ? "1" : "0", ((ComboItem)cmbKategorieFirma.SelectedItem).Value.ToString(),
                      checkQuestion.Checked ? "1" : "0", ((ComboItem)cmbKategorieOsoba.SelectedItem).Value.ToString(),
                      ((ComboItem)cmbTransakcjeVAT.SelectedItem).Value.ToString(),
                      ((ComboItem)cmbRodzajeDokGB.SelectedItem).Value.ToString(), ((ComboItem)cmbStawkiVatGB.SelectedItem).Value.ToString(),
                      ((ComboItem)cmbRodzajeVatGB.SelectedItem).Value.ToString(), ControlTools.SymbolZest3);
                }
                else
                {
                    // Placeholder {0} is used three times, so the computed negative id fills
                    // adr_Id, adr_IdObiektu and adr_TypAdresu alike.
                    myCommand.CommandText = String.Format("INSERT adr__Ewid (adr_Id, adr_IdObiektu, " +
                      "adr_TypAdresu, adr_Symbol, adr_NrDomu, adr_NrLokalu, adr_Skrytka, adr_Powiat, " +
                      "adr_Gmina, adr_Kod, adr_Poczta, adr_Faks) " +
                      "VALUES({0},{0},{0},'{1}','{2}','{3}','{4}','{5}','{6}','{7}','{8}','{9}')",
                      l_IdFS, ControlTools.SymbolZest3,
                      checkResave.Checked ? "1" : "0", ((ComboItem)cmbKategorieFirma.SelectedItem).Value.ToString(),
                      checkQuestion.Checked ? "1" : "0", ((ComboItem)cmbKategorieOsoba.SelectedItem).Value.ToString(),
                      ((ComboItem)cmbTransakcjeVAT.SelectedItem).Value.ToString(),
                      ((ComboItem)cmbRodzajeDokGB.SelectedItem).Value.ToString(), ((ComboItem)cmbStawkiVatGB.SelectedItem).Value.ToString(),
                      ((ComboItem)cmbRodzajeVatGB.SelectedItem).Value.ToString());
                }

                // Runs whichever of the UPDATE or INSERT statements was built above.
                myCommand.ExecuteNonQuery();
            }
        }

    	/// <summary>
    	/// Disposes resources used by the form.
    	/// </summary>
    	/// <param name="disposing">true if resoures should be disposed.Otherwise, false.</param>
    	protected override void Dispose(bool disposing)
    	{
    		// Only designer components are released here; the connection belongs to the caller and
    		// stays open.
    		if (disposing) {
    			if (components != null) {
    				components.Dispose();
    			}
    		}
    		base.Dispose(disposing);
    	}
		#region Windows Forms Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdOK = new System.Windows.Forms.Button();
            this.listStawkiVAT = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.listKategorie = new System.Windows.Forms.CheckedListBox();
            this.checkResave = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbKategorieFirma = new System.Windows.Forms.ComboBox();
            this.checkQuestion = new System.Windows.Forms.CheckBox();
            this.cmbKategorieOsoba = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbTransakcjeVAT = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbRodzajeVatGB = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbStawkiVatGB = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbRodzajeDokGB = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.listKategorieDetal = new System.Windows.Forms.CheckedListBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(1041, 34);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 9;
            this.cmdCancel.Text = "&Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // cmdOK
            // 
            this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(1041, 5);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 8;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new System.EventHandler(this.CmdOKClick);
            // 
            // listStawkiVAT
            // 
            this.listStawkiVAT.CheckOnClick = true;
            this.listStawkiVAT.FormattingEnabled = true;
            this.listStawkiVAT.Location = new System.Drawing.Point(12, 23);
            this.listStawkiVAT.Name = "listStawkiVAT";
            this.listStawkiVAT.Size = new System.Drawing.Size(315, 229);
            this.listStawkiVAT.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(271, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Stawki VAT nie uwzględniane przy nadawaniu kategorii:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(357, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(301, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Kategorie ZK pomijane przy tworzeniu dokumentów sprzedaży:";
            // 
            // listKategorie
            // 
            this.listKategorie.CheckOnClick = true;
            this.listKategorie.FormattingEnabled = true;
            this.listKategorie.Location = new System.Drawing.Point(360, 23);
            this.listKategorie.Name = "listKategorie";
            this.listKategorie.Size = new System.Drawing.Size(315, 229);
            this.listKategorie.TabIndex = 1;
            // 
            // checkResave
            // 
            this.checkResave.AutoSize = true;
            this.checkResave.Location = new System.Drawing.Point(12, 258);
            this.checkResave.Name = "checkResave";
            this.checkResave.Size = new System.Drawing.Size(275, 17);
            this.checkResave.TabIndex = 3;
            this.checkResave.Text = "Ponowne zapisanie zamówienia przed jego realizacją";
            this.checkResave.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 307);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(193, 13);
            this.label3.TabIndex = 12;
            this.label3.Text = "Kategoria wygenerowanych FS dla firm:";
            // 
            // cmbKategorieFirma
            // 
            this.cmbKategorieFirma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKategorieFirma.FormattingEnabled = true;
            this.cmbKategorieFirma.Location = new System.Drawing.Point(220, 304);
            this.cmbKategorieFirma.Name = "cmbKategorieFirma";
            this.cmbKategorieFirma.Size = new System.Drawing.Size(366, 21);
            this.cmbKategorieFirma.TabIndex = 5;
            // 
            // checkQuestion
            // 
            this.checkQuestion.AutoSize = true;
            this.checkQuestion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.checkQuestion.Location = new System.Drawing.Point(12, 278);
            this.checkQuestion.Name = "checkQuestion";
            this.checkQuestion.Size = new System.Drawing.Size(213, 17);
            this.checkQuestion.TabIndex = 4;
            this.checkQuestion.Text = "Pytanie o typ wystawianego dokumentu";
            this.checkQuestion.UseVisualStyleBackColor = true;
            // 
            // cmbKategorieOsoba
            // 
            this.cmbKategorieOsoba.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKategorieOsoba.FormattingEnabled = true;
            this.cmbKategorieOsoba.Location = new System.Drawing.Point(220, 331);
            this.cmbKategorieOsoba.Name = "cmbKategorieOsoba";
            this.cmbKategorieOsoba.Size = new System.Drawing.Size(366, 21);
            this.cmbKategorieOsoba.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 334);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(200, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Kategoria wygenerowanych FS dla osób:";
            // 
            // cmbTransakcjeVAT
            // 
            this.cmbTransakcjeVAT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTransakcjeVAT.FormattingEnabled = true;
            this.cmbTransakcjeVAT.Location = new System.Drawing.Point(220, 358);
            this.cmbTransakcjeVAT.Name = "cmbTransakcjeVAT";
            this.cmbTransakcjeVAT.Size = new System.Drawing.Size(366, 21);
            this.cmbTransakcjeVAT.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 361);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(200, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Rodzaj transakcji VAT dla klientów z UE:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbRodzajeVatGB);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmbStawkiVatGB);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmbRodzajeDokGB);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(592, 281);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(530, 100);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Wielka Brytania";
            // 
            // cmbRodzajeVatGB
            // 
            this.cmbRodzajeVatGB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRodzajeVatGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbRodzajeVatGB.FormattingEnabled = true;
            this.cmbRodzajeVatGB.Location = new System.Drawing.Point(162, 72);
            this.cmbRodzajeVatGB.Name = "cmbRodzajeVatGB";
            this.cmbRodzajeVatGB.Size = new System.Drawing.Size(362, 21);
            this.cmbRodzajeVatGB.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.Location = new System.Drawing.Point(3, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(115, 13);
            this.label6.TabIndex = 22;
            this.label6.Text = "Rodzaj transakcji VAT:";
            // 
            // cmbStawkiVatGB
            // 
            this.cmbStawkiVatGB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStawkiVatGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbStawkiVatGB.FormattingEnabled = true;
            this.cmbStawkiVatGB.Location = new System.Drawing.Point(162, 45);
            this.cmbStawkiVatGB.Name = "cmbStawkiVatGB";
            this.cmbStawkiVatGB.Size = new System.Drawing.Size(362, 21);
            this.cmbStawkiVatGB.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.Location = new System.Drawing.Point(3, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 13);
            this.label7.TabIndex = 21;
            this.label7.Text = "Stawka VAT sprzedaży:";
            // 
            // cmbRodzajeDokGB
            // 
            this.cmbRodzajeDokGB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRodzajeDokGB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbRodzajeDokGB.FormattingEnabled = true;
            this.cmbRodzajeDokGB.Location = new System.Drawing.Point(162, 18);
            this.cmbRodzajeDokGB.Name = "cmbRodzajeDokGB";
            this.cmbRodzajeDokGB.Size = new System.Drawing.Size(362, 21);
            this.cmbRodzajeDokGB.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.Location = new System.Drawing.Point(3, 21);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(155, 13);
            this.label8.TabIndex = 20;
            this.label8.Text = "Domyślny dokument sprzedaży:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(702, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(295, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Kategorie ZK dla sprzedaży krajowej dla klienta detalicznego:";
            // 
            // listKategorieDetal
            // 
            this.listKategorieDetal.CheckOnClick = true;
            this.listKategorieDetal.FormattingEnabled = true;
            this.listKategorieDetal.Location = new System.Drawing.Point(705, 21);
            this.listKategorieDetal.Name = "listKategorieDetal";
            this.listKategorieDetal.Size = new System.Drawing.Size(315, 229);
            this.listKategorieDetal.TabIndex = 2;
            // 
            // frmParametryZK
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(1128, 387);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.listKategorieDetal);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cmbTransakcjeVAT);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbKategorieOsoba);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.checkQuestion);
            this.Controls.Add(this.cmbKategorieFirma);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.checkResave);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listKategorie);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listStawkiVAT);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmParametryZK";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parametry zamówień od klientów";
            this.Load += new System.EventHandler(this.FrmParametryZKLoad);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
		
	}
}
