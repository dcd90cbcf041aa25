/*
 * Lists customers, or one row per document when grouping by document is switched on, whose
 * documents match the chosen document type, warehouse, status, category and date range. The user
 * ticks rows and then emails, prints or saves to PDF the documents behind the ticked rows. The
 * load handler fills the combo boxes and mail settings from the database, reads the grouping
 * option, then calls GetData. GetData builds an in-memory table from three queries, DoFilter
 * narrows it with a RowFilter built from the combos and toggle buttons, and SortList applies the
 * chosen sort again. Handlers share m_bProcessing, which blocks re-entry while long loops pump
 * messages with DoEvents, and m_bLoadForm, which silences change handlers while the code sets
 * selections itself.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Text;
using Microsoft.Win32;
using System.Threading;
using InsERT;
using System.ComponentModel;
using System.Reflection;
using Sirius;

namespace FakturySeryjne
{
	/// <summary>
	/// Description of frmWysylkaFV.
	/// </summary>
	public partial class frmWysylkaFV : Form
	{
		/// <summary>
		/// Filter dialog kept between uses so its text boxes keep their values; DoFilter reads them
		/// only while this is non-null, and MnDeleteFilterClick closes it and sets it back to null.
		/// </summary>
		private frmFilterWysylkaFV myFilter;
		
		/// <summary>
		/// Opened in the load handler, shared by every query and by the sub-forms given it, and
		/// closed and disposed when the form closes.
		/// </summary>
		private OleDbConnection m_Connection;
		private string m_strConnectionString = string.Empty;
		/// <summary>
		/// Inclusive date range used by GetData; set by the period combo, and ignored while
		/// m_bNotSetDate is true.
		/// </summary>
		private DateTime m_dtDateFrom = DateTime.Today;
		private DateTime m_dtDateTo = DateTime.Today;
		/// <summary>
		/// Space-separated group ids returned by frmGrupy; DoFilter uses them only while the group
		/// combo holds the value -1.
		/// </summary>
		private string m_strWybraneGrupy = string.Empty;
		/// <summary>
		/// Space-separated values returned by frmCechy; DoFilter puts each into a LIKE '%…%'
		/// condition on w_IdCechy when the feature combo holds -1.
		/// </summary>
		private string m_strWybraneCechy = string.Empty;
		
		private InsERT.Subiekt m_SubiektGT;
		/// <summary>
		/// While true, the selection-change and click handlers return at once; the code sets it
		/// around selections it makes itself so that they trigger no reload.
		/// </summary>
		private bool m_bLoadForm;
		/// <summary>
		/// True only when the last period entry is chosen; GetData then adds no date condition and
		/// SetLabelValue shows an empty label.
		/// </summary>
		private bool m_bNotSetDate;
		/// <summary>
		/// Re-entry guard set for the whole of GetData and of the send, print and PDF loops,
		/// because those loops call Application.DoEvents and the user could click again meanwhile.
		/// </summary>
		private bool m_bProcessing;
		/// <summary>
		/// Period combo index restored when the user cancels a period dialog.
		/// </summary>
		private int m_iLastSelected;
		
		// parametry dla emaila
		private string m_strServer = string.Empty;
		private string m_strUser = string.Empty;
		private string m_strPassword = string.Empty;
		private string m_strMail = string.Empty;
		private string m_strMailBcc = string.Empty;
		private string m_strNadawca = string.Empty;
		/// <summary>
		/// Default SMTP port, replaced when the settings record holds a port column.
		/// </summary>
		private int m_nPort = 25;
		private bool m_bSSL;
		/// <summary>
		/// Path of an HTML message body, read from the registry at load; its contents are read only
		/// at send time and only if the file exists.
		/// </summary>
		private string _fileMessage = string.Empty;
		private bool m_bEmailNotification;
		/// <summary>
		/// Seconds to sleep before each message is sent; 0 or less means no pause.
		/// </summary>
		private int m_nMailWait;
		/// <summary>
		/// These three, and the Bcc address and sender name, come from the second settings record
		/// read at load.
		/// </summary>
		private bool _debugMode;
		private int _defaultMag;
		private int _idKategoriiFS;
		
		/// <summary>
		/// Set by ReadParameters; when true GetData emits one row per document instead of one row
		/// per customer.
		/// </summary>
		private bool _isGroupedByDoc;
		
		/// <summary>
		/// Fallback window size used when the registry holds no saved size.
		/// </summary>
		private const int m_StartWidth = 1000;
		private const int m_StartHeight = 360;
		/// <summary>
		/// Width of the tick-box column, which is not read from the registry.
		/// </summary>
		private const int m_MinColumnWidth = 20;
		
		/// <summary>
		/// inicjalizacja formy
		/// </summary>
		/// <param name="A_strConnectionString">ciag polaczenia z baza danych</param>
		/// <param name="A_SubiektGT">subiekt</param>
		public frmWysylkaFV(string A_strConnectionString, InsERT.Subiekt A_SubiektGT)
		{
			// The connection string is only stored here; the connection itself is opened in the
			// load handler.
			InitializeComponent();
			m_strConnectionString = A_strConnectionString;
			m_SubiektGT = A_SubiektGT;
		}
		
		/// <summary>
		/// akcja tworzenia struktury tabeli dla grida
		/// </summary>
		DataView GetTableStructure()
		{
			// GetData fills rows by position, so the column order here is a contract: 0
			// w_IsSelect, 1 Symbol, 2 Nazwa, 3 Adres, 4 Dokumenty, 5 IsEmail, 6 IsNIP, 7 Wyslany,
			// 8 w_Id, 9 IdGrupy, 10 IdCechy, 11 IdDok, 12 Email; w_IdKategorii is never filled and
			// stays null.
			DataView dtView = new DataView();
			DataColumn dtColumn = null;
			//
			dtView.Table = new DataTable("tabela");
			dtView.Table.Columns.Add(new DataColumn("w_IsSelect", Type.GetType("System.Int32")));
			dtColumn = new DataColumn("w_Symbol", Type.GetType("System.String"));
			dtColumn.Caption = "Symbol";
			dtView.Table.Columns.Add(dtColumn);
			dtColumn = new DataColumn("w_Nazwa", Type.GetType("System.String"));
			dtColumn.Caption = "Nazwa";
			dtView.Table.Columns.Add(dtColumn);
			dtColumn = new DataColumn("w_Adres", Type.GetType("System.String"));
			dtColumn.Caption = "Adres";
			dtView.Table.Columns.Add(dtColumn);
			dtColumn = new DataColumn("w_Dokumenty", Type.GetType("System.String"));
			dtColumn.Caption = "Dokumenty";
			dtView.Table.Columns.Add(dtColumn);
			dtColumn = new DataColumn("w_IsEmail", Type.GetType("System.Int32"));
			dtColumn.Caption = "Email";
			dtView.Table.Columns.Add(dtColumn);
			dtColumn = new DataColumn("w_IsNIP", Type.GetType("System.Int32"));
			dtColumn.Caption = "NIP";
			dtView.Table.Columns.Add(dtColumn);
			dtColumn = new DataColumn("w_Wyslany", Type.GetType("System.Int32"));
			dtColumn.Caption = "Wysłany";
			dtView.Table.Columns.Add(dtColumn);
			// Holds the customer id in per-customer rows and the document id in per-document rows.
			dtView.Table.Columns.Add(new DataColumn("w_Id", Type.GetType("System.Int32")));
			dtView.Table.Columns.Add(new DataColumn("w_IdGrupy", Type.GetType("System.Int32")));
			// Space-separated tokens of the form "<id>", one per feature the customer has, so
			// DoFilter can match an id with its brackets.
			dtView.Table.Columns.Add(new DataColumn("w_IdCechy", Type.GetType("System.String")));
			// Comma-separated document ids with no spaces; the send, print and PDF actions split
			// this on commas.
			dtView.Table.Columns.Add(new DataColumn("w_IdDok", Type.GetType("System.String")));
			dtView.Table.Columns.Add(new DataColumn("w_Email", Type.GetType("System.String")));
			dtView.Table.Columns.Add(new DataColumn("w_IdKategorii", Type.GetType("System.Int32")));
			return dtView;
		}
		
		/// <summary>
		/// akcja podczas formatowania kolumn w gridzie
		/// </summary>
		void FormatGrid(GridView gv)
		{
			// Builds a fresh table style each time it is called, because GetData replaces the
			// DataSource; column widths come from the registry under the WysylkaFV key, stored by
			// header text, with a coded default when a value is absent.
			Microsoft.Win32.RegistryKey key;
			DataGridTableStyle grdTS = new DataGridTableStyle();
			DataGridColumnStyle grdCS;
			int nWidth = 0;
			//
			gv.RegisterPrefsPath = DataInterface.AppRegistryPath + "\\WysylkaFV";
			// Creating the key when missing keeps it non-null, which the row-height read further
			// on relies on without a null check.
			key = Registry.CurrentUser.OpenSubKey(gv.RegisterPrefsPath);
			if (key == null)
			{
				key = Registry.CurrentUser.CreateSubKey(gv.RegisterPrefsPath);
			}
			//
			grdCS = new DataGridBoolColumn();
			// The first style is the tick box; its empty header makes SortList skip it when it
			// counts columns, so the sort menu items 1 to 8 map to Id through Wysłany.
			grdCS.Width = m_MinColumnWidth;
			grdCS.MappingName = "w_IsSelect";
			grdCS.HeaderText = string.Empty;
			grdCS.ReadOnly = false;
			((DataGridBoolColumn)grdCS).AllowNull = false;
			((DataGridBoolColumn)grdCS).TrueValue = 1;
			((DataGridBoolColumn)grdCS).FalseValue = 0;
			grdTS.GridColumnStyles.Add(grdCS);
			//
			grdCS = new TextColumn(gv, gv.Font);
			((TextColumn)grdCS).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Id"); ;
			grdCS.MappingName = "w_Id";
			grdCS.HeaderText = "Id";
			grdCS.ReadOnly = false;
			nWidth = 50;
			if (key != null)
			{
				// Int32.TryParse sets nWidth to 0 on failure, so a non-numeric stored value such
				// as "abc" gives a zero-width column rather than the default.
				Int32.TryParse(key.GetValue(grdCS.HeaderText, nWidth).ToString(), out nWidth);
			}
			grdCS.Width = nWidth;
			grdTS.GridColumnStyles.Add(grdCS);
			//
			grdCS = new TextColumn(gv, gv.Font);
			((TextColumn)grdCS).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Symbol");
			grdCS.MappingName = "w_Symbol";
			grdCS.HeaderText = "Symbol";
			grdCS.ReadOnly = false;
			nWidth = 140;
			if (key != null)
			{
				Int32.TryParse(key.GetValue(grdCS.HeaderText, nWidth).ToString(), out nWidth);
			}
			grdCS.Width = nWidth;
			grdTS.GridColumnStyles.Add(grdCS);
			//
			grdCS = new TextColumn(gv, gv.Font);
			((TextColumn)grdCS).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Nazwa");
			grdCS.MappingName = "w_Nazwa";
			grdCS.HeaderText = "Nazwa";
			grdCS.ReadOnly = false;
			nWidth = 160;
			if (key != null)
			{
				Int32.TryParse(key.GetValue(grdCS.HeaderText, nWidth).ToString(), out nWidth);
			}
			grdCS.Width = nWidth;
			grdTS.GridColumnStyles.Add(grdCS);
			//
			grdCS = new TextColumn(gv, gv.Font);
			((TextColumn)grdCS).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Adres");
			grdCS.MappingName = "w_Adres";
			grdCS.HeaderText = "Adres";
			grdCS.ReadOnly = false;
			nWidth = 150;
			if (key != null)
			{
				Int32.TryParse(key.GetValue(grdCS.HeaderText, nWidth).ToString(), out nWidth);
			}
			grdCS.Width = nWidth;
			grdTS.GridColumnStyles.Add(grdCS);
			//
			grdCS = new TextColumn(gv, gv.Font);
			((TextColumn)grdCS).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Dokumenty"); ;
			grdCS.MappingName = "w_Dokumenty";
			grdCS.HeaderText = "Dokumenty";
			grdCS.ReadOnly = false;
			nWidth = 200;
			if (key != null)
			{
				Int32.TryParse(key.GetValue(grdCS.HeaderText, nWidth).ToString(), out nWidth);
			}
			grdCS.Width = nWidth;
			grdTS.GridColumnStyles.Add(grdCS);
			//
			grdCS = new ImageColumn(gv, myImageList);
			((ImageColumn)grdCS).ListNumber = gv.dataView.Table.Columns.IndexOf("w_IsEmail");
			// w_IsEmail holds 0 or 1 as set by GetData; ImageColumn draws it using myImageList.
			grdCS.MappingName = "w_IsEmail";
			grdCS.HeaderText = "Email";
			nWidth = 50;
			if (key != null)
			{
				Int32.TryParse(key.GetValue(grdCS.HeaderText, nWidth).ToString(), out nWidth);
			}
			grdCS.Width = nWidth;
			((ImageColumn)grdCS).ImageAlignment = StringAlignment.Center;
			grdTS.GridColumnStyles.Add(grdCS);
			//
			grdCS = new ImageColumn(gv, myImageList);
			((ImageColumn)grdCS).ListNumber = gv.dataView.Table.Columns.IndexOf("w_IsNIP");
			grdCS.MappingName = "w_IsNIP";
			grdCS.HeaderText = "NIP";
			nWidth = 50;
			if (key != null)
			{
				Int32.TryParse(key.GetValue(grdCS.HeaderText, nWidth).ToString(), out nWidth);
			}
			grdCS.Width = nWidth;
			((ImageColumn)grdCS).ImageAlignment = StringAlignment.Center;
			grdTS.GridColumnStyles.Add(grdCS);
			//
			grdCS = new ImageColumn(gv, myImageList2);
			((ImageColumn)grdCS).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Wyslany");
			// The sent flag uses the second image list, whose keys are empty.ico and OK.ico.
			grdCS.MappingName = "w_Wyslany";
			grdCS.HeaderText = "Wysłany";
			nWidth = 70;
			if (key != null)
			{
				Int32.TryParse(key.GetValue(grdCS.HeaderText, nWidth).ToString(), out nWidth);
			}
  			grdCS.Width = nWidth;
  			((ImageColumn)grdCS).ImageAlignment = StringAlignment.Center;
			grdTS.GridColumnStyles.Add(grdCS);
			//
			nWidth = (int)(Font.GetHeight() * 1.25) * gv.RowLines;
			// The default row height is the font height times 1.25, truncated, times RowLines; for
			// example a height of 13 gives 16.25, truncated to 16, so one line gives 16. A value
			// saved by WriteToRegistry overrides it.
			Int32.TryParse(key.GetValue("RowHeight", nWidth).ToString(), out nWidth);
			key.Close();
			gv.RowHeight = nWidth;
			//
			gv.TableStyles.Clear();
			grdTS.AllowSorting = false;
			grdTS.AlternatingBackColor = Color.FromArgb(240, 240, 240);
			grdTS.BackColor = Color.White;
			grdTS.ColumnHeadersVisible = true;
			grdTS.DataGrid = gv;
			grdTS.ForeColor = gv.ForeColor;
			grdTS.GridLineColor = Color.FromArgb(231, 231, 234);
			grdTS.HeaderBackColor = Color.Gray;
			grdTS.HeaderForeColor = Color.FromArgb(255, 255, 255);
			// The mapping name must equal the table name set in GetTableStructure ("tabela"), or
			// the grid would not use this style.
			grdTS.MappingName = gv.dataView.Table.TableName;
			grdTS.RowHeadersVisible = false;
			grdTS.RowHeaderWidth = 0;
			grdTS.SelectionBackColor = Color.FromArgb(12, 7, 169); // DarkBlue
			grdTS.SelectionForeColor = Color.FromArgb(255, 255, 255); // white
			gv.TableStyles.Add(grdTS);
		}
		
		/// <summary>
		/// akcja filtrowania danych w gridzie
		/// </summary>
		void DoFilter()
		{
			string strFilter;
			int nIdGrupy = 0;
			
			// The starting condition holds for every row that has a w_Id other than -1, so each
			// later clause can simply be appended with " AND".
			strFilter = "(w_Id <> -1)";
			if (myFilter != null)
			{
				if (myFilter.txtSymbol.Text.Trim().Length > 0)
				{
					// The text is trimmed, quotes are doubled for the RowFilter expression syntax,
					// and the value is matched anywhere in the field.
					strFilter += " AND (w_Symbol LIKE '%" + myFilter.txtSymbol.Text.Trim().Replace("'", "''") + "%')";
				}
				if (myFilter.txtNazwa.Text.Trim().Length > 0)
				{
					strFilter += " AND (w_Nazwa LIKE '%" + myFilter.txtNazwa.Text.Trim().Replace("'", "''") + "%')";
				}
				if (myFilter.txtAdres.Text.Trim().Length > 0)
				{
					strFilter += " AND (w_Adres LIKE '%" + myFilter.txtAdres.Text.Trim().Replace("'", "''") + "%')";
				}
			}
			nIdGrupy = 0;
			if (tcmbGrupa.Items.Count > 0)
			{
				// Combo values: 0 means all groups and adds no condition; -1 means the set chosen
				// in frmGrupy; a positive value is one group id.
				Int32.TryParse(((ComboItem)tcmbGrupa.Items[tcmbGrupa.SelectedIndex]).Value.ToString(), out nIdGrupy);
			}
			if (nIdGrupy > 0)
			{
				strFilter += " AND (w_IdGrupy = " + nIdGrupy.ToString() + ")";
			}
			else if (nIdGrupy == -1)
			{
				if (m_strWybraneGrupy.Length == 0)
				{
					// With nothing chosen, the filter keeps only rows whose group is -1.
					strFilter += " AND (w_IdGrupy = -1)";
				}
				else
				{
					string[] strWybrane = m_strWybraneGrupy.Split(' ');
					if (strWybrane.Length > 0)
					{
						// For example "3 7" yields ((w_IdGrupy = -1) OR (w_IdGrupy = 3) OR
						// (w_IdGrupy = 7)).
						strFilter += " AND ((w_IdGrupy = -1)";
						for (int i = 0; i < strWybrane.Length; i++)
						{
							strFilter += " OR (w_IdGrupy = " + strWybrane[i].ToString().Trim() + ")";
						}
						strFilter += ")";
					}
				}
			}
			// The same variable is reused for the feature id.
			nIdGrupy = 0;
			if (tcmbCecha.Items.Count > 0)
			{
				Int32.TryParse(((ComboItem)tcmbCecha.Items[tcmbCecha.SelectedIndex]).Value.ToString(), out nIdGrupy);
			}
			if (nIdGrupy > 0)
			{
				// The brackets stop id 4 from matching "<14>": with w_IdCechy "<4> <12>" the
				// pattern '%<4>%' matches, and '%<2>%' does not.
				strFilter += " AND (w_IdCechy LIKE '%<" + nIdGrupy.ToString() + ">%')";
			}
			else if (nIdGrupy == -1)
			{
				if (m_strWybraneCechy.Length == 0)
				{
					// With no wildcard the pattern only matches the literal text "<>".
					strFilter += " AND (w_IdCechy LIKE '<>')";
				}
				else
				{
					string[] strWybrane = m_strWybraneCechy.Split(' ');
					if (strWybrane.Length > 0)
					{
						strFilter += " AND ((w_IdCechy LIKE '<>')";
						for (int i = 0; i < strWybrane.Length; i++)
						{
							strFilter += " OR (w_IdCechy LIKE '%" + strWybrane[i].ToString().Trim() + "%')";
						}
						strFilter += ")";
					}
				}
			}
			// The two email toggles are made mutually exclusive by their click handlers; if both
			// were checked, Email would win here.
			if (tbtnEmail.Checked)
			{
				strFilter += " AND (w_IsEmail = 1)";
			}
			else if (tbtnNoEmail.Checked)
			{
				strFilter += " AND (w_IsEmail = 0)";
			}
			
			if (tbtnNIP.Checked)
			{
				strFilter += " AND (w_IsNIP = 1)";
			}
			
			if (tbtnNotSended.Checked)
			{
				strFilter += " AND (w_Wyslany = 0)";
			}
			
			// Applying the filter changes which rows the send, print, PDF and tick-all actions
			// see, since those all walk the view rather than the table.
			myResultGrid.dataView.RowFilter = strFilter;
			lIloscWidoczne.Text = myResultGrid.dataView.Count.ToString();
		}
		
		/// <summary>
		/// akcja pobierania danych z bazy
		/// </summary>
		void GetData()
		{
			DataView dtView;
			DataView dtkh;
			DataView dtCechaKh;
			DataView dtGrid;
			Cursor oldCursor = this.Cursor;
			string strFilter;
			//
			if (m_bProcessing)
			{
				// A second call while one is running is ignored.
				return;
			}
			m_bProcessing = true;
			this.Cursor = Cursors.WaitCursor; // Wait;
			myProgressBar.Visible = false;
			lWait.Visible = true;
			// The repaint shows the wait label before the blocking queries start.
			this.Refresh();
			//
			strFilter = "SELECT dok_Id, dok_NrPelny, dok_PlatnikId, dok_WartBrutto, (CASE WHEN CHARINDEX('[S]', dok_NrPelnyOryg) = 0 THEN 0 ELSE 1 END) AS w_Sended FROM dok__Dokument";
			// The document type depends on which of the FS, KFS or PAi toggles is checked;
			// w_Sended is 1 when dok_NrPelnyOryg contains "[S]", the marker that MnWyslijClick
			// writes after a successful send.
			if (tbtnFS.Checked)
			{
				strFilter += " WHERE (dok_Typ = 2)";
			}
			else if (tbtnKFS.Checked)
			{
				strFilter += " WHERE (dok_Typ = 6)";
			}
			else if (tbtnPAi.Checked)
			{
				strFilter += " WHERE (dok_Typ = 21 AND dok_Podtyp = 2)";
			}
			else
			{
				// With no toggle checked the query asks for type 0.
				strFilter += " WHERE (dok_Typ = 0)";
			}
			// Warehouse value 0 ("wszystkie") adds no condition.
			if ((int)((ComboItem)tcmbMagazyn.SelectedItem).Value > 0)
			{
				strFilter += string.Format(" AND dok_MagId = {0}", (int)((ComboItem)tcmbMagazyn.SelectedItem).Value);
			}
			// Status -1 means all statuses; 0 and 1 are filtered on.
			if ((int)((ComboItem)tcmbStatus.SelectedItem).Value >= 0)
			{
				strFilter += string.Format(" AND dok_Status = {0}", (int)((ComboItem)tcmbStatus.SelectedItem).Value);
			}
			if (!m_bNotSetDate)
			{
				// Both bounds are inclusive and are sent as dd-MM-yyyy text literals.
				strFilter += " AND (dok_DataWyst >= '" + m_dtDateFrom.ToString("dd-MM-yyyy") + "')";
				strFilter += " AND (dok_DataWyst <= '" + m_dtDateTo.ToString("dd-MM-yyyy") + "')";
			}
			// The blank category entry has value 0 and adds no condition.
			if ((int)((ComboItem)tcmbKategoria.SelectedItem).Value > 0)
			{
				strFilter += string.Format(" AND dok_KatId = {0}", (int)((ComboItem)tcmbKategoria.SelectedItem).Value);
			}
			dtView = DataInterface.GetDataView(m_Connection, strFilter);
			Application.DoEvents();
			//
			strFilter = "SELECT (0) AS w_IsSelect, kh_Id, kh_Symbol, kh_IdGrupa, adr_Nazwa, adr_Adres, kh_EMail, adr_NIP FROM kh__Kontrahent INNER JOIN adr__Ewid ON kh__Kontrahent.kh_Id=adr__Ewid.adr_IdObiektu";
			// Only address records of type 1 for customers that are not blocked are used;
			// customers without matching documents are dropped later.
			strFilter += " WHERE (adr_TypAdresu = 1) AND (kh_Zablokowany = 0)";
			dtkh = DataInterface.GetDataView(m_Connection, strFilter);
			Application.DoEvents();
			//
			strFilter = "SELECT ck_IdKhnt, ck_IdCecha FROM kh_CechaKh";
			// All feature links are read once and then narrowed per customer in memory with
			// RowFilter.
			dtCechaKh = DataInterface.GetDataView(m_Connection, strFilter);
			Application.DoEvents();
			//
			dtGrid = GetTableStructure();
			dtGrid.Table.Clear();
			// BeginLoadData suspends notifications and index upkeep while rows are added in bulk;
			// EndLoadData restores them.
			dtGrid.Table.BeginLoadData();
			//
			myProgressBar.Minimum = 0;
			// Progress counts customers, not documents.
			myProgressBar.Maximum = dtkh.Count;
			myProgressBar.Value = myProgressBar.Minimum;
			myProgressBar.Visible = true;
			for (int i = 0; i < dtkh.Count; i++)
			{
				string strDocName;
				string strIdDoc = string.Empty;
				//
				Application.DoEvents();
				myProgressBar.Value = i + 1;
				// The document view is filtered again for each customer, so each pass sees only
				// that payer's documents.
				dtView.RowFilter = "dok_PlatnikId = " + dtkh[i]["kh_Id"].ToString();
				// A customer with no matching documents produces no row.
				if (dtView.Count > 0)
				{
					// Per-document mode: each document gets its own row, with w_Id and w_IdDok
					// both set to the document id.
					if (_isGroupedByDoc)
					{
						for (int j = 0; j < dtView.Count; j++)
						{
							object[] row = new object[dtGrid.Table.Columns.Count];
							row[0] = dtkh[i]["w_IsSelect"];
							row[1] = dtkh[i]["kh_Symbol"];
							row[2] = dtkh[i]["adr_Nazwa"];
							row[3] = dtkh[i]["adr_Adres"];
							double dblWartBrutto;
							double.TryParse(dtView[j]["dok_WartBrutto"].ToString(), out dblWartBrutto);
							// The amount uses the current culture's separators; 1234.5 becomes
							// 1,234.50 in an English culture, with the document number in front
							// and the amount in brackets.
							row[4] = dtView[j]["dok_NrPelny"].ToString() + " [" + dblWartBrutto.ToString("#,##0.00") + "]";
							// Flags are 1 when the field has any non-blank text and 0 when it is
							// empty or whitespace.
							row[5] = (dtkh[i]["kh_EMail"].ToString().Trim().Length == 0) ? 0 : 1;
							row[6] = (dtkh[i]["adr_NIP"].ToString().Trim().Length == 0) ? 0 : 1;
							row[7] = dtView[j]["w_Sended"].ToString() == "1" ? 1 : 0;
							row[8] = dtView[j]["dok_Id"];
							row[9] = dtkh[i]["kh_IdGrupa"];
							// Builds the "<id>" token string; feature ids 4 and 12 give "<4>
							// <12>".
							dtCechaKh.RowFilter = "ck_IdKhnt = " + dtkh[i]["kh_Id"].ToString();
							strDocName = string.Empty;
							for (int k = 0; k < dtCechaKh.Count; k++)
							{
								if (strDocName.Length > 0)
								{
									strDocName += " ";
								}
								strDocName += "<" + dtCechaKh[k]["ck_IdCecha"].ToString() + ">";
							}
							row[10] = strDocName;
							row[11] = dtView[j]["dok_Id"].ToString();
							row[12] = dtkh[i]["kh_EMail"];
							dtGrid.Table.Rows.Add(row);
						}
					}
					else
					{
					// Per-customer mode: one row holds all of the customer's documents.
					object[] row = new object[dtGrid.Table.Columns.Count];
					row[0] = dtkh[i]["w_IsSelect"];
					row[1] = dtkh[i]["kh_Symbol"];
					row[2] = dtkh[i]["adr_Nazwa"];
					row[3] = dtkh[i]["adr_Adres"];
					strDocName = string.Empty;

					// Stays null until the first document; each later document updates it only
					// while it is still true, so once any document is unsent it stays false. For
					// example sent, unsent, sent gives true, false, false, and the row shows 0.
					bool? bSended = null;

					foreach (DataRowView dataRow in dtView)
					{
						double dblWartBrutto;
						double.TryParse(dataRow["dok_WartBrutto"].ToString(), out dblWartBrutto);
						if (strDocName.Length > 0)
						{
							strDocName += ", ";
						}
						// Display text is joined with ", ", but the ids are joined with a bare
						// comma so Split(',') returns clean ids.
						strDocName += dataRow["dok_NrPelny"].ToString() + " [" + dblWartBrutto.ToString("#,##0.00") + "]";
						if (strIdDoc.Length > 0)
						{
							strIdDoc += ",";
						}
						strIdDoc += dataRow["dok_Id"].ToString();

						if (!bSended.HasValue || bSended.Value)
							bSended = dataRow["w_Sended"].ToString() == "1";
					}

					row[4] = strDocName;
					row[5] = dtkh[i]["kh_EMail"].ToString().Trim().Length == 0 ? 0 : 1;
					row[6] = dtkh[i]["adr_NIP"].ToString().Trim().Length == 0 ? 0 : 1;
					row[7] = bSended.HasValue && bSended.Value ? 1 : 0;
					// In this mode w_Id is the customer id.
					row[8] = dtkh[i]["kh_Id"];
					row[9] = dtkh[i]["kh_IdGrupa"];
					dtCechaKh.RowFilter = "ck_IdKhnt = " + dtkh[i]["kh_Id"].ToString();
					strDocName = string.Empty;
					for (int j = 0; j < dtCechaKh.Count; j++)
					{
						if (strDocName.Length > 0)
						{
							strDocName += " ";
						}
						strDocName += "<" + dtCechaKh[j]["ck_IdCecha"].ToString() + ">";
					}
					row[10] = strDocName;
					row[11] = strIdDoc;
					row[12] = dtkh[i]["kh_EMail"];
					dtGrid.Table.Rows.Add(row);
					}
				}
			}
			dtGrid.Table.EndLoadData();
			// Every new row starts unticked (w_IsSelect comes from the constant 0 in the query),
			// so the ticked count is reset.
			lPozycjeWszystkie.Text = dtGrid.Count.ToString();
			lIloscZaznaczonych.Text = "0";
			Application.DoEvents();
			//
			myResultGrid.DataSource = dtGrid;
			// The style is rebuilt because the DataSource was replaced.
			FormatGrid(myResultGrid);
			myResultGrid.SortAscent = true;
			// GetData always leaves the grid sorted ascending on the first sortable column;
			// callers that kept another sort call SortList afterwards.
			myResultGrid.SortedColumn = 1;
			myResultGrid.MakeSort();
			ActiveControl = myResultGrid;
			myResultGrid.Focus();
			Application.DoEvents();
			//
			this.Cursor = oldCursor;
			lWait.Visible = false;
			myProgressBar.Visible = false;
			// Cleared before the final repaint so the user can act again.
			m_bProcessing = false;
			this.Refresh();
			myResultGrid.Focus();
		}
		
		/// <summary>
		/// akcja wysyłki dokumentów
		/// </summary>
		void MnWyslijClick(object sender, EventArgs e)
		{
			string[] strIdDoc = null;
			EmailTools emailTools = new EmailTools(m_strServer, m_nPort, m_strUser, m_strPassword, m_strMail, m_bSSL, m_bEmailNotification,
			                                       m_strMailBcc, m_strNadawca, _debugMode);
			Cursor oldCursor = this.Cursor;
			int i = 0;
			bool bIsSelected = false;
			int nIlosc = 0;
			int nErrors = 0;
			
			if (m_bProcessing)
			{
				return;
			}
			
			// Only rows in the filtered view are checked; if none is ticked, nothing happens and
			// no summary is shown.
			for (i = 0; i < myResultGrid.dataView.Count; i++)
			{
				if (myResultGrid.dataView[i]["w_IsSelect"].ToString() == "1")
				{
					bIsSelected = true;
					break;
				}
			}
			if (!bIsSelected)
			{
				return;
			}
			this.Cursor = Cursors.WaitCursor; // Wait;
			m_bProcessing = true;
			lWait.Visible = true;
			this.Refresh();
			//
			myProgressBar.Minimum = 0;
			myProgressBar.Maximum = myResultGrid.dataView.Count;
			myProgressBar.Value = myProgressBar.Minimum;
			myProgressBar.Visible = true;
			//
			int idTypeReport = tbtnFS.Checked ? 101 : tbtnKFS.Checked ? 107 : tbtnPAi.Checked ? 104 : 0;
			// The returned flag says whether the template has to be switched back with false once
			// the loop ends; the numeric type follows the checked toggle.
			bool hasSendTemplate = DataInterface.SetPrintTemplate(m_Connection, idTypeReport, true);
			string messageHTML = string.Empty;
			// Without a readable message file, an empty body string is passed to SendMail.
			if (!string.IsNullOrEmpty(_fileMessage) && File.Exists(_fileMessage))
			{
				messageHTML = File.ReadAllText(_fileMessage);
			}
			for (i = 0; i < myResultGrid.dataView.Count; i++)
			{
				bIsSelected = false;
				myProgressBar.Value = i + 1;
				if (myResultGrid.dataView[i]["w_IsSelect"].ToString() != "1")
				{
					continue;
				}
				// Rows with no email address are skipped and count neither as sent nor as an
				// error.
				if (myResultGrid.dataView[i]["w_Email"].ToString().Length == 0)
				{
					continue;
				}
				strIdDoc = myResultGrid.dataView[i]["w_IdDok"].ToString().Split(',');
				if (strIdDoc.Length != 0)
				{
					if (m_nMailWait > 0)
					{
						// Blocks the UI thread for the configured number of seconds before each
						// send.
						Thread.Sleep(1000 * m_nMailWait);
					}
					try
					{
						// The count is incremented once per successful SendMail call, that is once
						// per grid row, even when the row carries several documents.
						if (emailTools.SendMail(myResultGrid.dataView[i]["w_Email"].ToString(), strIdDoc, m_SubiektGT, messageHTML))
						{
							nIlosc += 1;
							using (OleDbCommand oleCom = new OleDbCommand(string.Empty, m_Connection))
							{
								// Writes the "[S]" marker for every document id in the row, which
								// GetData's CHARINDEX test later reads as sent; the ids come from
								// the integer id columns of the grid table.
								oleCom.CommandText = string.Format("UPDATE dok__Dokument SET dok_NrPelnyOryg = '[S]' WHERE dok_Id IN({0})", string.Join(",", strIdDoc));
								oleCom.ExecuteNonQuery();
							}
						}
					}
					catch (Exception)
					{
						// An exception from sending or from the update is counted and the loop
						// goes on; a false return from SendMail is counted nowhere.
						nErrors += 1;
					}
					this.Refresh();
					Application.DoEvents();
				}
			}
			if (hasSendTemplate)
			{
				// Restores the template only if the earlier call asked for it.
				hasSendTemplate = DataInterface.SetPrintTemplate(m_Connection, idTypeReport, false);
			}
			m_bProcessing = false;
			lWait.Visible = false;
			myProgressBar.Visible = false;
			this.Cursor = oldCursor;
			this.Refresh();
			// Reports the successful sends and, on a second line, the error count when it is
			// non-zero.
			string strText = string.Format("Wysłano {0} dokumentów.", nIlosc);
			if (nErrors > 0)
			{
				strText += string.Format("{0}Przy wysyłce {1} dokumentów wystąpił błąd.", Environment.NewLine, nErrors);
			}
			MessageBox.Show(this, strText, "Podsumowanie", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
		
		/// <summary>
		/// akcja drukowania dokumentu
		/// </summary>
		void MnPrintClick(object sender, EventArgs e)
		{
			SuDokument dok = null;
			Cursor oldCursor = this.Cursor;
			string[] strIdDoc = null;
			int i = 0;
			int j = 0;
			bool bIsSelected = false;
			int nErrors = 0;
			
			if (m_bProcessing)
			{
				return;
			}
			
			for (i = 0; i < myResultGrid.dataView.Count; i++)
			{
				if (myResultGrid.dataView[i]["w_IsSelect"].ToString() == "1")
				{
					bIsSelected = true;
					break;
				}
			}
			if (!bIsSelected)
			{
				return;
			}
			// The same type mapping as sending; it is passed to the template picker.
			int idRodzWydruku = tbtnFS.Checked ? 101 : tbtnKFS.Checked ? 107 : tbtnPAi.Checked ? 104 : 0;
			// -1 stays only if the picker is not confirmed, and then nothing is printed; 0 means
			// printing without a chosen template, a positive value uses that template's settings.
			int nIdWzorca = -1;
			using (frmWyborWzorca frmWzorzec = new frmWyborWzorca(m_Connection, idRodzWydruku))
			{
				if (frmWzorzec.ShowDialog(this) == DialogResult.OK)
				{
					nIdWzorca = frmWzorzec.IdWzorcaWydruku;
				}
			}
			if (nIdWzorca < 0)
			{
				return;
			}
			this.Cursor = Cursors.WaitCursor; // Wait;
			m_bProcessing = true;
			lWait.Visible = true;
			this.Refresh();
			//
			myProgressBar.Minimum = 0;
			myProgressBar.Maximum = myResultGrid.dataView.Count;
			myProgressBar.Value = myProgressBar.Minimum;
			myProgressBar.Visible = true;
			bool hasSendTemplate = DataInterface.SetPrintTemplate(m_Connection, idRodzWydruku, true);
			for (i = 0; i < myResultGrid.dataView.Count; i++)
			{
				bIsSelected = false;
				myProgressBar.Value = i + 1;
				if (myResultGrid.dataView[i]["w_IsSelect"].ToString() != "1")
				{
					continue;
				}
				strIdDoc = myResultGrid.dataView[i]["w_IdDok"].ToString().Split(',');
				for (j = 0; j < strIdDoc.Length; j++)
				{
					int nIdDok = 0;
					// An id that does not parse gives 0 and is skipped, which covers an empty
					// w_IdDok.
					Int32.TryParse(strIdDoc[j], out nIdDok);
					if (nIdDok != 0)
					{
						try
						{
							dok = (InsERT.SuDokument)m_SubiektGT.Dokumenty.Wczytaj(nIdDok);
							if (dok != null)
							{
								if (nIdWzorca > 0)
								{
									UstawieniaWydruku KJPrintOptions = dok.PodajUstawieniaDrukowania(nIdWzorca);
									// The print settings for the chosen template are fetched from
									// the document and then used for the print.
									dok.DrukujWgUstawien(KJPrintOptions);
								}
								else
								{
									dok.Drukuj(false);
								}
								// Setting dok to null after closing it keeps the finally block
								// from closing it a second time.
								dok.Zamknij();
								dok = null;
							}
						}
						catch (Exception)
						{
							// Errors are counted per document, and printing goes on with the next
							// id.
							nErrors += 1;
						}
						finally
						{
							// Reached with a non-null document only when an exception came after
							// the document was obtained.
							if (dok != null) {
								dok.Zamknij();							
							}
							dok = null;
						}
					}
				}
				this.Refresh();
				Application.DoEvents();
			}
			if (hasSendTemplate)
			{
				hasSendTemplate = DataInterface.SetPrintTemplate(m_Connection, idRodzWydruku, false);
			}
			m_bProcessing = false;
			lWait.Visible = false;
			myProgressBar.Visible = false;
			this.Cursor = oldCursor;
			this.Refresh();
			// A summary is shown only when something failed.
			if (nErrors > 0)
			{
				MessageBox.Show(this, string.Format("Przy wydruku {0} dokumentów wystąpił błąd.", nErrors), "Podsumowanie", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		
		/// <summary>
		/// akcja drukowania faktur w postaci pliku PDF
		/// </summary>
		void MnPDFClick(object sender, EventArgs e)
		{
			SuDokument dok = null;
			Cursor oldCursor = this.Cursor;
			string[] strIdDoc = null;
			int i = 0;
			int j = 0;
			bool bIsSelected = false;
			string strFolder = string.Empty;
			
			if (m_bProcessing)
			{
				return;
			}

			for (i = 0; i < myResultGrid.dataView.Count; i++)
			{
				if (myResultGrid.dataView[i]["w_IsSelect"].ToString() == "1")
				{
					bIsSelected = true;
					break;
				}
			}
			if (!bIsSelected)
			{
				return;
			}
			strFolder = string.Empty;
			// Cancelling the folder dialog, or choosing a folder that does not exist, ends the
			// action before any state is changed.
			if (myFolderBrowser.ShowDialog(this) != DialogResult.OK)
			{
				return;
			}
			strFolder = myFolderBrowser.SelectedPath;
			if (string.IsNullOrEmpty(strFolder) || !Directory.Exists(strFolder))
			{
				return;
			}
			this.Cursor = Cursors.WaitCursor; 
			m_bProcessing = true;
			lWait.Visible = true;
			this.Refresh();
			//
			myProgressBar.Minimum = 0;
			myProgressBar.Maximum = myResultGrid.dataView.Count;
			myProgressBar.Value = myProgressBar.Minimum;
			myProgressBar.Visible = true;
			int idRodzWydruku = tbtnFS.Checked ? 101 : tbtnKFS.Checked ? 107 : tbtnPAi.Checked ? 104 : 0;
			bool hasSendTemplate = DataInterface.SetPrintTemplate(m_Connection, idRodzWydruku, true);
			// There is no catch here: an exception stops the loop and propagates, after the
			// finally block has closed the open document, restored the template and cleared the
			// busy state.
			try
			{
				for (i = 0; i < myResultGrid.dataView.Count; i++)
				{
					bIsSelected = false;
					myProgressBar.Value = i + 1;
					if (myResultGrid.dataView[i]["w_IsSelect"].ToString() != "1")
					{
						continue;
					}
					strIdDoc = myResultGrid.dataView[i]["w_IdDok"].ToString().Split(',');
					for (j = 0; j < strIdDoc.Length; j++)
					{
						int nIdDok = 0;
						Int32.TryParse(strIdDoc[j], out nIdDok);
						if (nIdDok != 0)
						{
								dok = (InsERT.SuDokument)m_SubiektGT.Dokumenty.Wczytaj(nIdDok);
								if (dok != null)
								{
									// The file name is the full document number with spaces,
									// backslashes and slashes replaced by underscores; "FS 12/A"
									// becomes FS_12_A.pdf.
									string strFile = Path.Combine(strFolder, dok.NumerPelny.ToString().Trim().Replace(" ", "_").Replace("\\", "_").Replace("/", "_") + ".pdf");
									if (File.Exists(strFile))
									{
										// An existing file of that name is deleted first, so each
										// export overwrites earlier output.
										File.Delete(strFile);
									}
									if (!File.Exists(strFile))
									{
										dok.DrukujDoPliku(strFile, TypPlikuEnum.gtaTypPlikuPDF);
									}
									dok.Zamknij();
									dok = null;
								}
						}
					}
					this.Refresh();
					Application.DoEvents();
				}
			}
			finally
			{
				if (dok != null)
				{
					dok.Zamknij();
				}
				if (hasSendTemplate)
				{
					hasSendTemplate = DataInterface.SetPrintTemplate(m_Connection, idRodzWydruku, false);
				}
				m_bProcessing = false;
				lWait.Visible = false;
				myProgressBar.Visible = false;
				this.Cursor = oldCursor;
			}
			this.Refresh();
		}
		
		/// <summary>
		/// akcja wyłączenia filtrowania
		/// </summary>
		void MnDeleteFilterClick(object sender, EventArgs e)
		{
			// Nothing to do when the filter is already off.
			if (mnDeleteFilter.Checked)
			{
				return;
			}
			mnFilter.Checked = false;
			mnDeleteFilter.Checked = true;
			tbFilter.Checked = false;
			tbDeleteFilter.Checked = true;
			if (myFilter != null)
			{
				// Closing and dropping the dialog discards the entered text, so DoFilter sees no
				// text conditions.
				myFilter.Close();
				myFilter = null;
			}
			
			DoFilter();
			// Every filter change unticks all rows, so no hidden row stays ticked.
			MnOdznaczWszystkieClick(null, null);
		}
		
		/// <summary>
		/// akcja włączenia filtrowania
		/// </summary>
		void MnFilterClick(object sender, EventArgs e)
		{
			mnFilter.Checked = true;
			mnDeleteFilter.Checked = false;
			tbFilter.Checked = true;
			tbDeleteFilter.Checked = false;
			// The dialog is reused, so criteria entered earlier are shown again.
			if (myFilter == null)
			{
				myFilter = new frmFilterWysylkaFV();
			}
			myFilter.ShowDialog(this);
			// Because the delete-filter item was just unchecked, the cancel path below really
			// clears the filter rather than returning early.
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
		
		/// <summary>
		/// akcja zaznaczenia wszystkich pozycji
		/// </summary>
		void MnZaznaczWszystkieClick(object sender, EventArgs e)
		{
			int i = 0;
			
			// Unticks every table row first so that rows hidden by the filter end up unticked,
			// then ticks only the visible ones; the count shown equals the visible count.
			for (i = 0; i < myResultGrid.dataView.Table.Rows.Count; i++)
			{
				myResultGrid.dataView.Table.Rows[i]["w_IsSelect"] = 0;
			}
			for (i = 0; i < myResultGrid.dataView.Count; i++)
			{
				myResultGrid.dataView[i]["w_IsSelect"] = 1;
			}
			myResultGrid.Invalidate();
			lIloscZaznaczonych.Text = myResultGrid.dataView.Count.ToString();
		}
		
		/// <summary>
		/// akcja odznaczenia wszystkich pozycji
		/// </summary>
		void MnOdznaczWszystkieClick(object sender, EventArgs e)
		{
			int i = 0;
			
			// Walks the table rather than the view, so rows hidden by the filter are unticked too.
			for (i = 0; i < myResultGrid.dataView.Table.Rows.Count; i++)
			{
				myResultGrid.dataView.Table.Rows[i]["w_IsSelect"] = 0;
			}
			myResultGrid.Invalidate();
			lIloscZaznaczonych.Text = "0";
		}
		
		/// <summary>
		/// akcja zamykania kreatora
		/// </summary>
		void MnZakonczClick(object sender, EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// akcja pobierania pozycji
		/// </summary>
		void MnOdswiezClick(object sender, EventArgs e)
		{
			// Read before GetData, which resets the sort to the first column; the menu item at
			// that position restores the user's sort afterwards.
			int nIdx = myResultGrid.SortedColumn - 1;
			
			if (m_bProcessing)
			{
				return;
			}
			GetData();
			DoFilter();
			// Menu items 0 to 7 correspond to sort columns 1 to 8.
			SortList(mnUporzadkuj.DropDownItems[nIdx], null);
		}
		
		/// <summary>
		/// akcja wyboru grupy kontrahenta
		/// </summary>
		void TcmbGrupaSelectedIndexChanged(object sender, EventArgs e)
		{
			int nIdGrupa = 0;
			
			if (m_bLoadForm)
			{
				return;
			}
			lGrupa.Text = string.Empty;
			// Value 0 is all groups, -1 opens the group picker, and any other value is one group
			// id.
			Int32.TryParse(((ComboItem)tcmbGrupa.Items[tcmbGrupa.SelectedIndex]).Value.ToString(), out nIdGrupa);
			if (nIdGrupa == -1)
			{
				m_strWybraneGrupy = string.Empty;
				nIdGrupa = 0;
				frmGrupy frmGrupa = new frmGrupy(m_Connection.ConnectionString);
				frmGrupa.ShowDialog(this);
				if (frmGrupa.DialogResult == DialogResult.OK)
				{
					// A cancelled picker leaves the choice empty and the count 0.
					m_strWybraneGrupy = frmGrupa.Wybrane;
					nIdGrupa = frmGrupa.IloscWybranych;
				}
				frmGrupa.Dispose();
				// Polish count forms: 1 gives "1 grupa", 2 to 4 give "grupy", and all other
				// counts, such as 0, 5 or 22, give "grup".
				lGrupa.Text = nIdGrupa.ToString();
				if (nIdGrupa == 1)
				{
					lGrupa.Text += " grupa";
				}
				else if (nIdGrupa > 1 && nIdGrupa < 5)
				{
					lGrupa.Text += " grupy";
				}
				else
				{
					lGrupa.Text += " grup";
				}
			}
			// Groups are already in the table, so only the view filter is applied again, with no
			// reload.
			DoFilter();
		}
		
		/// <summary>
		/// akcja wyboru cechy kontrahenta
		/// </summary>
		void TcmbCechaSelectedIndexChanged(object sender, EventArgs e)
		{
			int nIdCechy = 0;
			
			if (m_bLoadForm)
			{
				return;
			}
			lCecha.Text = string.Empty;
			// Same handling as the group combo, but with frmCechy and the feature wording.
			Int32.TryParse(((ComboItem)tcmbCecha.Items[tcmbCecha.SelectedIndex]).Value.ToString(), out nIdCechy);
			if (nIdCechy == -1)
			{
				m_strWybraneCechy = string.Empty;
				nIdCechy = 0;
				frmCechy frmCecha = new frmCechy(m_Connection.ConnectionString);
				frmCecha.ShowDialog(this);
				if (frmCecha.DialogResult == DialogResult.OK)
				{
					m_strWybraneCechy = frmCecha.Wybrane;
					nIdCechy = frmCecha.IloscWybranych;
				}
				frmCecha.Dispose();
				lCecha.Text = nIdCechy.ToString();
				// 1 gives "cecha", 2 to 4 give "cechy", and any other count gives "cech".
				if (nIdCechy == 1)
				{
					lCecha.Text += " cecha";
				}
				else if (nIdCechy > 1 && nIdCechy < 5)
				{
					lCecha.Text += " cechy";
				}
				else
				{
					lCecha.Text += " cech";
				}
			}
			DoFilter();
		}
		
		/// <summary>
		/// akcja wyboru okresu
		/// </summary>
		void TcmbOkresSelectedIndexChanged(object sender, EventArgs e)
		{
			frmOkres Okres;
			
			if (m_bLoadForm)
			{
				return;
			}
			if (m_bProcessing)
			{
				return;
			}
			// Every entry except the last sets a date range.
			m_bNotSetDate = false;
			switch (tcmbOkres.ComboBox.SelectedIndex)
			{
				case 0:
					m_dtDateFrom = DateTime.Today;
					m_dtDateTo = DateTime.Today;
					break;
				case 1:
					// DayOfWeek counts Sunday as 0, so weeks run Sunday to Saturday; on a
					// Wednesday (3) the range runs from three days back to three days ahead.
					m_dtDateFrom = DateTime.Today.AddDays(-1 * Convert.ToInt32(DateTime.Today.DayOfWeek));
					m_dtDateTo = DateTime.Today.AddDays(6 - Convert.ToInt32(DateTime.Today.DayOfWeek));
					break;
				case 2:
					// On the 17th of a 30-day month, AddDays(-16) gives the 1st and AddDays(13)
					// gives the 30th.
					m_dtDateFrom = DateTime.Today.AddDays(-1 * DateTime.Today.Day + 1);
					m_dtDateTo = DateTime.Today.AddDays(DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month) - DateTime.Today.Day);
					break;
				case 3:
					// The quarter is picked from today's month, with fixed start and end days.
					switch (DateTime.Today.Month)
					{
						case 1:
						case 2:
						case 3:
							m_dtDateFrom = new DateTime(DateTime.Today.Year, 1, 1);
							m_dtDateTo = new DateTime(DateTime.Today.Year, 3, 31);
							break;
						case 4:
						case 5:
						case 6:
							m_dtDateFrom = new DateTime(DateTime.Today.Year, 4, 1);
							m_dtDateTo = new DateTime(DateTime.Today.Year, 6, 30);
							break;
						case 7:
						case 8:
						case 9:
							m_dtDateFrom = new DateTime(DateTime.Today.Year, 7, 1);
							m_dtDateTo = new DateTime(DateTime.Today.Year, 9, 30);
							break;
						case 10:
						case 11:
						case 12:
							m_dtDateFrom = new DateTime(DateTime.Today.Year, 10, 1);
							m_dtDateTo = new DateTime(DateTime.Today.Year, 12, 31);
							break;
					}
					break;
				case 4:
					m_dtDateFrom = new DateTime(DateTime.Today.Year, 1, 1);
					m_dtDateTo = new DateTime(DateTime.Today.Year, 12, 31);
					break;
				case 5:
					// Seven days back through today is eight calendar days, inclusive.
					m_dtDateFrom = DateTime.Today.AddDays(-7);
					m_dtDateTo = DateTime.Today;
					break;
				case 6:
					m_dtDateFrom = DateTime.Today.AddDays(-30);
					m_dtDateTo = DateTime.Today;
					break;
				case 7:
					// frmOkres starts from the current range; the first argument differs between
					// the month entry and the free-range entry.
					Okres = new frmOkres(true, m_dtDateFrom, m_dtDateTo);
					if (Okres.ShowDialog(this) == DialogResult.OK)
					{
						m_dtDateFrom = Okres.GetDateFrom();
						m_dtDateTo = Okres.GetDateTo();
						Okres.Dispose();
					}
					else
					{
						Okres.Dispose();
						// On cancel the previous entry is put back under m_bLoadForm, so that
						// setting it does not re-enter this handler, and no reload happens.
						m_bLoadForm = true;
						tcmbOkres.ComboBox.SelectedIndex = m_iLastSelected;
						m_bLoadForm = false;
						return;
					}
					break;
				case 8:
					Okres = new frmOkres(false, m_dtDateFrom, m_dtDateTo);
					if (Okres.ShowDialog(this) == DialogResult.OK)
					{
						m_dtDateFrom = Okres.GetDateFrom();
						m_dtDateTo = Okres.GetDateTo();
						Okres.Dispose();
					}
					else
					{
						Okres.Dispose();
						m_bLoadForm = true;
						tcmbOkres.ComboBox.SelectedIndex = m_iLastSelected;
						m_bLoadForm = false;
						return;
					}
					break;
				case 9:
					m_bNotSetDate = true;
					break;
			}
			// Reload, filter, then sort again by the column that was in use before GetData reset
			// it.
			GetData();
			DoFilter();
			SortList(mnUporzadkuj.DropDownItems[myResultGrid.SortedColumn - 1], null);
			// Saved only after a successful change, as the entry a later cancel returns to.
			m_iLastSelected = tcmbOkres.ComboBox.SelectedIndex;
			SetLabelValue();
		}
		
		/// <summary>
		/// akcja wyłączenia widoczności kontrahentów z nieokreślonym adresem email
		/// </summary>
		void TbtnEmailClick(object sender, EventArgs e)
		{
			if (m_bLoadForm)
			{
				return;
			}
			if (m_bProcessing)
			{
				return;
			}
			// A second click clears the toggle; turning it on also clears the opposite toggle, so
			// at most one email filter is active.
			if (tbtnEmail.Checked)
			{
				tbtnEmail.Checked = false;
			}
			else
			{
				tbtnEmail.Checked = true;
				tbtnNoEmail.Checked = false;
			}
			DoFilter();
		}
		
		/// <summary>
		/// akcja włączenia widoczności kontrahentów z nieokreślonym adresem email
		/// </summary>
		void TbtnNoEmailClick(object sender, EventArgs e)
		{
			if (m_bLoadForm)
			{
				return;
			}
			if (m_bProcessing)
			{
				return;
			}
			// Mirror of the Email toggle, applied to the opposite condition.
			if (tbtnNoEmail.Checked)
			{
				tbtnNoEmail.Checked = false;
			}
			else
			{
				tbtnNoEmail.Checked = true;
				tbtnEmail.Checked = false;
			}
			DoFilter();
		}
		
		/// <summary>
		/// akcja włączenia/wyłączenia widoczności kontrahentów z określonym numerem NIP
		/// </summary>
		void TbtnNIPClick(object sender, EventArgs e)
		{
			if (m_bLoadForm)
			{
				return;
			}
			if (m_bProcessing)
			{
				return;
			}
			// Independent of the email toggles.
			tbtnNIP.Checked = !tbtnNIP.Checked;
			DoFilter();
		}
		
		/// <summary>
		/// inicjalizacja formy
		/// </summary>
		void FrmWysylkaFVLoad(object sender, EventArgs e)
		{
			UTF8Encoding oUTF8Encoding = new UTF8Encoding();
			Cursor curCursor = this.Cursor;
			RegistryKey key = null;
			OleDbCommand oleCom = null;
			OleDbDataReader oleRead = null;
			string strSQL = string.Empty;
			string strKeyPath = DataInterface.AppRegistryPath + "\\WysylkaFV";
			int nWidth = 0;
			int nValue = 0;
			
			Version version = Assembly.GetExecutingAssembly().GetName().Version;
			// Major and minor assembly version are appended to the title.
			this.Text = this.Text + string.Format(" - {0}.{1}", version.Major, version.Minor);
			try
			{
				// tabela z zawartoscia grida
				myResultGrid.DataSource = GetTableStructure();
				// formatowanie kolumn w gridzie
				FormatGrid(myResultGrid);
				// The empty structure is bound first so the sort menu and styles work before any
				// data arrives.
				ActiveControl = myResultGrid;
				myResultGrid.Focus();
				//
				myResultGrid.SortChanged += new EventHandler(SortChanged);
				// start - uporzadkuj wg Id
				SortList(mnUporzadkuj.DropDownItems[0], null);
				// ustaw polaczenie z baza
				if (m_Connection == null)
				{
					// The connection is created only once and opened only if not already open.
					m_Connection = new OleDbConnection(m_strConnectionString);
				}
				// otwarcie polaczenia
				if (m_Connection.State != ConnectionState.Open)
				{
					m_Connection.Open();
				}
				//
				using (oleCom = new OleDbCommand("", m_Connection))
				{
					// wylistowanie grup kontrahentow
					oleCom.CommandText = "SELECT grk_Id, grk_Nazwa FROM sl_GrupaKh";
					oleRead = oleCom.ExecuteReader();
					tcmbGrupa.Items.Clear();
					// The first two entries carry the values 0 and -1 that DoFilter and the
					// selection handlers treat as all and chosen set.
					tcmbGrupa.Items.Add(new ComboItem("> wszystkie <", 0));
					tcmbGrupa.Items.Add(new ComboItem("> wybrane <", -1));
					while (oleRead.Read())
					{
						tcmbGrupa.Items.Add(new ComboItem(oleRead.GetString(1), oleRead.GetInt32(0)));
					}
					oleRead.Close();
					// wylistowanie cech kontrahentow
					oleCom.CommandText = "SELECT ckh_Id, ckh_Nazwa FROM sl_CechaKh";
					oleRead = oleCom.ExecuteReader();
					tcmbCecha.Items.Clear();
					tcmbCecha.Items.Add(new ComboItem("> wszystkie <", 0));
					tcmbCecha.Items.Add(new ComboItem("> wybrane <", -1));
					while (oleRead.Read())
					{
						tcmbCecha.Items.Add(new ComboItem(oleRead.GetString(1), oleRead.GetInt32(0)));
					}
					oleRead.Close();
					// wylistowanie statusow faktury
					tcmbStatus.Items.Clear();
					// -1 means all statuses; GetData adds a condition only for values 0 or
					// greater.
					tcmbStatus.Items.Add(new ComboItem("> wszystkie <", -1));
					tcmbStatus.Items.Add(new ComboItem("wycofany skutek", 0));
					tcmbStatus.Items.Add(new ComboItem("wywołany skutek", 1));
					// wylistowanie magazynów
					oleCom.CommandText = "SELECT mag_Id, (mag_Symbol + ' - ' + mag_Nazwa) AS w_Nazwa FROM sl_Magazyn WHERE mag_Status = 1 ORDER BY mag_Symbol";
					oleRead = oleCom.ExecuteReader();
					tcmbMagazyn.Items.Clear();
					// 0 means all warehouses; GetData adds a condition only for values above 0.
					tcmbMagazyn.Items.Add(new ComboItem("> wszystkie <", 0));
					while (oleRead.Read())
					{
						tcmbMagazyn.Items.Add(new ComboItem(oleRead.GetString(1), oleRead.GetInt32(0)));
					}
					oleRead.Close();
					// wylistowanie kategorii
					oleCom.CommandText = "SELECT kat_Id, kat_Nazwa FROM sl_Kategoria ORDER BY kat_Nazwa";
					oleRead = oleCom.ExecuteReader();
					tcmbKategoria.Items.Clear();
					// The blank entry has value 0, which adds no category condition.
					tcmbKategoria.Items.Add(new ComboItem(string.Empty, 0));
					while (oleRead.Read())
					{
						tcmbKategoria.Items.Add(new ComboItem(oleRead.GetString(1), oleRead.GetInt32(0)));
					}
					oleRead.Close();
					// pobranie danych o smtp
					strSQL = "SELECT adr_Nazwa, adr_TypAdresu, adr_Telefon, adr_Faks, adr_Poczta, adr_NrDomu, adr_Kod, adr_NIP";
					strSQL += " FROM adr__Ewid";
					// The SMTP settings sit in the columns of the address record whose symbol
					// matches ControlTools.SymbolZest: name holds the server, address type the
					// port, phone the user, fax the password, post office the sender address,
					// house number the wait in seconds, postal code the SSL flag and NIP the
					// notification flag.
					strSQL += " WHERE (adr_Symbol LIKE '" + ControlTools.SymbolZest + "')";
					oleCom.CommandText = strSQL;
					oleRead = oleCom.ExecuteReader();
					if (oleRead.Read())
					{
						if (!DBNull.Value.Equals(oleRead.GetValue(0)))
						{
							m_strServer = Convert.ToString(oleRead.GetValue(0));
						}
						// The port stays 25 when the column is null, but a non-numeric value makes
						// TryParse yield 0.
						nValue = 25;
						if (!DBNull.Value.Equals(oleRead.GetValue(1)))
						{
							Int32.TryParse(oleRead.GetValue(1).ToString(), out nValue);
						}
						m_nPort = nValue;
						if (!DBNull.Value.Equals(oleRead.GetValue(2)))
						{
							m_strUser = Convert.ToString(oleRead.GetValue(2));
						}
						if (!DBNull.Value.Equals(oleRead.GetValue(3)))
						{
							// The stored text is Base64-decoded and read as UTF-8; a value that is
							// not valid Base64 throws, and the catch below rethrows it.
							m_strPassword = oUTF8Encoding.GetString(Convert.FromBase64String(Convert.ToString(oleRead.GetValue(3))));
						}
						if (!DBNull.Value.Equals(oleRead.GetValue(4)))
						{
							m_strMail = Convert.ToString(oleRead.GetValue(4));
						}
						nValue = 0;
						if (!DBNull.Value.Equals(oleRead.GetValue(5)))
						{
							Int32.TryParse(oleRead.GetValue(5).ToString(), out nValue);
						}
						m_nMailWait = nValue;
						nValue = 0;
						if (!DBNull.Value.Equals(oleRead.GetValue(6)))
						{
							Int32.TryParse(oleRead.GetValue(6).ToString(), out nValue);
						}
						// Flags are on only for the exact value 1.
						m_bSSL = nValue == 1;
						nValue = 0;
						if (!DBNull.Value.Equals(oleRead.GetValue(7)))
						{
							Int32.TryParse(oleRead.GetValue(7).ToString(), out nValue);
						}
						m_bEmailNotification = nValue == 1;
					}
					oleRead.Close();
					// ustalenie, skąd wziąć kopię emaila
					strSQL = "SELECT adr_Poczta, adr_Gmina, adr_Kod, adr_NrLokalu, adr_Nazwa FROM adr__Ewid WHERE (adr_Symbol LIKE '" + ControlTools.SymbolZest2 + "')";
					// The second record, matching SymbolZest2, supplies the Bcc address, debug
					// flag, default warehouse, default category and sender name.
					oleCom.CommandText = strSQL;
					oleRead = oleCom.ExecuteReader();
					if (oleRead.Read())
					{
						if (!DBNull.Value.Equals(oleRead.GetValue(0)))
						{
							m_strMailBcc = Convert.ToString(oleRead.GetValue(0));
						}

						nValue = 0;
						if (!DBNull.Value.Equals(oleRead.GetValue(1)))
						{
							Int32.TryParse(oleRead.GetValue(1).ToString(), out nValue);
						}
						_debugMode = nValue == 1;
						
						nValue = 0;
						if (!DBNull.Value.Equals(oleRead.GetValue(2)))
						{
							Int32.TryParse(oleRead.GetValue(2).ToString(), out nValue);
						}
						_defaultMag = nValue;

						nValue = 0;
						if (!DBNull.Value.Equals(oleRead.GetValue(3)))
						{
							Int32.TryParse(oleRead.GetValue(3).ToString(), out nValue);
						}
						_idKategoriiFS = nValue;

						if (!DBNull.Value.Equals(oleRead.GetValue(4)))
						{
							m_strNadawca = Convert.ToString(oleRead.GetValue(4));
						}
					}
					oleRead.Close();
				}
				// Guarded so that the default selections made below do not each trigger a reload.
				m_bLoadForm = true;
				// ustaw grupe kontrahentow na wszystkie
				if (tcmbGrupa.Items.Count > 0)
				{
					tcmbGrupa.SelectedIndex = 0;
				}
				// ustaw cechy kontrahentow na wszystkie
				if (tcmbCecha.Items.Count > 0)
				{
					tcmbCecha.SelectedIndex = 0;
				}
				// ustaw status faktur na wszystkie
				if (tcmbStatus.Items.Count > 0)
				{
					tcmbStatus.SelectedIndex = 0;
				}
				// ustaw magazyn faktury na wszystkie
				if (tcmbMagazyn.Items.Count > 0)
				{
					tcmbMagazyn.SelectedIndex = 0;
				}
				// ustaw kategorie faktury na wszystkie
				if (tcmbKategoria.Items.Count > 0)
				{
					tcmbKategoria.SelectedIndex = 0;
				}
				// The default warehouse is selected if one combo item carries its id; otherwise
				// the "all" entry stays selected.
				for (int i = 0; i < tcmbMagazyn.Items.Count; i++)
				{
					if (_defaultMag == (int)((ComboItem)tcmbMagazyn.Items[i]).Value)
					{
						tcmbMagazyn.SelectedIndex = i;
						break;
					}
				}
				for (int i = 0; i < tcmbKategoria.Items.Count; i++)
				{
					if (_idKategoriiFS == (int)((ComboItem)tcmbKategoria.Items[i]).Value)
					{
						tcmbKategoria.SelectedIndex = i;
						break;
					}
				}
				m_bLoadForm = false;
				// Must run before GetData, because it sets the grouping mode GetData uses.
				ReadParameters();
				// The first load uses today's date for both bounds, matching the silent choice of
				// period entry 0 below.
				GetData();
				DoFilter();
				m_bLoadForm = true;
				// Selected under the guard so the period handler does not run a second reload.
				tcmbOkres.ComboBox.SelectedIndex = 0;
				m_bLoadForm = false;
				SetLabelValue();
				// przywrócenie ostatniego rozmiaru i położenia
				key = Registry.CurrentUser.OpenSubKey(strKeyPath);
				if (key == null)
				{
					key = Registry.CurrentUser.CreateSubKey(strKeyPath);
				}
				if (key != null)
				{
					// A maximized window restores only its state; otherwise size and position are
					// read, with the window centred on the primary screen by default.
					if ((int)key.GetValue("State", FormWindowState.Normal) == (int)FormWindowState.Maximized)
					{
						this.WindowState = FormWindowState.Maximized;
					}
					else
					{
						nWidth = m_StartWidth;
						Int32.TryParse(key.GetValue("Width", nWidth).ToString(), out nWidth);
						this.Width = nWidth;
						nWidth = m_StartHeight;
						Int32.TryParse(key.GetValue("Height", nWidth).ToString(), out nWidth);
						this.Height = nWidth;
						nWidth = (Screen.PrimaryScreen.Bounds.Width - Width) / 2;
						Int32.TryParse(key.GetValue("X", nWidth).ToString(), out nWidth);
						this.Left = nWidth;
						nWidth = (Screen.PrimaryScreen.Bounds.Height - Height) / 2;
						Int32.TryParse(key.GetValue("Y", nWidth).ToString(), out nWidth);
						this.Top = nWidth;
					}
					// Centres the wait label for the restored size.
					FrmWysylkaFVResizeEnd(null, null);
					key.Close();
				}
				// Ostatnio wybrana wiadomość
				strKeyPath = DataInterface.AppRegistryPath + "\\Parametry";
				key = Registry.CurrentUser.OpenSubKey(strKeyPath, true);
				if (key == null)
				{
					key = Registry.CurrentUser.CreateSubKey(strKeyPath);
				}
				if (key != null)
				{
					// Stored for later sends; an absent value leaves the path empty.
					_fileMessage = key.GetValue("EmailFile", "").ToString();
					key.Close();
				}
			}
			catch (Exception ex)
			{
				// Any failure during load propagates to the caller.
				throw ex;
			}
		}
		
		/// <summary>
		/// akcja zatrzymania elementow startowych
		/// </summary>
		void FrmWysylkaFVFormClosed(object sender, FormClosedEventArgs e)
		{
			if (m_Connection != null)
			{
				if (m_Connection.State == ConnectionState.Open)
				{
					m_Connection.Close();
				}
				// The connection is released before WriteToRegistry saves the window geometry and
				// row height.
				m_Connection.Dispose();
			}
			//
			WriteToRegistry();
		}
		
		/// <summary>
		/// akcja przeliczania rozmiaru i położenia obiektów w oknie
		/// </summary>
		void FrmWysylkaFVResizeEnd(object sender, EventArgs e)
		{
			// przeliczenie wspolrzednych obiektu wyszukiwania
			lWait.Top = myResultGrid.Top + (myResultGrid.Height - lWait.Height) / 2;
			// Centres the wait label over the grid.
			lWait.Left = myResultGrid.Left + (myResultGrid.Width - lWait.Width) / 2;
		}
		
		/// <summary>
		/// akcja klikniecia w grid
		/// </summary>
		void MyResultGridMouseClick(object sender, MouseEventArgs e)
		{
			// Mouse clicks toggle the row only when they land on a cell in the tick-box column.
			CheckUnCheckRow(true, e.X, e.Y);
		}
		
		/// <summary>
		/// akcja wciśnięcia klawisza w gridzie
		/// </summary>
		void MyResultGridKeyDown(object sender, KeyEventArgs e)
		{
			// Space toggles the current row from the keyboard.
			if (e.KeyCode == Keys.Space)
			{
				CheckUnCheckRow(false, 0, 0);
			}
		}
		
		/// <summary>
		/// akcja przeliczania szerokości kolumn w gridzie
		/// </summary>
		System.Drawing.Rectangle GetColumnBounds(string name)
		{
			// Sums the widths of the styles before the named column; the result carries that x
			// offset and the column's width with zero height, and an unknown name gives the total
			// width with zero width.
			int nX = 0;
			int nWidth = 0;
			
			foreach (DataGridColumnStyle style in myResultGrid.TableStyles[0].GridColumnStyles)
			{
				if (style.MappingName == name)
				{
					nWidth = style.Width;
					break;
				}
				nX += style.Width;
			}
			//
			return new System.Drawing.Rectangle(nX, 0, nWidth, 0);
		}
		
		/// <summary>
		/// akcja uporządkowania danych w gridzie
		/// </summary>
		void SortList(object sender, EventArgs arg)
		{
			// The ascending and descending items change only the direction; any other item chooses
			// the column.
			if (sender.Equals(mnRosnaco))
			{
				mnRosnaco.Checked = true;
				mnMalejaco.Checked = false;
				myResultGrid.SortAscent = true;
			}
			else if (sender.Equals(mnMalejaco))
			{
				mnRosnaco.Checked = false;
				mnMalejaco.Checked = true;
				myResultGrid.SortAscent = false;
			}
			else
			{
				int nIdx = 0;
				int nNumber = 0;
				string strText = ((ToolStripMenuItem)sender).Text;
				
				// Drops the first three characters, the mnemonic and digit with its space, so "&2
				// Symbol" becomes "Symbol".
				strText = strText.Substring(3, strText.Length - 3).Trim();
				foreach (DataGridColumnStyle style in myResultGrid.TableStyles[0].GridColumnStyles )
				{
					if (style.HeaderText.Length != 0)
					{
						// Only columns with a header are counted, so the tick box is skipped and
						// Symbol is column 2; a text that matches no header gives column 0.
						nIdx += 1;
						if (style.HeaderText == strText)
						{
							((ToolStripMenuItem)sender).Checked = true;
							nNumber = nIdx;
						}
					}
				}
				myResultGrid.SortedColumn = nNumber;
			}
			myResultGrid.MakeSort();
		}
		
		/// <summary>
		/// akcja zmiany kolumny uporządkowania
		/// </summary>
		void SortChanged(object sender, EventArgs arg)
		{
			// Checks exactly the menu item at SortedColumn − 1 and unchecks the others, then
			// mirrors the direction.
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
			mnRosnaco.Checked = myResultGrid.SortAscent;
			mnMalejaco.Checked = !myResultGrid.SortAscent;
		}
		
		/// <summary>
		/// akcja zaznaczenia/odznaczenia bieżącego wiersza
		/// </summary>
		void CheckUnCheckRow(bool A_bHitTest, int A_x, int A_y)
		{
			int nValue = 0;
			
			if (A_bHitTest)
			{
				// The mouse path acts only on a data cell in column 0 of a non-empty grid.
				if (myResultGrid.HitTest(A_x, A_y).Type != DataGrid.HitTestType.Cell)
				{
					return;
				}
				if (myResultGrid.Count == 0)
				{
					return;
				}
				if (myResultGrid.CurrentCell.ColumnNumber != 0)
				{
					return;
				}
			}
			else
			{
				if (myResultGrid.Count == 0)
				{
					return;
				}
				// The keyboard path needs rows and a current row.
				if (myResultGrid.CurrentCell.RowNumber < 0)
				{
					return;
				}
			}
			// The status label is the running ticked count, adjusted by one here and reset by
			// tick-all, untick-all and GetData.
			Int32.TryParse(lIloscZaznaczonych.Text, out nValue);
			// CurrentRowIndex indexes the sorted and filtered view, so the row toggled is the one
			// on screen.
			if (myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"].ToString() == "1")
			{
				myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"] = 0;
				nValue -= 1;
			}
			else
			{
				myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"] = 1;
				nValue += 1;
			}
			lIloscZaznaczonych.Text = nValue.ToString();
			myResultGrid.Invalidate();
		}
		
		/// <summary>
		/// akcja aktualizacji okresu w statusbar
		/// </summary>
		void SetLabelValue()
		{
			// Empty when no date range applies; otherwise both dates in dd-MM-yyyy.
			lOkres.Text = m_bNotSetDate ? string.Empty : string.Format("od {0} do {1}", m_dtDateFrom.ToString("dd-MM-yyyy"), m_dtDateTo.ToString("dd-MM-yyyy"));
		}

		/// <summary>
		/// akcja zapisania parametrów uruchomienia programu w rejestrze
		/// </summary>
		void WriteToRegistry()
		{
			RegistryKey key;
			string strKeyPath = DataInterface.AppRegistryPath + "\\WysylkaFV";
			//
			if (this.WindowState != FormWindowState.Minimized)
			{
				key = Registry.CurrentUser.OpenSubKey(strKeyPath, true);
				if (key == null)
				{
					key = Registry.CurrentUser.CreateSubKey(strKeyPath);
				}
				if (key != null)
				{
					key.SetValue("State", (int)this.WindowState);
					if (this.WindowState == FormWindowState.Normal)
					{
						key.SetValue("X", Left);
						key.SetValue("Y", Top);
						key.SetValue("Width", Width);
						key.SetValue("Height", Height);
					}
					key.Close();
				}
			}
			// The row height is saved in every window state.
			key = Registry.CurrentUser.OpenSubKey(strKeyPath, true);
			if (key == null)
			{
				key = Registry.CurrentUser.CreateSubKey(strKeyPath);
			}
			if (key != null)
			{
				key.SetValue("RowHeight", myResultGrid.RowHeight);
				key.Close();
			}
		}

		/// <summary>
		/// Shared by the warehouse and status combos; both change the query, so they reload and
		/// sort again.
		/// </summary>
		void TcmbSelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bLoadForm || m_bProcessing)
			{
				return;
			}
			GetData();
			DoFilter();
			SortList(mnUporzadkuj.DropDownItems[myResultGrid.SortedColumn - 1], null);
		}
		
		/// <summary>
		/// After the named-receipt form closes, the list is reloaded only if that form reports
		/// NeedRefresh.
		/// </summary>
		void MnPAiClick(object sender, EventArgs e)
		{
			if (m_bLoadForm || m_bProcessing)
			{
				return;
			}
			using (frmParagonyImienne frmPAi = new frmParagonyImienne(m_Connection, m_SubiektGT))
			{
				frmPAi.ShowDialog(this);
				if (frmPAi.NeedRefresh) 
				{
					MnOdswiezClick(null, null);
				}
			}

		}
		
		/// <summary>
		/// Same pattern with the customer-order form.
		/// </summary>
		void MnZKClick(object sender, EventArgs e)
		{
			if (m_bLoadForm || m_bProcessing)
			{
				return;
			}
			using (frmZamowieniaKlienta frm = new frmZamowieniaKlienta(m_Connection, m_SubiektGT))
			{
				frm.ShowDialog(this);
				if (frm.NeedRefresh)
				{
					MnOdswiezClick(null, null);
				}
			}
		}
		
		void TbnFSClick(object sender, EventArgs e)
		{
			// Clicking the already checked button does nothing, so exactly one of the FS, KFS and
			// PAi toggles stays checked.
			if (m_bLoadForm || m_bProcessing || tbtnFS.Checked)
			{
				return;
			}
			tbtnFS.Checked = true;
			tbtnKFS.Checked = false;
			tbtnPAi.Checked = false;
			GetData();
			DoFilter();
			SortList(mnUporzadkuj.DropDownItems[myResultGrid.SortedColumn - 1], null);
		}
		
		void TbtnKFSClick(object sender, EventArgs e)
		{
			if (m_bLoadForm || m_bProcessing || tbtnKFS.Checked)
			{
				return;
			}
			tbtnKFS.Checked = true;
			tbtnFS.Checked = false;
			tbtnPAi.Checked = false;
			GetData();
			DoFilter();
			SortList(mnUporzadkuj.DropDownItems[myResultGrid.SortedColumn - 1], null);
		}
		
		void MyResultGridCurrentCellChanged(object sender, EventArgs e)
		{
			// Moving the current cell with Shift held toggles each row reached, which allows a
			// range to be ticked by moving.
			if (Control.ModifierKeys == Keys.Shift)
			{
				CheckUnCheckRow(false, 0, 0);
			}
		}

		void TbtnNotSendedClick(object sender, EventArgs e)
		{
			if (m_bLoadForm || m_bProcessing)
			{
				return;
			}
			// Toggles a filter on w_Wyslany = 0 without any reload.
			tbtnNotSended.Checked = !tbtnNotSended.Checked;
			DoFilter();
		}
		
		void TcmbKategoriaSelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bLoadForm || m_bProcessing)
			{
				return;
			}
			// The category changes the query, so the data is reloaded.
			GetData();
			DoFilter();
			SortList(mnUporzadkuj.DropDownItems[myResultGrid.SortedColumn - 1], null);
		}
		
		void MnParametryClick(object sender, EventArgs e)
		{
			using (frmParametryWysylkaFV frmParametry = new frmParametryWysylkaFV(m_Connection))
			{
				// After confirmation the grouping option is read again and the list reloaded, so a
				// mode change shows at once.
				if (frmParametry.ShowDialog(this) == DialogResult.OK)
				{
					ReadParameters();
					MnOdswiezClick(null, null);
				}
			}
		}
		void ReadParameters()
		{
			// Defaults to per-customer rows when the record or column is missing.
			_isGroupedByDoc = false;
			using (OleDbCommand command = m_Connection.CreateCommand())
			{
				command.CommandText = string.Format("SELECT adr_Skrytka FROM adr__Ewid WHERE (adr_Symbol LIKE '{0}')", ControlTools.SymbolZest2);
				OleDbDataReader dataReader = command.ExecuteReader();
				if (dataReader.Read())
				{
					int value = 0;
					if (!System.Convert.IsDBNull(dataReader.GetValue(0)))
					{
						// A value that is not numeric gives 0 and keeps per-customer rows; any
						// non-zero number switches to per-document rows.
						int.TryParse(dataReader.GetValue(0).ToString(), out value);
					}
					_isGroupedByDoc = (value != 0);
				}
				dataReader.Close();
			}
		}
		void TbtnPAi_Click(object sender, EventArgs e)
		{
			// Same toggle rules as the FS and KFS buttons.
			if (m_bLoadForm || m_bProcessing || tbtnPAi.Checked)
			{
				return;
			}
			tbtnPAi.Checked = true;
			tbtnFS.Checked = false;
			tbtnKFS.Checked = false;
			GetData();
			DoFilter();
			SortList(mnUporzadkuj.DropDownItems[myResultGrid.SortedColumn - 1], null);
		}
		void mnWZ_Click(object sender, EventArgs e)
		{
			// Same pattern as the other sub-forms: reload only if the form reports NeedRefresh.
			if (m_bLoadForm || m_bProcessing)
			{
				return;
			}
			using (frmWydaniaZewnetrzne frm = new frmWydaniaZewnetrzne(m_Connection, m_SubiektGT))
			{
				frm.ShowDialog(this);
				if (frm.NeedRefresh)
				{
					MnOdswiezClick(null, null);
				}
			}
		}
	}
}
