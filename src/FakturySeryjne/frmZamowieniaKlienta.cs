/*
 * Lists customer order documents from dok__Dokument, filtered by a fixed type and status, by
 * warehouse and by date range. The user ticks orders, and for each ticked order the form creates a
 * PAi, FS or FSd document through the Subiekt documents manager. GetData runs the query and binds
 * the grid with an unticked w_IsSelect column, and it resets sorting to column 1. DoFilter then
 * narrows the bound view in memory. The checkbox handlers and MnWystawClick share that column as
 * the selection. m_bProcessing blocks re-entry while a query or the issuing loop runs, and
 * m_bLoadForm silences the combo handlers during programmatic selection. Settings come from
 * adr__Ewid rows via ReadParameters, and window geometry, row height and column widths are kept
 * under one registry key.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Win32;
using InsERT;


namespace FakturySeryjne
{
	/// <summary>
	/// Window that shows customer orders and issues documents from them. Every query goes through
	/// the connection and the Subiekt object handed to the constructor.
	/// </summary>
	public class frmZamowieniaKlienta : Form
	{
		#region Components
		private System.ComponentModel.IContainer components;
		private ToolStripLabel lOkres;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripLabel toolStripLabel3;
		private ToolStripButton tbtnWystaw;
		private ToolStripMenuItem mnWystaw;
		private ToolStripMenuItem mnWartosc;
		private ToolStripMenuItem mnData;
		private ToolStripMenuItem mnKontrahent;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem mnNumer;
		private ToolStripMenuItem mnOdznaczWszystkie;
		private ToolStripMenuItem mnZaznaczWszystkie;
		private ToolStripMenuItem mnEdycja;
		private ToolStripButton tbDeleteFilter;
		private ToolStripButton tbFilter;
		private ToolStripSeparator toolStripMenuItem3;
		private ToolStripMenuItem mnDeleteFilter;
		private ToolStripMenuItem mnFilter;
		private DataGridTableStyle dataGridTableStyle1;
		private Sirius.GridView myResultGrid;
		private Label lWait;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem mnZestawienie;
		private ToolStripMenuItem mnWidok;
		private ToolStripMenuItem mnZakoncz;
		private ToolStripMenuItem mnUporzadkuj;
		private ToolStripMenuItem mnRosnaco;
		private ToolStripMenuItem mnMalejaco;
		private ToolStripMenuItem mnOdswiez;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStrip myToolStrip;
		private MenuStrip myMainMenu;
        private ToolStripLabel toolStripLabel5;
        private ToolStripComboBox tcmbMagazyn;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripComboBox tcmbOkres;
        private ToolStripMenuItem mnWaluta;
        private ToolStripMenuItem mnParametry;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripMenuItem mnId;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel toolStripStatusLabel1;
		private ToolStripStatusLabel lPozycjeWszystkie;
		private ToolStripStatusLabel toolStripStatusLabel2;
		private ToolStripStatusLabel toolStripStatusLabel3;
		private ToolStripStatusLabel lIloscWidoczne;
		private ToolStripStatusLabel toolStripStatusLabel4;
		private ToolStripStatusLabel toolStripStatusLabel5;
		private ToolStripStatusLabel lIloscZaznaczonych;
        #endregion

        #region private variables
		/// <summary>
		/// Start of the inclusive dok_DataWyst range that GetData applies unless m_bNotSetDate is
		/// true. TcmbOkresSelectedIndexChanged sets it and SetLabelValue shows it.
		/// </summary>
		private DateTime m_dtDateFrom = DateTime.Today;

		/// <summary>
		/// End of the same inclusive range. Starting both ends at today makes the first GetData
		/// call in Load match the "bieżący dzień" entry.
		/// </summary>
		private DateTime m_dtDateTo = DateTime.Today;

        /// <summary>
        /// Filter dialog kept between openings so its text boxes keep their values. Null means no
        /// filter, and DoFilter then applies only its base expression.
        /// </summary>
        private frmFilterDokumenty myFilter;

		/// <summary>
		/// Connection used by every command and DataInterface call in this form. This form never
		/// opens or closes it.
		/// </summary>
		private OleDbConnection m_Connection;

		/// <summary>
		/// Object whose SuDokumentyManager loads orders and creates the PAi, FS and FSd documents.
		/// </summary>
		private InsERT.Subiekt m_SubiektGT;

		/// <summary>
		/// While true, the combo SelectedIndexChanged handlers return at once. Code sets it around
		/// programmatic SelectedIndex changes so they don't requery.
		/// </summary>
		private bool m_bLoadForm;

		/// <summary>
		/// True only after the "(nieokreślony)" entry (index 9) is chosen. GetData then adds no
		/// date conditions and SetLabelValue blanks the period label.
		/// </summary>
		private bool m_bNotSetDate;

		/// <summary>
		/// Set during GetData and during the issuing loop. Refresh, period, warehouse and issue
		/// handlers return while it is true.
		/// </summary>
		private bool m_bProcessing;

		/// <summary>
		/// When true, each order is loaded, recalculated and saved before any document is created
		/// from it. It comes from adr_NrDomu equal to 1.
		/// </summary>
		private bool _resave = false;

		/// <summary>
		/// When true, MnWystawClick asks for one document type for all ticked orders instead of
		/// choosing per order. It comes from adr_Skrytka equal to 1 and defaults to true.
		/// </summary>
		private bool _question;

		/// <summary>
		/// Period index restored when the user cancels a custom month or range dialog.
		/// </summary>
		private int m_iLastSelected;

		/// <summary>
		/// Warehouse id preselected on load. A value of 0 matches the "&gt; wszystkie &lt;" item.
		/// </summary>
		private int _defaultMag = 0;

        /// <summary>
        /// Category id given to FS/FSd documents for a receiver whose kh_Osoba is false. A value of
        /// 0 keeps the document's own category.
        /// </summary>
        private int _idKategoriiFS_F = 0;

        /// <summary>
        /// Category id given to FS/FSd documents for a receiver whose kh_Osoba is true. A value of
        /// 0 keeps the document's own category.
        /// </summary>
        private int _idKategoriiFS_O = 0;

		/// <summary>
		/// VAT transaction kind for EU orders outside PL. When it equals WSTO_OSS, a foreign base
		/// rate is looked up and the order goes down the FS path.
		/// </summary>
		private int _rodzajTransakcjiVAT = (int)RodzajTrVAT.vatBrak;

        /// <summary>
        /// Document kind for GB orders, compared with eDokumentMode.gtaSaleRetailInvoice (PAi) and
        /// gtaSaleInvoice (FS). A value of 0 refuses GB orders.
        /// </summary>
        private int _rodzajDokGB = 0;

		/// <summary>
		/// VAT rate id forced on every item of a GB document. A value of 0 refuses GB orders.
		/// </summary>
		private int _stawkaVatGB = 0;

        /// <summary>
        /// VAT transaction kind for GB documents. The value vatBrak refuses GB orders.
        /// </summary>
        private int _rodzajVatGB = (int)RodzajTrVAT.vatBrak;

		/// <summary>
		/// Default width used when the registry holds no stored Width.
		/// </summary>
		private const int m_StartWidth = 700;

		/// <summary>
		/// Default height used when the registry holds no stored Height.
		/// </summary>
		private const int m_StartHeight = 360;

		/// <summary>
		/// Width of the checkbox column.
		/// </summary>
		private const int m_MinColumnWidth = 20;

		/// <summary>
		/// Public flag set after any order is processed without an exception. This form never
		/// clears it.
		/// </summary>
		public bool NeedRefresh = false;
		#endregion

		/// <summary>
		/// Only stores the two dependencies; all data loading waits for the Load event.
		/// </summary>
		public frmZamowieniaKlienta(OleDbConnection A_Connection, InsERT.Subiekt A_SubiektGT)
		{
			InitializeComponent();

			this.m_Connection = A_Connection;
            this.m_SubiektGT = A_SubiektGT;
		}

		/// <summary>
		/// Creates helper tables and fills the warehouse list, then reads settings and loads the
		/// first data. After that it restores the window position from the registry.
		/// </summary>
		void FrmZamowieniaKlientaLoad(object sender, EventArgs e)
		{
			RegistryKey rKey = null;
            OleDbCommand comm = null;
            OleDbDataReader dr = null;

            string sql = string.Empty;

            // The same key is used by FormatGrid (RegisterPrefsPath) and WriteToRegistry, so
            // geometry, row height and column widths live together.
            string registryPath = DataInterface.AppRegistryPath + "\\ZamowieniaKlienta";

            int i;

            Version version = Assembly.GetExecutingAssembly().GetName().Version;

            // Appends the assembly's major and minor version to the title, for example " - 2.5".
            this.Text += string.Format(" - {0}.{1}", version.Major, version.Minor);

			try
			{
			    // Keeps the sort menu checks in step with the grid's own sort changes.
			    myResultGrid.SortChanged += new System.EventHandler(SortChanged);

				using (comm = new OleDbCommand("", m_Connection))
				{
                    #region Tworzenie tabel tymczasowych
                    // Creates three one-column helper tables if they are missing. GetData and
                    // MnWystawClick query them, so they must exist first. KategorieZKPomijane
                    // lists categories excluded from the list, KategorieZKDetal lists categories
                    // treated as retail for Polish orders, and StawkiVAT lists rate ids that block
                    // the automatic PAi category.
                    comm.CommandText = "IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'dbo' AND  TABLE_NAME = 'fakturyseryjne_StawkiVAT') BEGIN";
                    comm.CommandText += " CREATE TABLE [dbo].[fakturyseryjne_StawkiVAT](";
                    comm.CommandText += " [fs_IdVAT] [int] NOT NULL";
                    comm.CommandText += " ) ON [PRIMARY] END";
                    comm.ExecuteNonQuery();
                    comm.CommandText = "IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'dbo' AND  TABLE_NAME = 'fakturyseryjne_KategorieZKPomijane') BEGIN";
                    comm.CommandText += " CREATE TABLE [dbo].[fakturyseryjne_KategorieZKPomijane](";
                    comm.CommandText += " [kp_IdKategorii] [int] NOT NULL";
                    comm.CommandText += " ) ON [PRIMARY] END";
                    comm.ExecuteNonQuery();
                    comm.CommandText = "IF NOT EXISTS (SELECT * FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'dbo' AND  TABLE_NAME = 'fakturyseryjne_KategorieZKDetal') BEGIN";
                    comm.CommandText += " CREATE TABLE [dbo].[fakturyseryjne_KategorieZKDetal](";
                    comm.CommandText += " [kd_IdKategorii] [int] NOT NULL";
                    comm.CommandText += " ) ON [PRIMARY] END";
                    comm.ExecuteNonQuery();
                    #endregion

                    // Only warehouses with mag_Status 1 are listed. Each ComboItem shows the
                    // symbol and name and carries mag_Id as its value.
                    sql = "SELECT mag_Id, (mag_Symbol + ' - ' + mag_Nazwa) AS w_Nazwa FROM sl_Magazyn WHERE mag_Status = 1 ORDER BY mag_Symbol";

					comm.CommandText = sql;

					dr = comm.ExecuteReader();

					tcmbMagazyn.Items.Clear();

                    // The leading item has value 0, for which GetData adds no warehouse condition.
                    tcmbMagazyn.Items.Add(new ComboItem("> wszystkie <", 0));

					while (dr.Read())
					{
						tcmbMagazyn.Items.Add(new ComboItem(dr.GetString(1), dr.GetInt32(0)));
					}

					dr.Close();
				}

                // Must run before the warehouse is preselected, because it fills _defaultMag.
                ReadParameters();

                // Suppresses TcmbSelectedIndexChanged so selecting the warehouse does not requery
                // before setup ends.
                this.m_bLoadForm = true;

				if (tcmbMagazyn.Items.Count > 0)
				{
					tcmbMagazyn.SelectedIndex = 0;
				}

				// Picks the item whose value equals _defaultMag. If none matches, the selection
				// stays on "all" (index 0).
				for (i = 0; i < tcmbMagazyn.Items.Count; i++)
				{
					if (this._defaultMag == Convert.ToInt32(((ComboItem)tcmbMagazyn.Items[i]).Value))
					{
						tcmbMagazyn.SelectedIndex = i;
						break;
					}
				}

				this.m_bLoadForm = false;

                // First load uses the initial fields: today to today, with dates on. The period
                // combo is then set to index 0 silently, which matches that range.
                GetData();
                DoFilter();

                this.m_bLoadForm = true;

				tcmbOkres.ComboBox.SelectedIndex = 0;

				this.m_bLoadForm = false;

                SetLabelValue();

				// Ustawienie położenia na podstawie wcześniej zapisanego
				rKey = Registry.CurrentUser.OpenSubKey(registryPath);
				if (rKey == null)
				{
					rKey = Registry.CurrentUser.CreateSubKey(registryPath);
				}
				
				if (rKey != null)
				{
					// State is stored as an int, and it defaults to Normal when missing. A
					// maximized window skips position and size.
					if (Convert.ToInt32(rKey.GetValue("State", FormWindowState.Normal)) == (int)FormWindowState.Maximized)
					{
						this.WindowState = FormWindowState.Maximized;
					}
					else
					{
						// The default goes into i first so GetValue returns it when the value is
						// absent. TryParse then writes the parsed number into i.
						i = m_StartWidth;
						int.TryParse(rKey.GetValue("Width", i).ToString(), out i);
						this.Width = i;

						i = m_StartHeight;
						int.TryParse(rKey.GetValue("Height", i).ToString(), out i);
						this.Height = i;
						
						// Default X centres the window. For example, a 1920-pixel screen with a
						// 700-pixel form gives (1920 - 700) / 2 = 610.
						i = (Screen.PrimaryScreen.Bounds.Width - this.Width) / 2;
						int.TryParse(rKey.GetValue("X", i).ToString(), out i);
						this.Left = i;
						
						i = (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2;
                        int.TryParse(rKey.GetValue("Y", i).ToString(), out i);
                        this.Top = i;					
					}

					// Re-centres the wait label for the restored size.
					FrmZamowieniaKlientaResizeEnd(null, null);
					rKey.Close();
				}
			}
			catch (Exception Ex)
			{
				// Shows the message and then rethrows, so the load failure still reaches the
				// caller.
				MessageBox.Show(Ex.Message);
				throw Ex;
			}
		}

		/// <summary>
		/// Saves window geometry and row height when the form closes.
		/// </summary>
		void FrmZamowieniaKlientaClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			WriteToRegistry();
		}

		/// <summary>
		/// Centres lWait over the grid. With the designer sizes (grid 752x255 at top 49, label
		/// 166x33) this gives top 49 + 111 = 160 and left 293.
		/// </summary>
		void FrmZamowieniaKlientaResizeEnd(object sender, EventArgs e)
		{
			lWait.Top = myResultGrid.Top + (myResultGrid.Height - lWait.Height) / 2;

			lWait.Left = myResultGrid.Left + (myResultGrid.Width - lWait.Width) / 2;
		}

		/// <summary>
		/// CheckUnCheckRow does its own hit test, so only clicks on a cell in column 0 toggle a
		/// tick.
		/// </summary>
		void MyResultGridMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			CheckUnCheckRow(true, e.X, e.Y);
		}

		/// <summary>
		/// Space toggles the tick of the current row without a hit test.
		/// </summary>
		void MyResultGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space)
			{
				CheckUnCheckRow(false, 0, 0);
			}
		}

		/// <summary>
		/// SortedColumn is 1-based, and mnUporzadkuj lists the sortable columns in grid order, so
		/// SortedColumn - 1 indexes the matching menu item. GetData resets sorting to column 1
		/// ascending, so passing that item to SortList restores the column. The direction stays
		/// ascending.
		/// </summary>
		void MnOdswiezClick(object sender, EventArgs e)
		{
            int iCol = myResultGrid.SortedColumn - 1;
			if (m_bProcessing)
			{
				return;
			}

            GetData();
            DoFilter();						
			
			SortList(mnUporzadkuj.DropDownItems[iCol], null);
		}

		/// <summary>
		/// For every ticked visible order, checks the country and settings, then creates a PAi
		/// and/or an FS or FSd. Results are collected in a summary dialog, and the list is
		/// refreshed when anything was issued.
		/// </summary>
		void MnWystawClick(object sender, EventArgs e)
		{
			System.Windows.Forms.Cursor cOld = this.Cursor;
            int iCount = 0;
			int iFaktury = 0;
			int iParagony = 0;

			if (m_bProcessing)
			{
				return;
			}

			// Counts ticks in the view DoFilter filters, so rows hidden by the filter are neither
			// counted nor issued.
			for (int i = 0; i < myResultGrid.dataView.Count; i++)
			{
				if (myResultGrid.dataView[i]["w_IsSelect"].ToString() == "1")
				{
					iCount++;
				}
			}

			if (iCount == 0)
			{
				return;
			}

			// By default (isPA) each order gets its document type from its data. With _question,
			// the dialog sets PAi or FA for every ticked order, and cancelling returns with
			// nothing done.
			bool isPA = true;
			bool isPAi = false;
			bool isFA = false;

			if (_question)
			{
				using (frmWyborTypuDokumentu oDialog = new frmWyborTypuDokumentu(iCount))
				{
					if (oDialog.ShowDialog(this) != DialogResult.Yes)
					{
						return;
					}

					isPA = false;
					isPAi = oDialog.IsPAi;
					isFA = !oDialog.IsPAi;
				}
			}

			// Header lines for the summary dialog.
			List<string> Params = new List<string>();

			DateTime dtPrint = DateTime.Now;

			Params.Add("Wystawienie dokumentów na podstawie zamówień");
			Params.Add(string.Format("Data i czas: {0} {1}", dtPrint.ToShortDateString(),  dtPrint.ToShortTimeString()));

			List<FormatedLine> ToDisplay = new List<FormatedLine>();

			this.Cursor = Cursors.WaitCursor;
			
            // Blocks refresh and combo requeries during the loop. The following Refresh paints the
            // wait cursor and label, since the loop runs on the UI thread.
            m_bProcessing = true;

			lWait.Visible = true;
			// Wymuszone odświeżenie kursora i etykiety 
			this.Refresh();

            // Both views are loaded once and re-filtered per order with RowFilter. That avoids a
            // query per row.
            DataView dvCategories = DataInterface.GetDataView(m_Connection, "SELECT kd_IdKategorii FROM fakturyseryjne_KategorieZKDetal");
            DataView dvVAT = DataInterface.GetDataView(m_Connection, "SELECT fs_IdVAT FROM fakturyseryjne_StawkiVAT");

            for (int i = 0; i < myResultGrid.dataView.Count; i++)
            {
                #region ZK
                if (myResultGrid.dataView[i]["w_IsSelect"].ToString() != "1")
                {
                    continue;
                }

                // The country comes from the delivery address, falling back to the receiver
                // address, and GetData turns a missing country into 0. An order with 0 gets an
                // error line and is skipped.
                int idPanstwo = Convert.ToInt32(myResultGrid.dataView[i]["adrh_IdPanstwo"]);

                if (idPanstwo == 0)
                {
                    ToDisplay.Add(new FormatedLine
                    { Text = string.Format("Zamówienie '{0}' nie może być zrealizowane, gdyż kontrahent nie ma przypisanego państwa. ", myResultGrid.dataView[i]["dok_NrPelny"]), Status = FormatedLine.EStatus.Error });
                    continue;
                }

                bool isEU = false;
                bool isZK = false;
                string sKod = string.Empty;
                string sNazwa = string.Empty;
                int idStawka = 0;

                // For a positive id, the EU flag, code and name come from the row. Otherwise they
                // stay false and empty.
                if (idPanstwo > 0)
                {
                    isEU = Convert.ToBoolean(myResultGrid.dataView[i]["pa_CzlonekUE"]);
                    sKod = myResultGrid.dataView[i]["w_Kod"].ToString();
                    sNazwa = myResultGrid.dataView[i]["w_PanstwoNazwa"].ToString();
                }

                bool bPomijanyKat = false;
                int idDok = 0;

                // For a Polish order, bPomijanyKat is true when the order's category is listed in
                // KategorieZKDetal. That sends it to PAi, followed by an FSd when it also
                // qualifies for FA.
                if (sKod == "PL" || sNazwa == "Polska")
                {
                    dvCategories.RowFilter = string.Format("kd_IdKategorii={0}", myResultGrid.dataView[i]["dok_KatId"]);

                    bPomijanyKat = dvCategories.Count > 0;
                }

                // A GB order is recognised by code or name, and sKod is set to "GB" so category
                // names use that code. Each of the three GB settings must be set, or the order
                // gets an error line and nothing is created for it.
                bool bGB = (sKod == "GB" || sNazwa == "Wielka Brytania");

                if (bGB)
                {
                    sKod = "GB";

                    if (this._rodzajDokGB == 0)
                    {
                        ToDisplay.Add(new FormatedLine
                            { Header=string.Format("Zamówienie '{0}': ", myResultGrid.dataView[i]["dok_NrPelny"]), Text = "Brak ustawionego domyślnego dokumentu sprzedaży dla klienta z Wielkiej Brytanii.", Status = FormatedLine.EStatus.Error });
                        continue;
                    }

                    if (this._stawkaVatGB == 0)
                    {
                        ToDisplay.Add(new FormatedLine
                            { Header = string.Format("Zamówienie '{0}': ", myResultGrid.dataView[i]["dok_NrPelny"]),  Text = "Brak ustawionej stawki VAT sprzedaży dla klienta z Wielkiej Brytanii.", Status = FormatedLine.EStatus.Error });
                        continue;
                    }

                    if (this._rodzajVatGB == (int)RodzajTrVAT.vatBrak)
                    {
                        ToDisplay.Add(new FormatedLine
                            { Header = string.Format("Zamówienie '{0}': ", myResultGrid.dataView[i]["dok_NrPelny"]),  Text = "Brak ustawionego rodzaju transakcji VAT dla klienta z Wielkiej Brytanii.", Status = FormatedLine.EStatus.Error });
                        continue;
                    }

                }

                SuDokument xlNewFaktura = null;
                SuDokument xlPAzZK = null;

                try
                {
                    int id = Convert.ToInt32(myResultGrid.dataView[i]["dok_Id"]);

                    // Loads the order, recalculates and saves it, then closes it. Nulling xlPAzZK
                    // makes the FA block load a fresh copy.
                    if (this._resave)
                    {
                        xlPAzZK = m_SubiektGT.SuDokumentyManager.WczytajDokument(id);

                        if (xlPAzZK != null)
                        {
                            xlPAzZK.Przelicz();
                            xlPAzZK.Zapisz();
                            xlPAzZK.Zamknij();
                            xlPAzZK = null;
                        }
                    }


                    // isZK marks an order whose country is an EU member with a non-empty code
                    // other than PL.
                    if (!(sKod == string.Empty || sKod == "PL") && isEU)
                    {
                        bool isOsoba = Convert.ToBoolean(myResultGrid.dataView[i]["kh_Osoba"]);
                        bool isVATEUK = Convert.ToBoolean(myResultGrid.dataView[i]["kh_PodVATZarejestrowanyWUE"]);

                        isZK = true;
                    }

                    bool bWystawionoPA = false;
                    bool bWystawionoFA = false;

                    // Only for those EU orders with WSTO_OSS, the foreign base rate for the
                    // country is looked up. ExecuteScalar takes the first matching vat_Id, and
                    // with no match idStawka stays 0 so items keep their rates.
                    bool bBezWDTWHTK = isZK && this._rodzajTransakcjiVAT == (int)RodzajTrVAT.WSTO_OSS;

                    if (bBezWDTWHTK)
                    {
                        #region Ustalenie odpowiedniej stawki VAT dla WDT/WHTK
                        using (OleDbCommand commVAT = m_Connection.CreateCommand())
                        {
                            commVAT.CommandText = string.Format("SELECT vat_Id FROM sl_StawkaVAT WHERE vat_StawkaZagraniczna = 1 AND vat_StawkaZagranicznaPdst = 1 AND vat_IdPanstwo = {0}", idPanstwo);
                            object obj = commVAT.ExecuteScalar();

                            if (obj != null && !Convert.IsDBNull(obj))
                            {
                                int.TryParse(obj.ToString(), out idStawka);
                            }
                        }
                        #endregion
                    }

                    // For GB, the configured rate replaces any looked-up one; the checks above
                    // guarantee it is nonzero.
                    if (bGB)
                    {
                        idStawka = this._stawkaVatGB;
                    }

                    // && binds tighter than ||, so this reads isPAi || ((isPA && !bBezWDTWHTK) &&
                    // ...). In automatic mode a GB order gets a PAi when _rodzajDokGB is the
                    // retail invoice mode. Any other order gets one when its NIP is empty or its
                    // category is retail. For example, a Polish buyer without NIP gets a PAi, and
                    // one with NIP goes to FA only.
                    if (isPAi || (isPA && !bBezWDTWHTK) && (bGB ? this._rodzajDokGB == (int)eDokumentMode.gtaSaleRetailInvoice : (string.IsNullOrEmpty(myResultGrid.dataView[i]["adrh_NIP"].ToString()) || bPomijanyKat)))
                    {
                        #region Wystawienie PAi
                        // A forced PAi for a WSTO_OSS order gets only an error line. The FA block
                        // does not run either, because isFA and isPA are both false in that mode.
                        if (isPAi & bBezWDTWHTK)
                        {
                            ToDisplay.Add(new FormatedLine
                                { Text = string.Format("Z zamówienia '{0}' nie można wystawić PAi, gdyż wybrany rodzaj transakcji VAT jest nieodpowiedni. ", myResultGrid.dataView[i]["dok_NrPelny"]), Status = FormatedLine.EStatus.Error });
                        }
                        else
                        {
                            bWystawionoPA = true;

                            // The PAi is built from the order. Its subtitle is the order number,
                            // and Wystawil is copied only when it is not empty.
                            xlNewFaktura = m_SubiektGT.SuDokumentyManager.DodajPAi();
                            xlNewFaktura.NaPodstawie(id);
                            xlNewFaktura.Podtytul = myResultGrid.dataView[i]["dok_NrPelny"].ToString(); ;

                            if (!string.IsNullOrEmpty(myResultGrid.dataView[i]["dok_Wystawil"].ToString()))
                            {
                                xlNewFaktura.Wystawil = myResultGrid.dataView[i]["dok_Wystawil"].ToString();
                            }

                            // Automatic recalculation is off so item edits don't recalculate one
                            // by one. Explicit Przelicz calls come here and before saving.
                            xlNewFaktura.AutoPrzeliczanie = false;
                            xlNewFaktura.Przelicz();

                            // vatId ends up as the single rate id shared by all items. It is 0
                            // when any item's rate is in fakturyseryjne_StawkiVAT or when two
                            // items differ: rates 5, 5, 5 give 5, while 5 then 8 give 0. The loop
                            // stops at the item that decides 0, so later items are not visited or
                            // given idStawka. Items are numbered from 1.
                            int vatId = 0;

                            for (int j = 1; j <= xlNewFaktura.Pozycje.Liczba; j++)
                            {
                                SuPozycja pozycja = (SuPozycja)xlNewFaktura.Pozycje.Wczytaj(j);

                                try
                                {
                                    if (idStawka > 0)
                                    {
                                        pozycja.VatId = idStawka;
                                    }

                                    dvVAT.RowFilter = string.Format("fs_IdVAT = {0}", pozycja.VatId);

                                    if (dvVAT.Count > 0)
                                    {
                                        vatId = 0;
                                        break;
                                    }
                                    else
                                    {
                                        if (vatId > 0 && vatId != (int)pozycja.VatId)
                                        {
                                            vatId = 0;
                                            break;
                                        }

                                        vatId = (int)pozycja.VatId;
                                    }
                                }
                                catch (Exception Ex)
                                {
                                    // Adds the item number to the message. The outer catch turns
                                    // it into an error line for this order.
                                    throw new Exception(string.Format("Nie udało się ustawić stawki VAT pozycji {0}: {1}", j, Ex.Message));
                                }
                            }

                            #region Ustawienie kategorii dokumentu
                            // With one shared rate, the PAi gets the category named 'Stawka VAT -
                            // <rate symbol> <country code>', for example 'Stawka VAT - S DE'. When
                            // that category is missing it is inserted with a new id from
                            // GetIdentyfikator and kat_Typ 2. Any failure there leaves the
                            // category unchanged.
                            if (vatId > 0)
                            {
                                using (OleDbCommand commVAT = m_Connection.CreateCommand())
                                {
                                    string sZnacznik = string.Empty;

                                    commVAT.CommandText = string.Format("SELECT vat_Symbol FROM sl_StawkaVAT WHERE vat_Id = {0}", vatId);

                                    object obj = commVAT.ExecuteScalar();

                                    if (obj != null && !Convert.IsDBNull(obj))
                                    {
                                        sZnacznik = obj.ToString();
                                    }

                                    int iCategory = 0;

                                    if (!string.IsNullOrEmpty(sZnacznik))
                                    {
                                        // An empty country code here stops this order with an
                                        // error line, since the category name needs the code.
                                        if (string.IsNullOrEmpty(sKod))
                                        {
                                            throw new Exception("Kontrahent z zamówienia '" + myResultGrid.dataView[i]["dok_NrPelny"].ToString() + "' nie ma przypisanego państwa.");
                                        }

                                        commVAT.CommandText = "SELECT kat_Id FROM sl_Kategoria WHERE kat_Nazwa = 'Stawka VAT - " + sZnacznik + " " + sKod + "'";

                                        obj = commVAT.ExecuteScalar();

                                        if (obj != null && !Convert.IsDBNull(obj))
                                        {
                                            int.TryParse(obj.ToString(), out iCategory);
                                        }
                                        else
                                        {
                                            try
                                            {
                                                iCategory = DataInterface.GetIdentyfikator(m_Connection, "sl_Kategoria");
                                                commVAT.CommandText = "INSERT INTO sl_Kategoria (kat_Id, kat_Nazwa, kat_Typ, kat_Podtytul)";
                                                commVAT.CommandText += string.Format(" VALUES({0}, 'Stawka VAT - {1} {2}', 2, 'Stawka VAT - {3} {4}')", iCategory, sZnacznik, sKod, sZnacznik, sKod);
                                                commVAT.ExecuteNonQuery();
                                            }				
                                            catch (Exception)
                                            {
                                                iCategory = 0;
                                            }
                                        }
                                    }

                                    if (iCategory > 0)
                                    {
                                        xlNewFaktura.KategoriaId = iCategory;
                                    }
                                }
                            }
                            #endregion

                            // GB documents get the configured VAT transaction kind. For WSTO_OSS
                            // they also get the consumer country.
                            if (bGB && this._rodzajVatGB > (int)RodzajTrVAT.vatBrak)
                            {
                                xlNewFaktura.TransakcjaRodzajOperacjiVat = _rodzajVatGB;

                                if (_rodzajVatGB == (int)RodzajTrVAT.WSTO_OSS && idPanstwo > 0)
                                {
                                    xlNewFaktura.WSTOPanstwoKonsumentaId = idPanstwo;
                                }
                            }

                            xlNewFaktura.Przelicz();
                            xlNewFaktura.Zapisz();

                            // idDok is filled only when the saved PAi has a number. The FA block
                            // uses it to base an FSd on this PAi.
                            if (xlNewFaktura.NumerPelny != null)
                            {
                                idDok = Convert.ToInt32(xlNewFaktura.Identyfikator);
                            }

                            ToDisplay.Add(new FormatedLine
                                { Text = string.Format("Zamówienie {0}: wystawiono dokument {1}", myResultGrid.dataView[i]["dok_NrPelny"].ToString(), xlNewFaktura.NumerPelny), Status = FormatedLine.EStatus.Info });

                            // Closed and nulled here so the finally block doesn't close it again.
                            xlNewFaktura.Zamknij();
                            xlNewFaktura = null;
                        }
                        #endregion
                    }

                    // In automatic mode FA runs for WSTO_OSS EU orders, for GB orders whose kind
                    // is the sale invoice mode, and for others that have a NIP or are retail with
                    // a saved PAi. For example, a Polish retail-category buyer with NIP gets a PAi
                    // above and then an FSd here.
                    if (isFA || (isPA && (bBezWDTWHTK || (bGB ? this._rodzajDokGB == (int)eDokumentMode.gtaSaleInvoice : (!string.IsNullOrEmpty(myResultGrid.dataView[i]["adrh_NIP"].ToString()) || (bPomijanyKat && idDok > 0))))))
                    {
                        #region Wystawienie FA
                        bWystawionoFA = true;

                        // The order is loaded here only as the source of payment fields, even when
                        // the FSd is based on the PAi.
                        if (xlPAzZK == null)
                        {
                            xlPAzZK = m_SubiektGT.SuDokumentyManager.WczytajDokument(id);
                        }

                        // For a retail category with a saved PAi, an FSd is based on that PAi.
                        // Otherwise an FS is based on the order.
                        if (bPomijanyKat && idDok > 0)
                        {
                            xlNewFaktura = m_SubiektGT.SuDokumentyManager.DodajFSd();
                            xlNewFaktura.NaPodstawie(idDok);
                        }
                        else
                        {
                            xlNewFaktura = m_SubiektGT.SuDokumentyManager.DodajFS();
                            xlNewFaktura.NaPodstawie(id);
                        }

                        xlNewFaktura.Podtytul = myResultGrid.dataView[i]["dok_NrPelny"].ToString();

                        if (!string.IsNullOrEmpty(myResultGrid.dataView[i]["dok_Wystawil"].ToString()))
                        {
                            xlNewFaktura.Wystawil = myResultGrid.dataView[i]["dok_Wystawil"].ToString();
                        }

                        xlNewFaktura.AutoPrzeliczanie = false;
                        xlNewFaktura.Przelicz();

                        // Unlike the PAi loop, this one sets idStawka on every item with no early
                        // stop.
                        if (idStawka > 0)
                        {
                            for (int j = 1; j <= xlNewFaktura.Pozycje.Liczba; j++)
                            {
                                SuPozycja pozycja = (SuPozycja)xlNewFaktura.Pozycje.Wczytaj(j);

                                try
                                {
                                    pozycja.VatId = idStawka;
                                }
                                catch (Exception Ex)
                                {
                                    throw new Exception(string.Format("Nie udało się ustawić stawki VAT pozycji {0}: {1}", j, Ex.Message));
                                }
                            }
                        }

                        bool bOsoba = Convert.ToBoolean(myResultGrid.dataView[i]["kh_Osoba"]);

                        // The category setting depends on whether the receiver is a person
                        // (kh_Osoba). A setting of 0 leaves the category as created.
                        if (bOsoba && this._idKategoriiFS_O > 0)
                        {
                            xlNewFaktura.KategoriaId = this._idKategoriiFS_O;
                        }
                        else if (!bOsoba && this._idKategoriiFS_F > 0)
                        {
                            xlNewFaktura.KategoriaId = this._idKategoriiFS_F;
                        }
                        #region Przepisanie płatności
                        // Each payment field is copied from the order only when it is neither null
                        // nor DBNull, so empty fields keep the new document's own values.
                        if (xlPAzZK.PlatnoscGotowkaKwota != null && !Convert.IsDBNull(xlPAzZK.PlatnoscGotowkaKwota))
                        {
                            xlNewFaktura.PlatnoscGotowkaKwota = xlPAzZK.PlatnoscGotowkaKwota;
                        }

                        if (xlPAzZK.PlatnoscGotowkaReszta != null && !Convert.IsDBNull(xlPAzZK.PlatnoscGotowkaReszta))
                        {
                            xlNewFaktura.PlatnoscGotowkaReszta = xlPAzZK.PlatnoscGotowkaReszta;
                        }
                    
                        if (xlPAzZK.PlatnoscKartaId != null && !Convert.IsDBNull(xlPAzZK.PlatnoscKartaId))
                        {
                            xlNewFaktura.PlatnoscKartaId = xlPAzZK.PlatnoscKartaId;
                        }
                    
                        if (xlPAzZK.PlatnoscKartaKwota != null && !Convert.IsDBNull(xlPAzZK.PlatnoscKartaKwota))
                        {
                            xlNewFaktura.PlatnoscKartaKwota = xlPAzZK.PlatnoscKartaKwota;
                        }
                    
                        if (xlPAzZK.PlatnoscKredytId != null && !Convert.IsDBNull(xlPAzZK.PlatnoscKredytId))
                        {
                            xlNewFaktura.PlatnoscKredytId = xlPAzZK.PlatnoscKredytId;
                        }
                    
                        if (xlPAzZK.PlatnoscKredytKwota != null && !Convert.IsDBNull(xlPAzZK.PlatnoscKredytKwota))
                        {
                            xlNewFaktura.PlatnoscKredytKwota = xlPAzZK.PlatnoscKredytKwota;
                        }
                    
                        if (xlPAzZK.PlatnoscKredytTermin != null && !Convert.IsDBNull(xlPAzZK.PlatnoscKredytTermin))
                        {
                            xlNewFaktura.PlatnoscKredytTermin = xlPAzZK.PlatnoscKredytTermin;
                        }
                
                        if (xlPAzZK.PlatnoscPrzelewKwota != null && !Convert.IsDBNull(xlPAzZK.PlatnoscPrzelewKwota))
                        {
                            xlNewFaktura.PlatnoscPrzelewKwota = xlPAzZK.PlatnoscPrzelewKwota;
                        }
                    
                        if (xlPAzZK.PlatnoscRatyId != null && !Convert.IsDBNull(xlPAzZK.PlatnoscRatyId))
                        {
                            xlNewFaktura.PlatnoscRatyId = xlPAzZK.PlatnoscRatyId;
                        }
                    
                        if (xlPAzZK.PlatnoscRatyKwota != null && !Convert.IsDBNull(xlPAzZK.PlatnoscRatyKwota))
                        {
                            xlNewFaktura.PlatnoscRatyKwota = xlPAzZK.PlatnoscRatyKwota;
                        }
                        #endregion

                        // The EU setting takes priority over the GB one. Either sets the consumer
                        // country when the kind is WSTO_OSS and the country is known.
                        if (isZK && this._rodzajTransakcjiVAT > (int)RodzajTrVAT.vatBrak)
                        {
                            xlNewFaktura.TransakcjaRodzajOperacjiVat = _rodzajTransakcjiVAT;

                            if (_rodzajTransakcjiVAT == (int)RodzajTrVAT.WSTO_OSS && idPanstwo > 0)
                            {
                                xlNewFaktura.WSTOPanstwoKonsumentaId = idPanstwo;
                            }
                        }
                        else if (bGB && this._rodzajVatGB > (int)RodzajTrVAT.vatBrak)
                        {
                            xlNewFaktura.TransakcjaRodzajOperacjiVat = _rodzajVatGB;

                            if (_rodzajVatGB == (int)RodzajTrVAT.WSTO_OSS && idPanstwo > 0)
                            {
                                xlNewFaktura.WSTOPanstwoKonsumentaId = idPanstwo;
                            }
                        }

                        xlNewFaktura.Przelicz();
                        xlNewFaktura.Zapisz();

                        ToDisplay.Add(new FormatedLine
                            { Text = string.Format("Zamówienie {0}: wystawiono dokument {1}", myResultGrid.dataView[i]["dok_NrPelny"].ToString(), xlNewFaktura.NumerPelny), Status = FormatedLine.EStatus.Info });

                        xlNewFaktura.Zamknij();
                        xlNewFaktura = null;
                        #endregion
                    }

                    // Reached only without an exception. One order can count as both a receipt and
                    // an invoice.
                    this.NeedRefresh = true;

                    if (bWystawionoPA)
                    {
                        iParagony++;
                    }

                    if (bWystawionoFA)
                    {
                        iFaktury++;
                    }
                }
                catch (Exception Ex)
                {
                    // A failing order adds an error line and a log entry, and the loop continues
                    // with the next order.
                    ToDisplay.Add(new FormatedLine
                        { Text = "Zamówienie " + myResultGrid.dataView[i]["dok_NrPelny"].ToString() + ": " + Ex.Message, Status = FormatedLine.EStatus.Error });

                    Common.WriteToLog("Zamówienie " + myResultGrid.dataView[i]["dok_NrPelny"].ToString() + ": " + Ex.Message);
                }
                finally
                {
                    // Closes any document still open after an exception.
                    if (xlNewFaktura != null)
                    {
                        xlNewFaktura.Zamknij();
                        xlNewFaktura = null;
                    }

                    if (xlPAzZK != null)
                    {
                        xlPAzZK.Zamknij();
                        xlPAzZK = null;
                    }
                }
                #endregion ZK
            }

            // Restores the idle state before the summary is shown.
            m_bProcessing = false;

            lWait.Visible = false;
			this.Cursor = cOld;
			this.Refresh();

			// Final count line. For example, three invoices and two receipts give "faktur - 3,
			// paragonów imiennych - 2".
			ToDisplay.Add(
                new FormatedLine
                { Text = string.Format("Wystawiono: faktur - {0}, paragonów imiennych - {1}.", iFaktury, iParagony), Status = FormatedLine.EStatus.Info });

			using (frmPodsumowanie dlg = new frmPodsumowanie(Params, ToDisplay, string.Empty) )
			{
				dlg.ShowDialog(this);
			}

			// Reloads the list, which also clears every tick, only when something was issued.
			if (iFaktury > 0 || iParagony > 0)
			{
				MnOdswiezClick(null, null);
			}
		}

		/// <summary>
		/// Returns when no filter is active. Otherwise it drops the dialog so DoFilter keeps only
		/// its base expression, and clears all ticks as the visible set changes.
		/// </summary>
		void MnDeleteFilterClick(object sender, EventArgs e)
		{
			if (mnDeleteFilter.Checked)
			{
				return;
			}

			mnFilter.Checked       = false;
			mnDeleteFilter.Checked = true;

			tbFilter.Checked       = false;
			tbDeleteFilter.Checked = true;

			// Usunięcie filtra -> przypisanie uchwytu pustego
			if (myFilter != null)
			{
				myFilter.Close();
				myFilter = null;
			}

            DoFilter();

			MnOdznaczWszystkieClick(null, null);
		}

		/// <summary>
		/// Marks the filter active before the dialog opens. That way a cancel, which calls
		/// MnDeleteFilterClick, always passes its early-return check and clears the filter.
		/// </summary>
		void MnFilterClick(object sender, EventArgs e)
		{
			mnFilter.Checked = true;
			mnDeleteFilter.Checked = false;

			tbFilter.Checked = true;
			tbDeleteFilter.Checked = false;

			if (myFilter == null)
			{
				// Created once and reused, so a reopened dialog shows the last criteria.
				myFilter = new frmFilterDokumenty();
			}

			myFilter.ShowDialog(this);

			if (myFilter.DialogResult == DialogResult.OK)
			{
                DoFilter();

				MnOdznaczWszystkieClick(null, null);
			}
			else
			{
				MnDeleteFilterClick(null, null);
			}
		}

		void MnZaznaczWszystkieClick(object sender, EventArgs e)
		{
            // Clears ticks on every table row first, so rows hidden by the filter don't stay
            // ticked. Then it ticks only the rows in the view.
            for (int j = 0; j < myResultGrid.dataView.Table.Rows.Count; j++)
            {
                myResultGrid.dataView.Table.Rows[j]["w_IsSelect"] = 0;
            }

            for (int j = 0; j < myResultGrid.dataView.Count; j++)
            {
                myResultGrid.dataView[j]["w_IsSelect"] = 1;
            }

			myResultGrid.Invalidate();

			lIloscZaznaczonych.Text = myResultGrid.dataView.Count.ToString();
		}

		void MnOdznaczWszystkieClick(object sender, EventArgs e)
		{
            // Clears the tick on every row in the table, not just the visible ones, so the counter
            // can safely be set to 0.
            for (int j = 0; j < myResultGrid.dataView.Table.Rows.Count; j++)
            {
                myResultGrid.dataView.Table.Rows[j]["w_IsSelect"] = 0;
            }

			myResultGrid.Invalidate();

			lIloscZaznaczonych.Text = "0";
		}

		void MnZakonczClick(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Turns the chosen period into m_dtDateFrom/m_dtDateTo, then requeries, filters, restores
		/// the sort column and updates the label.
		/// </summary>
		void TcmbOkresSelectedIndexChanged(object sender, EventArgs e)
		{
			frmOkres dlg;

			int iSelect;

			if (this.m_bLoadForm)
			{
				return;
			}

			if (m_bProcessing)
			{
				return;
			}
			
			// Any choice other than index 9 switches date conditions back on.
			m_bNotSetDate = false;

			// Odczytanie zakresu dat dla wybranego okresu
			iSelect = tcmbOkres.ComboBox.SelectedIndex;

			switch (iSelect)
			{
				case 0:
					// Bieżący dzień
					this.m_dtDateFrom = DateTime.Today;

					this.m_dtDateTo = DateTime.Today;
					break;

				case 1:
					// Bieżący tydzień
					this.m_dtDateFrom = DateTime.Today.AddDays(-1 * Convert.ToInt32(DateTime.Today.DayOfWeek));
					// DayOfWeek counts from Sunday as 0, so the week runs Sunday to Saturday. On a
					// Wednesday (3) the range is today - 3 to today + 3.
					this.m_dtDateTo = DateTime.Today.AddDays(6 - Convert.ToInt32(DateTime.Today.DayOfWeek));
					break;

				case 2:
					// Bieżący miesiąc
					this.m_dtDateFrom = DateTime.Today.AddDays(-1 * DateTime.Today.Day + 1);
					// On day 17 of a 30-day month, this gives today - 16 (day 1) to today + 13
					// (day 30).
					this.m_dtDateTo = DateTime.Today.AddDays(DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month) - DateTime.Today.Day);
					break;

				case 3:
					// Bieżący kwartał
					switch (DateTime.Today.Month)
					{
						case 1:
						case 2:
						case 3:
							this.m_dtDateFrom = new DateTime(DateTime.Today.Year, 1, 1);
							this.m_dtDateTo = new DateTime(DateTime.Today.Year, 3, 31);
							break;

						case 4:
						case 5:
						case 6:
							this.m_dtDateFrom = new DateTime(DateTime.Today.Year, 4, 1);
							this.m_dtDateTo = new DateTime(DateTime.Today.Year, 6, 30);
							break;

						case 7:
						case 8:
						case 9:
							this.m_dtDateFrom = new DateTime(DateTime.Today.Year, 7, 1);
							this.m_dtDateTo = new DateTime(DateTime.Today.Year, 9, 30);
							break;

						case 10:
						case 11:
						case 12:
							this.m_dtDateFrom = new DateTime(DateTime.Today.Year, 10, 1);
							this.m_dtDateTo = new DateTime(DateTime.Today.Year, 12, 31);
							break;
					}
					break;

				case 4:
					// Bieżący rok
					this.m_dtDateFrom = new DateTime(DateTime.Today.Year, 1, 1);
					this.m_dtDateTo = new DateTime(DateTime.Today.Year, 12, 31);
					break;

				case 5:
					// Ostatnie 7 dni
					this.m_dtDateFrom = DateTime.Today.AddDays(-7);
					this.m_dtDateTo = DateTime.Today;
					break;

				case 6:
					// Ostatnie 30 dni
					this.m_dtDateFrom = DateTime.Today.AddDays(-30);
					this.m_dtDateTo = DateTime.Today;
					break;

				case 7:
					// Dowolny miesiąc
					dlg = new frmOkres(true, this.m_dtDateFrom, this.m_dtDateTo);
					if (dlg.ShowDialog(this) == DialogResult.OK)
					{
						this.m_dtDateFrom = dlg.GetDateFrom();
						this.m_dtDateTo = dlg.GetDateTo();
						dlg.Dispose();
					}
					else
					{
						// On cancel, the previous index is restored silently and the handler
						// returns without requerying.
						dlg.Dispose();
						this.m_bLoadForm = true;
						tcmbOkres.ComboBox.SelectedIndex = m_iLastSelected;
						this.m_bLoadForm = false;
						return;
					}
					break;

				case 8:
					// Dowolny okres
					dlg = new frmOkres(false, this.m_dtDateFrom, this.m_dtDateTo);
					if (dlg.ShowDialog(this) == DialogResult.OK)
					{
						this.m_dtDateFrom = dlg.GetDateFrom();
						this.m_dtDateTo = dlg.GetDateTo();
						dlg.Dispose();
					}
					else
					{
						dlg.Dispose();
						this.m_bLoadForm = true;
						tcmbOkres.ComboBox.SelectedIndex = m_iLastSelected;
						this.m_bLoadForm = false;
						return;
					}
					break;

				case 9:
					// (nieokreślony)
					this.m_bNotSetDate = true;
					break;
			}

			GetData();
                	
            DoFilter();

            // GetData resets sorting to column 1, so the previous sort column is chosen again
            // through its menu item.
            SortList(mnUporzadkuj.DropDownItems[myResultGrid.SortedColumn - 1], null);

			this.m_iLastSelected = tcmbOkres.ComboBox.SelectedIndex;

            SetLabelValue();
		}

		/// <summary>
		/// Builds and runs the order query, then binds the result to the grid with fresh formatting
		/// and sorting. A second call while one is running returns at once.
		/// </summary>
		void GetData()
		{
			if (m_bProcessing)
			{
				return;
			}

            m_bProcessing = true;

			System.Windows.Forms.Cursor cOld = this.Cursor;

			this.Cursor = Cursors.WaitCursor;
			lWait.Visible = true;

			// Wymuszone odświeżenie kursora i etykiety 
			this.Refresh();

            try
            {
                string sCategories = string.Empty;

                // Excluded categories come from KategorieZKPomijane. Nonzero ids form an IN list,
                // and a row with 0 excludes orders with no category.
                DataView dvCategories = DataInterface.GetDataView(m_Connection, "SELECT kp_IdKategorii FROM fakturyseryjne_KategorieZKPomijane");

                dvCategories.RowFilter = "kp_IdKategorii <> 0";

                for (int i = 0; i < dvCategories.Count; i++)
                {
                    if (!string.IsNullOrEmpty(sCategories))
                    {
                        sCategories += ",";
                    }

                    sCategories += dvCategories[i]["kp_IdKategorii"].ToString();
                }

				// w_IsSelect starts at 0 for every row. STUFF cuts the NIP up to its first digit,
				// so "XX12345" becomes "12345". With no digit the length is -1, SQL Server returns
				// NULL, and ISNULL makes it empty.
				string sql = "SELECT (0) AS w_IsSelect, dok_DataWyst, dok_NrPelny, HistKh.adrh_Nazwa, dok_WartBrutto, dok_Waluta, ISNULL(STUFF(HistKh.adrh_NIP, 1, PATINDEX('%[0-9]%', HistKh.adrh_NIP)-1, ''), '') AS adrh_NIP,";

                sql += " dok_Wystawil, dok_Id, ISNULL(HistAdr.adrh_IdPanstwo, 0) AS adrh_IdPanstwo, ";
                sql += " pa_CzlonekUE, (CASE WHEN ISNULL(pa_KodPanstwaUE, '') = '' THEN ISNULL(pa_KodPanstwaISO, '') ELSE ISNULL(pa_KodPanstwaUE, '') END) AS w_Kod,";
                sql += " ISNULL(pa_Nazwa, '') AS w_PanstwoNazwa, kh_Osoba, kh_PodVATZarejestrowanyWUE, ISNULL(dok_KatId, 0) AS dok_KatId FROM dok__Dokument";

                sql += " INNER JOIN adr_Historia AS HistKh ON dok__Dokument.dok_OdbiorcaAdreshId = HistKh.adrh_Id";
                // The country comes from the delivery address when the order has one, otherwise
                // from the receiver address. The LEFT JOIN keeps orders with no country row, and
                // ISNULL gives them empty codes and names.
                sql += " INNER JOIN adr_Historia AS HistAdr ON (CASE WHEN dok__Dokument.dok_AdresDostawyAdreshId IS NULL THEN dok__Dokument.dok_OdbiorcaAdreshId ELSE dok__Dokument.dok_AdresDostawyAdreshId END) = HistAdr.adrh_Id";
                sql += " INNER JOIN kh__Kontrahent ON dok__Dokument.dok_OdbiorcaId = kh__Kontrahent.kh_Id";
                sql += " LEFT JOIN sl_Panstwo ON HistAdr.adrh_IdPanstwo = sl_Panstwo.pa_Id";
                sql += " WHERE (dok_Typ = 16) AND (dok_Status IN (6,7))";

				// Magazyn
				if ((int)((ComboItem)tcmbMagazyn.SelectedItem).Value > 0)
				{
					// A warehouse condition is added only for a real warehouse id, not for "all"
					// (0).
					sql += string.Format(" AND dok_MagId = {0}", (int)((ComboItem)tcmbMagazyn.SelectedItem).Value);
				}

				// Daty
				if (!m_bNotSetDate)
				{
						// Both bounds are inclusive.
						sql += " AND (dok_DataWyst >= '" + m_dtDateFrom.ToString("dd-MM-yyyy") + "')";
						sql += " AND (dok_DataWyst <= '" + m_dtDateTo.ToString("dd-MM-yyyy") + "')";
				}

                // For example, table rows 0, 5 and 9 add both "dok_KatId IS NOT NULL" and
                // "(dok_KatId IS NULL OR dok_KatId NOT IN(5,9))". Together they keep orders that
                // have a category other than 5 or 9.
                dvCategories.RowFilter = "kp_IdKategorii = 0";

                if (dvCategories.Count > 0)
                {
                    sql += " AND (dok_KatId IS NOT NULL)";
                }

                if (!string.IsNullOrEmpty(sCategories))
                {
                    sql += string.Format(" AND (dok_KatId IS NULL OR dok_KatId NOT IN({0}))", sCategories);
                }

                DataView dvZK = DataInterface.GetDataView(m_Connection, sql);

                // Every row starts unticked, so the selection counter returns to 0.
                lPozycjeWszystkie.Text = dvZK.Count.ToString();
                lIloscZaznaczonych.Text = "0";

				myResultGrid.DataSource = dvZK;
				FormatGrid(myResultGrid);
			
				// Column 1 ascending is Id, which matches the first mnUporzadkuj item.
				myResultGrid.SortAscent = true;
				myResultGrid.SortedColumn = 1;
                myResultGrid.MakeSort();

                this.ActiveControl = myResultGrid;
				myResultGrid.Focus();
				Application.DoEvents();
            }
            finally
            {
				// Restores the cursor, label and flag even when the query fails; the exception
				// still reaches the caller.
				this.Cursor = cOld;
				lWait.Visible = false;
				this.m_bProcessing = false;
            }

			// Wymuszone odświeżenie kontrolki i kursora 
			this.Refresh();

			myResultGrid.Focus();
		}

		/// <summary>
		/// Rebuilds the grid's table style: an editable checkbox column followed by Id, Data,
		/// Numer, Kontrahent, Wartość and Waluta. SortList and the mnUporzadkuj item order depend
		/// on this column order.
		/// </summary>
		void FormatGrid(Sirius.GridView gv)
		{
			DataGridTableStyle tableStyle = new DataGridTableStyle();
			
			// Column widths are read from the registry by header text under the same key the
			// window uses.
			gv.RegisterPrefsPath = DataInterface.AppRegistryPath + "\\ZamowieniaKlienta";

			RegistryKey rKey = Registry.CurrentUser.OpenSubKey(gv.RegisterPrefsPath);
			if (rKey == null)
			{
				rKey = Registry.CurrentUser.CreateSubKey(gv.RegisterPrefsPath);
			}

            // The checkbox maps w_IsSelect with 1 and 0 as true and false, matching the integer
            // the query and the tick code store.
            DataGridColumnStyle csCol = new DataGridBoolColumn();
			csCol.Width = m_MinColumnWidth;
			csCol.MappingName = "w_IsSelect";
			csCol.HeaderText = "";
			csCol.ReadOnly = false;
			((DataGridBoolColumn)csCol).AllowNull = false;
			((DataGridBoolColumn)csCol).TrueValue = 1;
			((DataGridBoolColumn)csCol).FalseValue = 0;
			tableStyle.GridColumnStyles.Add(csCol);

			csCol = new Sirius.TextColumn(gv, gv.Font);
            ((Sirius.TextColumn)csCol).ListNumber = gv.dataView.Table.Columns.IndexOf("dok_Id");
			csCol.MappingName = "dok_Id";
			csCol.HeaderText = "Id";
			csCol.ReadOnly = false;
			
			// Stored widths override these defaults: 50, 100, 160, 200, 100 and 60 for the six
			// data columns.
			int iWidth = 50;
			if (rKey != null)
			{
			    int.TryParse(rKey.GetValue(csCol.HeaderText, iWidth).ToString(), out iWidth);
			}

			csCol.Width =  iWidth;
			
			tableStyle.GridColumnStyles.Add(csCol);

			csCol = new Sirius.DateColumn(gv, gv.Font);
			
			csCol.MappingName = "dok_DataWyst";
			((Sirius.DateColumn)csCol).ListNumber = gv.dataView.Table.Columns.IndexOf(csCol.MappingName);
			csCol.HeaderText = "Data";
			((Sirius.DateColumn)csCol).StringFormat = "yyyy-MM-dd";
			csCol.ReadOnly = false;
			
			iWidth = 100;
			if (rKey != null)
			{
			    int.TryParse(rKey.GetValue(csCol.HeaderText, iWidth).ToString(), out iWidth);
			}
			
			csCol.Width =  iWidth;
			
			tableStyle.GridColumnStyles.Add(csCol);

			csCol = new Sirius.TextColumn(gv, gv.Font);
			csCol.MappingName = "dok_NrPelny";
			((Sirius.TextColumn)csCol).ListNumber = gv.dataView.Table.Columns.IndexOf(csCol.MappingName);
			csCol.HeaderText = "Numer";
			csCol.ReadOnly = false;
			
			iWidth = 160;
			if (rKey != null)
			{
			    int.TryParse(rKey.GetValue(csCol.HeaderText, iWidth).ToString(), out iWidth);
			}
			
			csCol.Width =  iWidth;
			
			tableStyle.GridColumnStyles.Add(csCol);

			csCol = new Sirius.TextColumn(gv, gv.Font);
			csCol.MappingName = "adrh_Nazwa";
			((Sirius.TextColumn)csCol).ListNumber = gv.dataView.Table.Columns.IndexOf(csCol.MappingName);
			csCol.HeaderText = "Kontrahent";
			csCol.ReadOnly = false;
			
			iWidth = 200;
			if (rKey != null)
			{
			    int.TryParse(rKey.GetValue(csCol.HeaderText, iWidth).ToString(), out iWidth);
			}
			
			csCol.Width =  iWidth;
			
			tableStyle.GridColumnStyles.Add(csCol);

			csCol = new Sirius.TextColumn(gv, gv.Font);
			csCol.MappingName = "dok_WartBrutto";
			((Sirius.TextColumn)csCol).ListNumber = gv.dataView.Table.Columns.IndexOf(csCol.MappingName);
			csCol.HeaderText = "Wartość";
			csCol.ReadOnly = false;
			((Sirius.TextColumn)csCol).StringAlignment = StringAlignment.Far;
			((Sirius.TextColumn)csCol).StringFormat = "{0:#,##0.00}";

			iWidth = 100;
			if (rKey != null)
			{
			    int.TryParse(rKey.GetValue(csCol.HeaderText, iWidth).ToString(), out iWidth);
			}
			
			csCol.Width =  iWidth;
			
			tableStyle.GridColumnStyles.Add(csCol);

			csCol = new Sirius.TextColumn(gv, gv.Font);
			csCol.MappingName = "dok_Waluta";
			((Sirius.TextColumn)csCol).ListNumber = gv.dataView.Table.Columns.IndexOf(csCol.MappingName);
			csCol.HeaderText = "Waluta";
			csCol.ReadOnly = false;
			
			iWidth = 60;
			if (rKey != null)
			{
			    int.TryParse(rKey.GetValue(csCol.HeaderText, iWidth).ToString(), out iWidth);
			}
			
			csCol.Width =  iWidth;
			
			tableStyle.GridColumnStyles.Add(csCol);

			// Wysokość wiersza
			iWidth = (int)(this.Font.GetHeight() * 1.25) * gv.RowLines;
			
			int.TryParse(rKey.GetValue("RowHeight", iWidth).ToString(), out iWidth);
			rKey.Close();

			gv.RowHeight = iWidth;
			
			// Wyczyszczenie poprzedniego formatu
			gv.TableStyles.Clear();
			
			// Ustawienie nagłówków
			tableStyle.AllowSorting = false;
			tableStyle.AlternatingBackColor = Color.FromArgb(240, 240, 240);
			tableStyle.BackColor = Color.White;
			tableStyle.ColumnHeadersVisible = true;
			tableStyle.DataGrid = gv;
			tableStyle.ForeColor = gv.ForeColor;
			tableStyle.GridLineColor = Color.FromArgb(231, 231, 234);
			tableStyle.HeaderBackColor = Color.Gray;
			tableStyle.HeaderForeColor = Color.FromArgb(255, 255, 255);
			tableStyle.MappingName = gv.dataView.Table.TableName;
			tableStyle.RowHeadersVisible = false;
			tableStyle.RowHeaderWidth = 0;
			tableStyle.SelectionBackColor = Color.FromArgb(12, 7, 169);
			tableStyle.SelectionForeColor = Color.FromArgb(255, 255, 255);

			// Styles were cleared first so repeated GetData calls don't stack them. MappingName
			// equal to the table name binds this style to the data.
			gv.TableStyles.Add(tableStyle);
		}


		/// <summary>
		/// Applies the filter dialog's number and receiver texts as "contains" conditions on the
		/// bound view, then updates the visible-row counter.
		/// </summary>
		void DoFilter()
		{
			// Dodanie filtrów
			string sFilter = "(dok_Id <> -1)";
			
			if (myFilter != null)
			{
	            if (myFilter.txtNumer.Text.Trim().Length > 0)
	            {
	                // Single quotes are doubled for the RowFilter literal. The text "Kow" adds
	                // "(adrh_Nazwa LIKE '%Kow%')" after the always-true base expression.
	                sFilter += " AND (dok_NrPelny LIKE '%" + myFilter.txtNumer.Text.Trim().Replace("'", "''") + "%')";
	            }
	
	            if (myFilter.txtKontrahent.Text.Trim().Length > 0)
	            {
	                sFilter += " AND (adrh_Nazwa LIKE '%" + myFilter.txtKontrahent.Text.Trim().Replace("'", "''") + "%')";
	            }
			}

			myResultGrid.dataView.RowFilter = sFilter;
			
			lIloscWidoczne.Text = myResultGrid.dataView.Count.ToString();

		}
		
		/// <summary>
		/// Adds up the widths of the columns before the named one and returns that offset with the
		/// column's width; Y and height are 0. For an unknown name it returns the total width with
		/// width 0.
		/// </summary>
		Rectangle GetColumnBounds(string name)
		{
			int Left = 0;
			int Width = 0;
			
			foreach (DataGridColumnStyle column in myResultGrid.TableStyles[0].GridColumnStyles)
			{
				if (column.MappingName == name)
				{
					Width = column.Width;
					break;
				}
				Left += column.Width;
			}

			return new Rectangle(Left, 0, Width, 0);
		}

		#region Sortowanie
		/// <summary>
		/// The ascending and descending items set only the direction. A column item's Tag is
		/// matched against the column styles, counting positions from 1 and skipping the headerless
		/// checkbox column, so the Data item gives 2. An unmatched Tag sets column 0.
		/// </summary>
		void SortList(object sender, EventArgs arg)
		{
			if (sender.Equals(mnRosnaco))
			{
				mnRosnaco.Checked = true;
				mnMalejaco.Checked = false;
				myResultGrid.SortAscent = true;
			}
			else
			{
				if (sender.Equals(mnMalejaco))
				{
					mnRosnaco.Checked = false;
					mnMalejaco.Checked = true;
					myResultGrid.SortAscent = false;
				}
				else
				{
					int iIndex = 0;
					int iCol = 0;
					foreach (DataGridColumnStyle column in myResultGrid.TableStyles[0].GridColumnStyles)
					{
						if (column.HeaderText.Length == 0)
						{
							continue;
						}
						iIndex++;
						if (column.MappingName == ((ToolStripMenuItem)sender).Tag.ToString())
						{
							((ToolStripMenuItem)sender).Checked = true;
							iCol = iIndex;
						}
					}

					myResultGrid.SortedColumn = iCol;
				}
			}
			
			myResultGrid.MakeSort();
		}
 		
 		/// <summary>
 		/// Checks only the menu item at SortedColumn - 1, and marks the current direction.
 		/// </summary>
 		void SortChanged(object sender, EventArgs arg)
 		{
    		for (int i = 0; i < mnUporzadkuj.DropDownItems.Count; i++)
    		{
    			if (i == myResultGrid.SortedColumn - 1)
    			{
    				((ToolStripMenuItem)mnUporzadkuj.DropDownItems[i]).Checked = true;
    			}
    			else
    			{
    				((ToolStripMenuItem)mnUporzadkuj.DropDownItems[i]).Checked = false;
    			}
    		}

			if (myResultGrid.SortAscent)
			{
				mnRosnaco.Checked = true;
				mnMalejaco.Checked = false;
			}
			else
			{
				mnRosnaco.Checked = false;
				mnMalejaco.Checked = true;
			}
 		}
 		#endregion

		/// <summary>
		/// Zaznaczenie lub odznaczenie wybranego wiersza
		/// </summary>
		void CheckUnCheckRow(bool A_bHitTest, int A_x, int A_y)
		{
			int iCount = 0;

			// Mouse mode accepts only a hit on a cell in column 0. Keyboard mode needs only a
			// current row.
			if (A_bHitTest)
			{
				DataGrid.HitTestInfo hit = myResultGrid.HitTest(A_x, A_y);

				if (hit.Type != DataGrid.HitTestType.Cell)
				{
					return;
				}

				if (myResultGrid.Count == 0 || myResultGrid.CurrentCell.ColumnNumber != 0)
				{
					return;
				}
			}
			else
			{
				if (myResultGrid.Count == 0 || myResultGrid.CurrentCell.RowNumber < 0)
				{
					return;
				}
			}

			// The selection label is the running count: toggling reads it, adds or subtracts 1 and
			// writes it back, so "3" becomes "4" on a tick.
			int.TryParse(lIloscZaznaczonych.Text, out iCount);

			if (myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"].ToString() == "1")
			{
				myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"] = 0;
				
				iCount--;
			}
			else
			{
				myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"] = 1;
				
				iCount++;
			}

			lIloscZaznaczonych.Text = iCount.ToString();

			myResultGrid.Invalidate();
		}

		void SetLabelValue()
		{
			// For example "od 01-03-2024 do 31-03-2024"; the label is empty when dates are off.
			this.lOkres.Text = m_bNotSetDate ? string.Empty : string.Format("od {0} do {1}", m_dtDateFrom.ToString("dd-MM-yyyy"), m_dtDateTo.ToString("dd-MM-yyyy"));
		}

        /// <summary>
        /// Saves State, and in Normal state also X, Y, Width and Height; a minimized window saves
        /// nothing of this. RowHeight is always saved. Maximized keeps the last normal bounds for
        /// the next start.
        /// </summary>
        void WriteToRegistry()
        {
            RegistryKey rKey = null;

            string registryPath = DataInterface.AppRegistryPath + "\\ZamowieniaKlienta";

            // Zapisanie położenia formatki jeżeli nie jest zminimalizowana
            if (this.WindowState != FormWindowState.Minimized)
            {
                rKey = Registry.CurrentUser.OpenSubKey(registryPath, true);

                if (rKey == null)
                {
                    rKey = Registry.CurrentUser.CreateSubKey(registryPath);
                }

                if (rKey != null)
                {
                    rKey.SetValue("State", (int)this.WindowState);

                    if (this.WindowState == FormWindowState.Normal)
                    {
                        rKey.SetValue("X", this.Left);
                        rKey.SetValue("Y", this.Top);
                        rKey.SetValue("Width", this.Width);
                        rKey.SetValue("Height", this.Height);
                    }
                    rKey.Close();
                }
            }

            rKey = Registry.CurrentUser.OpenSubKey(registryPath, true);
            if (rKey == null)
            {
                rKey = Registry.CurrentUser.CreateSubKey(registryPath);
            }

            if (rKey != null)
            {
                rKey.SetValue("RowHeight", myResultGrid.RowHeight);
                rKey.Close();
            }
        }  
        /// <summary>
        /// A warehouse change requeries and restores the sort column, unless the form is loading or
        /// busy.
        /// </summary>
        void TcmbSelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.m_bLoadForm || m_bProcessing)
			{
				return;
			}

            GetData();
            DoFilter();

			SortList(mnUporzadkuj.DropDownItems[myResultGrid.SortedColumn - 1], null);
		}

		/// <summary>
		/// Rereads the settings and reloads the list only when the dialog returns OK.
		/// </summary>
		void MnParametryClick(object sender, EventArgs e)
		{
			using (frmParametryZK dlg = new frmParametryZK(this.m_Connection))
			{
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					this.ReadParameters();

					this.MnOdswiezClick(null, null);
				}
			}
		}

		/// <summary>
		/// Resets every setting to its default first, so a missing adr__Ewid row leaves defaults.
		/// The row for SymbolZest2 gives the default warehouse in adr_Kod. The row for SymbolZest3
		/// gives, in column order: the resave flag, FS firm category, ask flag, FS person category,
		/// VAT kind, GB document kind, GB VAT rate id and GB VAT kind. A DBNull keeps the default.
		/// </summary>
		private void ReadParameters()
		{
			_defaultMag = 0;

            this._idKategoriiFS_F = 0;

            this._idKategoriiFS_O = 0;

            this._resave = false;

            this._question = true;
			
			this._rodzajTransakcjiVAT = (int)RodzajTrVAT.vatBrak;

            this._rodzajDokGB = 0;

			this._stawkaVatGB = 0;

            this._rodzajVatGB = (int)RodzajTrVAT.vatBrak;

            using (OleDbCommand comm = m_Connection.CreateCommand())
			{
				comm.CommandText = string.Format("SELECT adr_Kod FROM adr__Ewid WHERE (adr_Symbol LIKE '{0}')", ControlTools.SymbolZest2);

				using (OleDbDataReader dr = comm.ExecuteReader())
				{
					if (dr.Read())
					{
						int idMagazyn = 0;

						if (!Convert.IsDBNull(dr.GetValue(0)))
						{
							int.TryParse(dr.GetValue(0).ToString(), out idMagazyn);
						}

						_defaultMag = idMagazyn;
					}

					dr.Close();
				}

                comm.CommandText = "SELECT adr_NrDomu, adr_NrLokalu, adr_Skrytka, adr_Powiat, adr_Gmina, adr_Kod, adr_Poczta, adr_Faks FROM adr__Ewid WHERE (adr_Symbol LIKE '" + ControlTools.SymbolZest3 + "')";

				using (OleDbDataReader dr = comm.ExecuteReader())
				{
					if (dr.Read())
					{
						int liczba = 0;

						if (!Convert.IsDBNull(dr.GetValue(0)))
						{
							int.TryParse(dr.GetValue(0).ToString(), out liczba);
						}

						// Only the value 1 turns these flags on. If the row exists, any other
						// value turns _question off.
						_resave = (liczba == 1);

						liczba = 0;

						if (!Convert.IsDBNull(dr.GetValue(1)))
						{
							int.TryParse(dr.GetValue(1).ToString(), out liczba);
						}

						_idKategoriiFS_F = liczba;

						liczba = 0;

						if (!Convert.IsDBNull(dr.GetValue(2)))
						{
							int.TryParse(dr.GetValue(2).ToString(), out liczba);
						}

                        _question = (liczba == 1);

						liczba = 0;

						if (!Convert.IsDBNull(dr.GetValue(3)))
						{
							int.TryParse(dr.GetValue(3).ToString(), out liczba);
						}

						_idKategoriiFS_O = liczba;

                        liczba = (int)RodzajTrVAT.vatBrak;

                        if (!Convert.IsDBNull(dr.GetValue(4)))
                        {
                            int.TryParse(dr.GetValue(4).ToString(), out liczba);
                        }

                        _rodzajTransakcjiVAT = liczba;

                        liczba = 0;

                        if (!Convert.IsDBNull(dr.GetValue(5)))
                        {
                            int.TryParse(dr.GetValue(5).ToString(), out liczba);
                        }

                        _rodzajDokGB = liczba;

                        liczba = 0;

						if (!Convert.IsDBNull(dr.GetValue(6)))
						{
							int.TryParse(dr.GetValue(6).ToString(), out liczba);
						}

						_stawkaVatGB = liczba;


                        liczba = (int)RodzajTrVAT.vatBrak;

                        if (!Convert.IsDBNull(dr.GetValue(7)))
                        {
                            int.TryParse(dr.GetValue(7).ToString(), out liczba);
                        }

                        _rodzajVatGB = liczba;
                    }

					dr.Close();
				}
			}
		}

        /// <summary>
        /// Obsługa wciśnięcia przycisku shift podczas zmiany wiersza
        /// Aktualny wiersz jest zaznaczany lub odznaczany
        /// </summary>
        void MyResultGridCurrentCellChanged(object sender, System.EventArgs e)
        {
            // Exact equality, so Shift together with another modifier does not toggle.
            if (Control.ModifierKeys == Keys.Shift)
            {
                this.CheckUnCheckRow(false, 0, 0);
            }
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmZamowieniaKlienta));
		this.myMainMenu = new System.Windows.Forms.MenuStrip();
		this.mnZestawienie = new System.Windows.Forms.ToolStripMenuItem();
		this.mnWystaw = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
		this.mnParametry = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
		this.mnZakoncz = new System.Windows.Forms.ToolStripMenuItem();
		this.mnEdycja = new System.Windows.Forms.ToolStripMenuItem();
		this.mnZaznaczWszystkie = new System.Windows.Forms.ToolStripMenuItem();
		this.mnOdznaczWszystkie = new System.Windows.Forms.ToolStripMenuItem();
		this.mnWidok = new System.Windows.Forms.ToolStripMenuItem();
		this.mnUporzadkuj = new System.Windows.Forms.ToolStripMenuItem();
		this.mnId = new System.Windows.Forms.ToolStripMenuItem();
		this.mnData = new System.Windows.Forms.ToolStripMenuItem();
		this.mnNumer = new System.Windows.Forms.ToolStripMenuItem();
		this.mnKontrahent = new System.Windows.Forms.ToolStripMenuItem();
		this.mnWartosc = new System.Windows.Forms.ToolStripMenuItem();
		this.mnWaluta = new System.Windows.Forms.ToolStripMenuItem();
		this.mnRosnaco = new System.Windows.Forms.ToolStripMenuItem();
		this.mnMalejaco = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
		this.mnFilter = new System.Windows.Forms.ToolStripMenuItem();
		this.mnDeleteFilter = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
		this.mnOdswiez = new System.Windows.Forms.ToolStripMenuItem();
		this.myToolStrip = new System.Windows.Forms.ToolStrip();
		this.tbtnWystaw = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.tbFilter = new System.Windows.Forms.ToolStripButton();
		this.tbDeleteFilter = new System.Windows.Forms.ToolStripButton();
		this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
		this.tcmbMagazyn = new System.Windows.Forms.ToolStripComboBox();
		this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
		this.tcmbOkres = new System.Windows.Forms.ToolStripComboBox();
		this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.lOkres = new System.Windows.Forms.ToolStripLabel();
		this.lWait = new System.Windows.Forms.Label();
		this.myResultGrid = new Sirius.GridView();
		this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
		this.statusStrip1 = new System.Windows.Forms.StatusStrip();
		this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
		this.lPozycjeWszystkie = new System.Windows.Forms.ToolStripStatusLabel();
		this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
		this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
		this.lIloscWidoczne = new System.Windows.Forms.ToolStripStatusLabel();
		this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
		this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
		this.lIloscZaznaczonych = new System.Windows.Forms.ToolStripStatusLabel();
		this.myMainMenu.SuspendLayout();
		this.myToolStrip.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).BeginInit();
		this.statusStrip1.SuspendLayout();
		this.SuspendLayout();
		// 
		// myMainMenu
		// 
		this.myMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnZestawienie,
            this.mnEdycja,
            this.mnWidok});
		this.myMainMenu.Location = new System.Drawing.Point(0, 0);
		this.myMainMenu.Name = "myMainMenu";
		this.myMainMenu.Size = new System.Drawing.Size(752, 24);
		this.myMainMenu.TabIndex = 0;
		this.myMainMenu.Text = "menuStrip1";
		// 
		// mnZestawienie
		// 
		this.mnZestawienie.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnWystaw,
            this.toolStripMenuItem1,
            this.mnParametry,
            this.toolStripMenuItem4,
            this.mnZakoncz});
		this.mnZestawienie.Name = "mnZestawienie";
		this.mnZestawienie.Size = new System.Drawing.Size(81, 20);
		this.mnZestawienie.Text = "&Zestawienie";
		// 
		// mnWystaw
		// 
		this.mnWystaw.Image = ((System.Drawing.Image)(resources.GetObject("mnWystaw.Image")));
		this.mnWystaw.Name = "mnWystaw";
		this.mnWystaw.Size = new System.Drawing.Size(180, 22);
		this.mnWystaw.Text = "&Wystaw FS lub PAi";
		this.mnWystaw.Click += new System.EventHandler(this.MnWystawClick);
		// 
		// toolStripMenuItem1
		// 
		this.toolStripMenuItem1.Name = "toolStripMenuItem1";
		this.toolStripMenuItem1.Size = new System.Drawing.Size(177, 6);
		// 
		// mnParametry
		// 
		this.mnParametry.Name = "mnParametry";
		this.mnParametry.Size = new System.Drawing.Size(180, 22);
		this.mnParametry.Text = "&Parametry";
		this.mnParametry.Click += new System.EventHandler(this.MnParametryClick);
		// 
		// toolStripMenuItem4
		// 
		this.toolStripMenuItem4.Name = "toolStripMenuItem4";
		this.toolStripMenuItem4.Size = new System.Drawing.Size(177, 6);
		// 
		// mnZakoncz
		// 
		this.mnZakoncz.Name = "mnZakoncz";
		this.mnZakoncz.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
		this.mnZakoncz.Size = new System.Drawing.Size(180, 22);
		this.mnZakoncz.Text = "&Zakończ";
		this.mnZakoncz.Click += new System.EventHandler(this.MnZakonczClick);
		// 
		// mnEdycja
		// 
		this.mnEdycja.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnZaznaczWszystkie,
            this.mnOdznaczWszystkie});
		this.mnEdycja.Name = "mnEdycja";
		this.mnEdycja.Size = new System.Drawing.Size(53, 20);
		this.mnEdycja.Text = "&Edycja";
		// 
		// mnZaznaczWszystkie
		// 
		this.mnZaznaczWszystkie.Name = "mnZaznaczWszystkie";
		this.mnZaznaczWszystkie.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
		this.mnZaznaczWszystkie.Size = new System.Drawing.Size(212, 22);
		this.mnZaznaczWszystkie.Text = "&Zaznacz wszystkie";
		this.mnZaznaczWszystkie.Click += new System.EventHandler(this.MnZaznaczWszystkieClick);
		// 
		// mnOdznaczWszystkie
		// 
		this.mnOdznaczWszystkie.Name = "mnOdznaczWszystkie";
		this.mnOdznaczWszystkie.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
		this.mnOdznaczWszystkie.Size = new System.Drawing.Size(212, 22);
		this.mnOdznaczWszystkie.Text = "&Odznacz wszystkie";
		this.mnOdznaczWszystkie.Click += new System.EventHandler(this.MnOdznaczWszystkieClick);
		// 
		// mnWidok
		// 
		this.mnWidok.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnUporzadkuj,
            this.mnRosnaco,
            this.mnMalejaco,
            this.toolStripMenuItem2,
            this.mnFilter,
            this.mnDeleteFilter,
            this.toolStripMenuItem3,
            this.mnOdswiez});
		this.mnWidok.Name = "mnWidok";
		this.mnWidok.Size = new System.Drawing.Size(53, 20);
		this.mnWidok.Text = "&Widok";
		// 
		// mnUporzadkuj
		// 
		this.mnUporzadkuj.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnId,
            this.mnData,
            this.mnNumer,
            this.mnKontrahent,
            this.mnWartosc,
            this.mnWaluta});
		this.mnUporzadkuj.Name = "mnUporzadkuj";
		this.mnUporzadkuj.Size = new System.Drawing.Size(153, 22);
		this.mnUporzadkuj.Text = "&Uporządkuj wg";
		// 
		// mnId
		// 
		this.mnId.Checked = true;
		this.mnId.CheckState = System.Windows.Forms.CheckState.Checked;
		this.mnId.Name = "mnId";
		this.mnId.Size = new System.Drawing.Size(142, 22);
		this.mnId.Tag = "dok_Id";
		this.mnId.Text = "&1 Id";
		this.mnId.Click += new System.EventHandler(this.SortList);
		// 
		// mnData
		// 
		this.mnData.Name = "mnData";
		this.mnData.Size = new System.Drawing.Size(142, 22);
		this.mnData.Tag = "dok_DataWyst";
		this.mnData.Text = "&2 Data";
		this.mnData.Click += new System.EventHandler(this.SortList);
		// 
		// mnNumer
		// 
		this.mnNumer.Name = "mnNumer";
		this.mnNumer.Size = new System.Drawing.Size(142, 22);
		this.mnNumer.Tag = "dok_NrPelny";
		this.mnNumer.Text = "&3 Numer";
		this.mnNumer.Click += new System.EventHandler(this.SortList);
		// 
		// mnKontrahent
		// 
		this.mnKontrahent.Name = "mnKontrahent";
		this.mnKontrahent.Size = new System.Drawing.Size(142, 22);
		this.mnKontrahent.Tag = "adrh_Nazwa";
		this.mnKontrahent.Text = "&4 Kontrahent";
		this.mnKontrahent.Click += new System.EventHandler(this.SortList);
		// 
		// mnWartosc
		// 
		this.mnWartosc.Name = "mnWartosc";
		this.mnWartosc.Size = new System.Drawing.Size(142, 22);
		this.mnWartosc.Tag = "dok_WartBrutto";
		this.mnWartosc.Text = "&5 Wartość";
		this.mnWartosc.Click += new System.EventHandler(this.SortList);
		// 
		// mnWaluta
		// 
		this.mnWaluta.Name = "mnWaluta";
		this.mnWaluta.Size = new System.Drawing.Size(142, 22);
		this.mnWaluta.Tag = "dok_Waluta";
		this.mnWaluta.Text = "&6 Waluta";
		this.mnWaluta.Click += new System.EventHandler(this.SortList);
		// 
		// mnRosnaco
		// 
		this.mnRosnaco.Checked = true;
		this.mnRosnaco.CheckState = System.Windows.Forms.CheckState.Checked;
		this.mnRosnaco.Name = "mnRosnaco";
		this.mnRosnaco.Size = new System.Drawing.Size(153, 22);
		this.mnRosnaco.Text = "&Rosnąco";
		this.mnRosnaco.Click += new System.EventHandler(this.SortList);
		// 
		// mnMalejaco
		// 
		this.mnMalejaco.Name = "mnMalejaco";
		this.mnMalejaco.Size = new System.Drawing.Size(153, 22);
		this.mnMalejaco.Text = "&Malejąco";
		this.mnMalejaco.Click += new System.EventHandler(this.SortList);
		// 
		// toolStripMenuItem2
		// 
		this.toolStripMenuItem2.Name = "toolStripMenuItem2";
		this.toolStripMenuItem2.Size = new System.Drawing.Size(150, 6);
		// 
		// mnFilter
		// 
		this.mnFilter.Name = "mnFilter";
		this.mnFilter.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
		this.mnFilter.Size = new System.Drawing.Size(153, 22);
		this.mnFilter.Text = "&Filtruj...";
		this.mnFilter.Click += new System.EventHandler(this.MnFilterClick);
		// 
		// mnDeleteFilter
		// 
		this.mnDeleteFilter.Checked = true;
		this.mnDeleteFilter.CheckState = System.Windows.Forms.CheckState.Checked;
		this.mnDeleteFilter.Name = "mnDeleteFilter";
		this.mnDeleteFilter.Size = new System.Drawing.Size(153, 22);
		this.mnDeleteFilter.Text = "Usuń filtr";
		this.mnDeleteFilter.Click += new System.EventHandler(this.MnDeleteFilterClick);
		// 
		// toolStripMenuItem3
		// 
		this.toolStripMenuItem3.Name = "toolStripMenuItem3";
		this.toolStripMenuItem3.Size = new System.Drawing.Size(150, 6);
		// 
		// mnOdswiez
		// 
		this.mnOdswiez.Name = "mnOdswiez";
		this.mnOdswiez.ShortcutKeys = System.Windows.Forms.Keys.F5;
		this.mnOdswiez.Size = new System.Drawing.Size(153, 22);
		this.mnOdswiez.Text = "&Odśwież";
		this.mnOdswiez.Click += new System.EventHandler(this.MnOdswiezClick);
		// 
		// myToolStrip
		// 
		this.myToolStrip.CanOverflow = false;
		this.myToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.myToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbtnWystaw,
            this.toolStripSeparator1,
            this.tbFilter,
            this.tbDeleteFilter,
            this.toolStripSeparator7,
            this.toolStripLabel5,
            this.tcmbMagazyn,
            this.toolStripSeparator2,
            this.toolStripLabel3,
            this.tcmbOkres,
            this.toolStripSeparator3,
            this.lOkres});
		this.myToolStrip.Location = new System.Drawing.Point(0, 24);
		this.myToolStrip.Name = "myToolStrip";
		this.myToolStrip.Size = new System.Drawing.Size(752, 25);
		this.myToolStrip.TabIndex = 1;
		// 
		// tbtnWystaw
		// 
		this.tbtnWystaw.Image = ((System.Drawing.Image)(resources.GetObject("tbtnWystaw.Image")));
		this.tbtnWystaw.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tbtnWystaw.Name = "tbtnWystaw";
		this.tbtnWystaw.Size = new System.Drawing.Size(123, 22);
		this.tbtnWystaw.Text = "Wystaw FS lub PAi";
		this.tbtnWystaw.ToolTipText = "Dla wybranych zamówień wystaw faktury lub paragony imienne";
		this.tbtnWystaw.Click += new System.EventHandler(this.MnWystawClick);
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
		// 
		// tbFilter
		// 
		this.tbFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tbFilter.Image = ((System.Drawing.Image)(resources.GetObject("tbFilter.Image")));
		this.tbFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tbFilter.Name = "tbFilter";
		this.tbFilter.Size = new System.Drawing.Size(23, 22);
		this.tbFilter.Text = "toolStripButton2";
		this.tbFilter.ToolTipText = "Włączenie filtrowania";
		this.tbFilter.Click += new System.EventHandler(this.MnFilterClick);
		// 
		// tbDeleteFilter
		// 
		this.tbDeleteFilter.Checked = true;
		this.tbDeleteFilter.CheckState = System.Windows.Forms.CheckState.Checked;
		this.tbDeleteFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.tbDeleteFilter.Image = ((System.Drawing.Image)(resources.GetObject("tbDeleteFilter.Image")));
		this.tbDeleteFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
		this.tbDeleteFilter.Name = "tbDeleteFilter";
		this.tbDeleteFilter.Size = new System.Drawing.Size(23, 22);
		this.tbDeleteFilter.Text = "toolStripButton1";
		this.tbDeleteFilter.ToolTipText = "Usunięcie filtrowania";
		this.tbDeleteFilter.Click += new System.EventHandler(this.MnDeleteFilterClick);
		// 
		// toolStripSeparator7
		// 
		this.toolStripSeparator7.Name = "toolStripSeparator7";
		this.toolStripSeparator7.Size = new System.Drawing.Size(6, 25);
		// 
		// toolStripLabel5
		// 
		this.toolStripLabel5.Name = "toolStripLabel5";
		this.toolStripLabel5.Size = new System.Drawing.Size(58, 22);
		this.toolStripLabel5.Text = "Magazyn:";
		// 
		// tcmbMagazyn
		// 
		this.tcmbMagazyn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.tcmbMagazyn.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
		this.tcmbMagazyn.Name = "tcmbMagazyn";
		this.tcmbMagazyn.Size = new System.Drawing.Size(121, 25);
		this.tcmbMagazyn.ToolTipText = "Wybierz magazyn";
		this.tcmbMagazyn.SelectedIndexChanged += new System.EventHandler(this.TcmbSelectedIndexChanged);
		// 
		// toolStripSeparator2
		// 
		this.toolStripSeparator2.Name = "toolStripSeparator2";
		this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
		// 
		// toolStripLabel3
		// 
		this.toolStripLabel3.Name = "toolStripLabel3";
		this.toolStripLabel3.Size = new System.Drawing.Size(40, 22);
		this.toolStripLabel3.Text = "Okres:";
		// 
		// tcmbOkres
		// 
		this.tcmbOkres.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.tcmbOkres.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
		this.tcmbOkres.Items.AddRange(new object[] {
            "bieżący dzień",
            "bieżący tydzień",
            "bieżący miesiąc",
            "bieżący kwartał",
            "bieżący rok",
            "ostatnie 7 dni",
            "ostatnie 30 dni",
            "dowolny miesiąc",
            "dowolny okres",
            "(nieokreślony)"});
		this.tcmbOkres.Name = "tcmbOkres";
		this.tcmbOkres.Size = new System.Drawing.Size(121, 25);
		this.tcmbOkres.ToolTipText = "Wybierz okres";
		this.tcmbOkres.SelectedIndexChanged += new System.EventHandler(this.TcmbOkresSelectedIndexChanged);
		// 
		// toolStripSeparator3
		// 
		this.toolStripSeparator3.Name = "toolStripSeparator3";
		this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
		// 
		// lOkres
		// 
		this.lOkres.Name = "lOkres";
		this.lOkres.Size = new System.Drawing.Size(0, 22);
		// 
		// lWait
		// 
		this.lWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.lWait.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.lWait.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.lWait.Location = new System.Drawing.Point(293, 147);
		this.lWait.Name = "lWait";
		this.lWait.Size = new System.Drawing.Size(166, 33);
		this.lWait.TabIndex = 0;
		this.lWait.Text = "Proszę czekać ...";
		this.lWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.lWait.Visible = false;
		// 
		// myResultGrid
		// 
		this.myResultGrid.AllowSorting = false;
		this.myResultGrid.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(248)))));
		this.myResultGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
		this.myResultGrid.BackgroundColor = System.Drawing.SystemColors.Control;
		this.myResultGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
		this.myResultGrid.CaptionVisible = false;
		this.myResultGrid.DataMember = "";
		this.myResultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.myResultGrid.FlatMode = true;
		this.myResultGrid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
		this.myResultGrid.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(234)))));
		this.myResultGrid.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(194)))));
		this.myResultGrid.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.myResultGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
		this.myResultGrid.Location = new System.Drawing.Point(0, 49);
		this.myResultGrid.Name = "myResultGrid";
		this.myResultGrid.ReadOnly = true;
		this.myResultGrid.RowHeadersVisible = false;
		this.myResultGrid.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(180)))), ((int)(((byte)(191)))));
		this.myResultGrid.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
		this.myResultGrid.Size = new System.Drawing.Size(752, 255);
		this.myResultGrid.TabIndex = 2;
		this.myResultGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
		this.myResultGrid.TabStop = false;
		this.myResultGrid.CurrentCellChanged += new System.EventHandler(this.MyResultGridCurrentCellChanged);
		this.myResultGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyResultGridMouseClick);
		this.myResultGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyResultGridKeyDown);
		// 
		// dataGridTableStyle1
		// 
		this.dataGridTableStyle1.AllowSorting = false;
		this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
		this.dataGridTableStyle1.BackColor = System.Drawing.Color.White;
		this.dataGridTableStyle1.DataGrid = this.myResultGrid;
		this.dataGridTableStyle1.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(234)))));
		this.dataGridTableStyle1.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(194)))));
		this.dataGridTableStyle1.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
		this.dataGridTableStyle1.ReadOnly = true;
		this.dataGridTableStyle1.RowHeadersVisible = false;
		this.dataGridTableStyle1.RowHeaderWidth = 0;
		this.dataGridTableStyle1.SelectionBackColor = System.Drawing.Color.MediumOrchid;
		this.dataGridTableStyle1.SelectionForeColor = System.Drawing.Color.Yellow;
		// 
		// statusStrip1
		// 
		this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lPozycjeWszystkie,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.lIloscWidoczne,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel5,
            this.lIloscZaznaczonych});
		this.statusStrip1.Location = new System.Drawing.Point(0, 304);
		this.statusStrip1.Name = "statusStrip1";
		this.statusStrip1.Size = new System.Drawing.Size(752, 22);
		this.statusStrip1.TabIndex = 4;
		this.statusStrip1.Text = "statusStrip1";
		// 
		// toolStripStatusLabel1
		// 
		this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
		this.toolStripStatusLabel1.Size = new System.Drawing.Size(74, 17);
		this.toolStripStatusLabel1.Text = "Ilość pozycji:";
		// 
		// lPozycjeWszystkie
		// 
		this.lPozycjeWszystkie.Name = "lPozycjeWszystkie";
		this.lPozycjeWszystkie.Size = new System.Drawing.Size(13, 17);
		this.lPozycjeWszystkie.Text = "0";
		// 
		// toolStripStatusLabel2
		// 
		this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
		this.toolStripStatusLabel2.Size = new System.Drawing.Size(37, 17);
		this.toolStripStatusLabel2.Text = "          ";
		// 
		// toolStripStatusLabel3
		// 
		this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
		this.toolStripStatusLabel3.Size = new System.Drawing.Size(100, 17);
		this.toolStripStatusLabel3.Text = "Ilość widocznych:";
		// 
		// lIloscWidoczne
		// 
		this.lIloscWidoczne.Name = "lIloscWidoczne";
		this.lIloscWidoczne.Size = new System.Drawing.Size(13, 17);
		this.lIloscWidoczne.Text = "0";
		// 
		// toolStripStatusLabel4
		// 
		this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
		this.toolStripStatusLabel4.Size = new System.Drawing.Size(37, 17);
		this.toolStripStatusLabel4.Text = "          ";
		// 
		// toolStripStatusLabel5
		// 
		this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
		this.toolStripStatusLabel5.Size = new System.Drawing.Size(110, 17);
		this.toolStripStatusLabel5.Text = "Ilość zaznaczonych:";
		// 
		// lIloscZaznaczonych
		// 
		this.lIloscZaznaczonych.Name = "lIloscZaznaczonych";
		this.lIloscZaznaczonych.Size = new System.Drawing.Size(13, 17);
		this.lIloscZaznaczonych.Text = "0";
		// 
		// frmZamowieniaKlienta
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(752, 326);
		this.Controls.Add(this.lWait);
		this.Controls.Add(this.myResultGrid);
		this.Controls.Add(this.statusStrip1);
		this.Controls.Add(this.myToolStrip);
		this.Controls.Add(this.myMainMenu);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MainMenuStrip = this.myMainMenu;
		this.MinimumSize = new System.Drawing.Size(500, 360);
		this.Name = "frmZamowieniaKlienta";
		this.Text = "Zamówienia od klientów";
		this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmZamowieniaKlientaClosed);
		this.Load += new System.EventHandler(this.FrmZamowieniaKlientaLoad);
		this.ResizeEnd += new System.EventHandler(this.FrmZamowieniaKlientaResizeEnd);
		this.myMainMenu.ResumeLayout(false);
		this.myMainMenu.PerformLayout();
		this.myToolStrip.ResumeLayout(false);
		this.myToolStrip.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).EndInit();
		this.statusStrip1.ResumeLayout(false);
		this.statusStrip1.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();

        }
        #endregion
    }
}
