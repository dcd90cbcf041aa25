/*
 * Lists documents of type 11 that have no follow-up document (dok_DoDokId is null) from the
 * database over OleDb, lets the user tick rows, and creates an FS document from each ticked row
 * through the Subiekt object. Load fills the warehouse and category combos, reads the module
 * settings and runs GetData then DoFilter. Every later change of warehouse, category or period
 * reruns GetData and DoFilter, then re-applies the sort chosen in the menu. The ticks live in the
 * w_IsSelect column of the grid's table, and the lIloscZaznaczonych label holds the running count.
 * m_bProcessing stops handlers from starting a reload during work, and m_bLoadForm silences the
 * combo handlers while code changes their selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using Microsoft.Win32;
using Sirius;
using ADODB;
using InsERT;

namespace FakturySeryjne
{
	/// <summary>
	/// Window geometry, row height and column widths are kept in the registry under
	/// DataInterface.AppRegistryPath plus "\WydaniaZewnetrzne", read on load and in FormatGrid and
	/// written on close.
	/// </summary>
	public class frmWydaniaZewnetrzne : Form
	{
		/// <summary>
		/// Kept between filter runs so the dialog keeps its typed text; null means no filter, and
		/// DoFilter then applies only its base condition.
		/// </summary>
		private frmFilterDokumenty myFilter;
		/// <summary>
		/// True only when the "(nieokreślony)" period (index 9) is chosen; GetData then drops both
		/// date conditions and SetLabelValue shows an empty period.
		/// </summary>
		private bool m_bNotSetDate = false;
		/// <summary>
		/// Both bounds are inclusive in the GetData query; the Today defaults match period index 0,
		/// which Load selects without reloading.
		/// </summary>
		private DateTime m_dtDateFrom = DateTime.Today;
		private DateTime m_dtDateTo = DateTime.Today;
		
		private OleDbConnection m_Connection = null;
		private Subiekt m_SubiektGT = null;
		
		/// <summary>
		/// Raised while code itself changes combo selections, so TcmbSelectedIndexChanged and
		/// TcmbOkresSelectedIndexChanged return without querying.
		/// </summary>
		private bool m_bLoadForm = false;
		/// <summary>
		/// True while GetData or invoice creation runs; refresh, period and combo handlers return
		/// at once when it is set.
		/// </summary>
		private bool m_bProcessing = false;
		/// <summary>
		/// Period index to put back when a custom-period dialog is cancelled; updated only after a
		/// period change has reloaded the data.
		/// </summary>
		private int m_iLastSelected = 0;
		/// <summary>
		/// Fallback size when the registry holds none; the height is also the form's minimum
		/// height.
		/// </summary>
		private const int m_StartHeight = 360;
		private const int m_StartWidth = 700;
		
		/// <summary>
		/// Set to true after any invoice is saved and never reset in this form.
		/// </summary>
		public bool NeedRefresh = false;
		
		// parametry modułu
		private int _defaultMag = 0;
		/// <summary>
		/// Filled by ReadParameters; 0 means new documents keep their default payment and no card
		/// payment is set.
		/// </summary>
		private int _idFormyPlatnosciKarta = 0;
		
		#region konstruktor
		/// <summary>
		/// Keeps the given connection for every query and the Subiekt object for creating
		/// documents; neither is opened or disposed here.
		/// </summary>
		public frmWydaniaZewnetrzne(OleDbConnection A_Connection, Subiekt A_SubiektGT)
		{
			InitializeComponent();
			
			m_Connection = A_Connection;
			m_SubiektGT = A_SubiektGT;
		}
		#endregion
		
		#region metody - eventy
		
		/// <summary>
		/// A mouse click toggles a row only when it hits a cell in the checkbox column (checked in
		/// CheckUnCheckRow).
		/// </summary>
		void MyResultGridMouseClick(object sender, MouseEventArgs e)
		{
			CheckUnCheckRow(true, e.X, e.Y);
		}

		/// <summary>
		/// Space toggles the current row.
		/// </summary>
		void MyResultGridKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space)
			{
				CheckUnCheckRow(false, 0, 0);
			}
		}
		
		/// <summary>
		/// With Shift held, each move of the current cell toggles the row it lands on, so Shift
		/// plus arrow keys ticks a run of rows.
		/// </summary>
		void MyResultGridCurrentCellChanged(object sender, EventArgs e)
		{
			if (Control.ModifierKeys == Keys.Shift)
			{
				CheckUnCheckRow(false, 0, 0);
			}
		}
		
		void MnOdswiezClick(object sender, EventArgs e)
		{
			// SortedColumn is 1-based and follows the order of the mnUporzadkuj items, e.g.
			// SortedColumn 3 gives index 2, mnNumer. It is read before GetData, which resets the
			// sort to column 1.
			int iSorted = this.myResultGrid.SortedColumn - 1;
			
			if (m_bProcessing) return;
			
			// Reloading brings every w_IsSelect back as 0, so all ticks are lost; filtering and
			// the saved sort are then applied again.
			this.GetData();
			
			this.DoFilter();
			
			this.SortList(this.mnUporzadkuj.DropDownItems[iSorted], null);
		}
		
		void MnWystawClick(object sender, EventArgs e)
		{
			Cursor myCursor = this.Cursor;
			int iCount = 0;
			int iCountOk = 0;
			
			if (this.m_bProcessing) return;
			
			// Only rows visible through the filter are counted; with none ticked the method
			// returns before any summary is shown.
			for (int i = 0; i < this.myResultGrid.dataView.Count; i++)
			{
				if (this.myResultGrid.dataView[i]["w_IsSelect"].ToString() == "1")
				{
					iCount++;
				}
			}
			
			if (iCount == 0) return;
			
			// Header lines for the summary dialog: a title and the current date and time.
			List<string> lstParameters = new List<string>();
			DateTime dtNow = DateTime.Now;
			lstParameters.Add("Wystawienie faktur sprzedaży na podstawie wydań zewnętrznych");
			lstParameters.Add(string.Format("Data i czas: {0} {1}", dtNow.ToShortDateString(), dtNow.ToShortTimeString()));
			
			List<FormatedLine> lstLogs = new List<FormatedLine>();
			this.Cursor = Cursors.WaitCursor;
			this.m_bProcessing = true;
			this.lWait.Visible = true;
			this.Refresh();
			
			// Each ticked row is handled on its own; an exception is logged and the loop moves to
			// the next row.
			for (int i = 0; i < this.myResultGrid.dataView.Count; i++)
			{
				if (this.myResultGrid.dataView[i]["w_IsSelect"].ToString() != "1") continue;
				
				//------------------------------
				// SUBIEKT GT
				//------------------------------
				SuDokument suDokument = null;
				try
				{
					int idDokument = (int)this.myResultGrid.dataView[i]["dok_Id"];
					
				    // A new FS document is built from the source document's id, recalculated once,
				    // and then set to recalculate itself on later changes.
				    suDokument = m_SubiektGT.SuDokumentyManager.DodajFS();
				    suDokument.NaPodstawie(idDokument);
				    suDokument.Przelicz();
				    suDokument.AutoPrzeliczanie = true;
				    
				    // When a card payment form is configured, the whole amount to pay goes to the
				    // card, cash is zeroed and the credit term is set to the issue date.
				    if (_idFormyPlatnosciKarta > 0)
				    {
				    	suDokument.PlatnoscKartaId = _idFormyPlatnosciKarta;
				    	suDokument.PlatnoscGotowkaKwota = 0;
				    	suDokument.PlatnoscKartaKwota = suDokument.KwotaDoZaplaty;
				    	suDokument.PlatnoscKredytTermin = suDokument.DataWystawienia;
				    }
				    
				    // NumerPelny is read for the log after saving and before the document is
				    // closed.
				    suDokument.Zapisz();
				    lstLogs.Add(new FormatedLine() { Text = string.Format("Wydanie zewnętrzne {0}: wystawiono dokument {1}", this.myResultGrid.dataView[i]["dok_NrPelny"].ToString(), suDokument.NumerPelny), Status = FormatedLine.EStatus.Info});
				    suDokument.Zamknij();
				    // Cleared so the finally block does not close the document a second time.
				    suDokument = null;
				    
				    NeedRefresh = true;
				    iCountOk++;
				}
				catch (Exception ex)
				{
					lstLogs.Add(new FormatedLine() { Text = "Wydanie zewnętrzne " + this.myResultGrid.dataView[i]["dok_NrPelny"].ToString() + ": " + ex.Message, Status = FormatedLine.EStatus.Error});
					Common.WriteToLog("Wydanie zewnętrzne " + this.myResultGrid.dataView[i]["dok_NrPelny"].ToString() + ": " + ex.Message);
				}
				finally
				{
					// Closes a document left open when an exception came before the Zamknij call
					// in the try block.
					if (suDokument != null)
					{
						suDokument.Zamknij();
						suDokument = null;
					}
				}
			}
			
			// Busy state is lifted only after all rows are done, before the summary dialog opens.
			this.m_bProcessing = false;
			this.lWait.Visible = false;
			this.Cursor = myCursor;
			this.Refresh();
			
			// The closing log line counts only documents saved without error, e.g. 5 ticked with 1
			// failure reports 4.
			lstLogs.Add(new FormatedLine() { Text = string.Format("Wystawiono: faktur - {0}.", iCountOk), Status = FormatedLine.EStatus.Info});
			
			using (frmPodsumowanie frm = new frmPodsumowanie(lstParameters, lstLogs, string.Empty))
			{
				frm.ShowDialog(this);
			}
			
			// The list is reloaded only if at least one document was saved; the reload also clears
			// all ticks.
			if (iCountOk > 0)
			{
				this.MnOdswiezClick(null, null);
			}
		}
		
		/// <summary>
		/// Does nothing when no filter is active. Otherwise it discards the filter dialog, so the
		/// next filter starts empty, re-filters and clears all ticks.
		/// </summary>
		void MnDeleteFilterClick(object sender, EventArgs e)
		{
			if (this.mnDeleteFilter.Checked == true) return;
			
			this.mnFilter.Checked = false;
			this.mnDeleteFilter.Checked = true;
			this.tbFilter.Checked = false;
			this.tbDeleteFilter.Checked = true;
			if (this.myFilter != null)
			{
				this.myFilter.Close();
				this.myFilter = null;
			}
			
			this.DoFilter();
			
			MnOdznaczWszystkieClick(null, null);
		}
		
		/// <summary>
		/// Reuses the existing dialog so its fields keep their last values; a cancel removes the
		/// filter entirely through MnDeleteFilterClick.
		/// </summary>
		void MnFilterClick(object sender, EventArgs e)
		{
			this.mnFilter.Checked = true;
			this.mnDeleteFilter.Checked = false;
			this.tbFilter.Checked = true;
			this.tbDeleteFilter.Checked = false;
			if (this.myFilter == null)
			{
				this.myFilter = new frmFilterDokumenty();
			}
			
			this.myFilter.ShowDialog(this);
			
			// After OK, ticks are cleared so no row hidden by the new filter stays ticked.
			if (this.myFilter.DialogResult == DialogResult.OK)
			{
				this.DoFilter();
				
				MnOdznaczWszystkieClick(null, null);
			}
			else
			{
				this.MnDeleteFilterClick(null, null);
			}
		}
		
		/// <summary>
		/// Clears every table row first, including rows hidden by the filter, then ticks only the
		/// visible ones, so the count equals the visible count.
		/// </summary>
		void MnZaznaczWszystkieClick(object sender, EventArgs e)
		{
			for (int i = 0; i < this.myResultGrid.dataView.Table.Rows.Count; i++)
			{
				this.myResultGrid.dataView.Table.Rows[i]["w_IsSelect"] = 0;
			}
			
			for (int i = 0; i < this.myResultGrid.dataView.Count; i++)
			{
				this.myResultGrid.dataView[i]["w_IsSelect"] = 1;
			}
			this.myResultGrid.Invalidate();
			this.lIloscZaznaczonych.Text = this.myResultGrid.dataView.Count.ToString();
		}
		
		/// <summary>
		/// Works on the table rather than the view, so rows hidden by the filter are cleared too.
		/// </summary>
		void MnOdznaczWszystkieClick(object sender, EventArgs e)
		{
			for (int i = 0; i < this.myResultGrid.dataView.Table.Rows.Count; i++)
			{
				this.myResultGrid.dataView.Table.Rows[i]["w_IsSelect"] = 0;
			}
			this.myResultGrid.Invalidate();
			this.lIloscZaznaczonych.Text = "0";
		}
		
		void MnZakonczClick(object sender, EventArgs e)
		{
			this.Close();
		}
		
		/// <summary>
		/// Maps the chosen period to m_dtDateFrom/m_dtDateTo, reloads, re-filters and re-applies
		/// the menu sort.
		/// </summary>
		void TcmbOkresSelectedIndexChanged(object sender, EventArgs e)
		{
			frmOkres frm = null;
			int iSelected = this.tcmbOkres.ComboBox.SelectedIndex;
			
			if (this.m_bLoadForm) return;
			if (this.m_bProcessing) return;
			
			// włączenie
			this.m_bNotSetDate = false;
			
			switch (iSelected)
			{
				case 0: //bieżący dzień
					this.m_dtDateFrom = DateTime.Today;
					this.m_dtDateTo = DateTime.Today;
					break;
				case 1: //bieżący tydzień
					// DayOfWeek counts Sunday as 0, so the week runs Sunday to Saturday: on a
					// Wednesday (3) it spans Today-3 to Today+3.
					this.m_dtDateFrom = DateTime.Today.AddDays(-1 * Convert.ToInt32(DateTime.Today.DayOfWeek));
					this.m_dtDateTo = DateTime.Today.AddDays(6 - Convert.ToInt32(DateTime.Today.DayOfWeek));
					break;
				case 2: //bieżący miesiąc
					// On day 17 of a 30-day month, from = Today-16 (the 1st) and to = Today+13
					// (the 30th).
					this.m_dtDateFrom = DateTime.Today.AddDays(-1 * DateTime.Today.Day + 1);
					this.m_dtDateTo = DateTime.Today.AddDays(DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month) - DateTime.Today.Day);
					break;
				case 3: //bieżący kwartał
					// The quarter comes from the current month, e.g. month 5 gives 1 April to 30
					// June.
					switch (DateTime.Today.Month)
					{
						case 1:
						case 2:
						case 3:
							this.m_dtDateFrom = new DateTime(DateTime.Today.Year, 1, 1);
							this.m_dtDateTo = new DateTime(DateTime.Today.Year, 3, DateTime.DaysInMonth(DateTime.Today.Year, 3));
							break;
						case 4:
						case 5:
						case 6:
							this.m_dtDateFrom = new DateTime(DateTime.Today.Year, 4, 1);
							this.m_dtDateTo = new DateTime(DateTime.Today.Year, 6, DateTime.DaysInMonth(DateTime.Today.Year, 6));
							break;
						case 7:
						case 8:
						case 9:
							this.m_dtDateFrom = new DateTime(DateTime.Today.Year, 7, 1);
							this.m_dtDateTo = new DateTime(DateTime.Today.Year, 9, DateTime.DaysInMonth(DateTime.Today.Year, 9));
							break;
						case 10:
						case 11:
						case 12:
							this.m_dtDateFrom = new DateTime(DateTime.Today.Year, 10, 1);
							this.m_dtDateTo = new DateTime(DateTime.Today.Year, 12, 31);
							break;
					}
					break;
				case 4: //bieżący rok
					this.m_dtDateFrom = new DateTime(DateTime.Today.Year, 1, 1);
					this.m_dtDateTo = new DateTime(DateTime.Today.Year, 12, 31);
					break;
				case 5: //ostatnie 7 dni
					// Covers eight calendar days, since both ends are inclusive; likewise case 6
					// covers 31 days.
					this.m_dtDateFrom = DateTime.Today.AddDays(-7);
					this.m_dtDateTo = DateTime.Today;
					break;
				case 6: //ostatnie 30 dni
					this.m_dtDateFrom = DateTime.Today.AddDays(-30);
					this.m_dtDateTo = DateTime.Today;
					break;
				case 7: //dowolny miesiąc
					// On cancel, the previous index is restored under m_bLoadForm so this handler
					// does not fire again, and the method returns without reloading.
					frm = new frmOkres(true, this.m_dtDateFrom, this.m_dtDateTo);
					if (frm.ShowDialog(this) == DialogResult.OK)
					{
						this.m_dtDateFrom = frm.GetDateFrom();
						this.m_dtDateTo = frm.GetDateTo();
						frm.Dispose();
					}
					else
					{
						frm.Dispose();
						this.m_bLoadForm = true;
						this.tcmbOkres.ComboBox.SelectedIndex = this.m_iLastSelected;
						this.m_bLoadForm = false;
						return;
					}
					break;
				case 8: //dowolny okres
					frm = new frmOkres(false, this.m_dtDateFrom, this.m_dtDateTo);
					if (frm.ShowDialog(this) == DialogResult.OK)
					{
						this.m_dtDateFrom = frm.GetDateFrom();
						this.m_dtDateTo = frm.GetDateTo();
						frm.Dispose();
					}
					else
					{
						frm.Dispose();
						this.m_bLoadForm = true;
						this.tcmbOkres.ComboBox.SelectedIndex = this.m_iLastSelected;
						this.m_bLoadForm = false;
						return;
					}
					break;
				case 9: //(nieokreślone)
					this.m_bNotSetDate = true;
					break;
			}			
			// Same order as the refresh: query, filter, then restore the sort column chosen before
			// GetData reset it.
			this.GetData();
			
			this.DoFilter();
			
			SortList(this.mnUporzadkuj.DropDownItems[this.myResultGrid.SortedColumn - 1], null);
			
			// Saved only after a successful reload, so a cancelled dialog goes back to the last
			// good period.
			this.m_iLastSelected = this.tcmbOkres.ComboBox.SelectedIndex;

			this.SetLabelValue();
		}
		#endregion
		
		#region metody - procedury i funkcje
		
		//pobieraie danych do grida
		private void GetData()
		{
			// Replaces the grid source with a fresh query result, formats the columns and resets
			// the sort to column 1 ascending.
			string SQLText;

			// Re-entry guard; the flag is cleared in the finally block even if the query throws,
			// and the exception still propagates.
			if (this.m_bProcessing) return;
			this.m_bProcessing = true;
			Cursor myCursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			this.lWait.Visible = true;
			this.Refresh();
			
			try
			{
				// w_IsSelect starts as 0 in every row and holds the tick; the recipient's name
				// comes from the address history row.
				SQLText = "SELECT (0) AS w_IsSelect, dok_DataWyst, dok_NrPelny, HistKh.adrh_Nazwa, dok_WartBrutto, dok_Waluta, dok_Id FROM dok__Dokument";
			
				SQLText += " INNER JOIN adr_Historia AS HistKh ON dok__Dokument.dok_OdbiorcaAdreshId = HistKh.adrh_Id";

				SQLText += " WHERE (dok_Typ = 11) AND (dok_DoDokId IS NULL)";

				// The first warehouse item has value 0 and means all warehouses, so no condition
				// is added.
				if ((int)((ComboItem)this.tcmbMagazyn.SelectedItem).Value > 0)
				{
					SQLText += " AND " + string.Format("dok_MagId = {0}", (int)((ComboItem)this.tcmbMagazyn.SelectedItem).Value);
				}

				if (!this.m_bNotSetDate)
				{
					// Dates go into the text as dd-MM-yyyy literals, both bounds inclusive.
					SQLText += " AND (dok_DataWyst >= '" + this.m_dtDateFrom.ToString("dd-MM-yyyy") + "')";
					SQLText += " AND (dok_DataWyst <= '" + this.m_dtDateTo.ToString("dd-MM-yyyy") + "')";
				}

				// The empty category item has value 0 and means no category condition.
				if ((int)((ComboItem)this.tcmbKategoria.SelectedItem).Value > 0)
				{
					SQLText += " AND " + string.Format("dok_KatId = {0}", (int)((ComboItem)this.tcmbKategoria.SelectedItem).Value);
				}
			
				// The status counters are reset here because every row of the new view comes back
				// unticked.
				DataView dataView = DataInterface.GetDataView(m_Connection, SQLText);
				this.lPozycjeWszystkie.Text = dataView.Count.ToString();
				this.lIloscZaznaczonych.Text = "0";
				this.myResultGrid.DataSource = dataView;
			
				// Must follow the DataSource assignment, since FormatGrid reads column indexes
				// from gv.dataView.Table.
				this.FormatGrid(this.myResultGrid);
			
				this.myResultGrid.SortAscent = true;
				this.myResultGrid.SortedColumn = 1;
				this.myResultGrid.MakeSort();

				this.ActiveControl = this.myResultGrid;
				this.myResultGrid.Focus();
				// Lets pending messages, such as repaints, run before the wait label is hidden.
				Application.DoEvents();
			}
			finally
			{
				this.Cursor = myCursor;
				this.lWait.Visible = false;
				this.m_bProcessing = false;
			}
			this.Refresh();
			
			this.myResultGrid.Focus();
		}

		//formatowanie tabeli
		private void FormatGrid(GridView gv)
		{
			DataGridColumnStyle contentCol;
			DataGridTableStyle myTableSytle = new DataGridTableStyle();
			RegistryKey pathKey = null;
			int w;

			// The key is created when missing so the later reads have a key to use.
			gv.RegisterPrefsPath = DataInterface.AppRegistryPath + "\\WydaniaZewnetrzne";
			pathKey = Registry.CurrentUser.OpenSubKey(gv.RegisterPrefsPath);
			if (pathKey == null)
			{
				pathKey = Registry.CurrentUser.CreateSubKey(gv.RegisterPrefsPath);
			}

			// The empty header matters: SortList skips columns with empty headers, so sort
			// numbering starts at Id as 1.
			contentCol = new DataGridBoolColumn();
			contentCol.Width = 20;
			contentCol.MappingName = "w_IsSelect";
			contentCol.HeaderText = string.Empty;
			((DataGridBoolColumn)contentCol).AllowNull = false;
			((DataGridBoolColumn)contentCol).TrueValue = 1;
			((DataGridBoolColumn)contentCol).FalseValue = 0;
			contentCol.ReadOnly = false;
			myTableSytle.GridColumnStyles.Add(contentCol);

			contentCol = new TextColumn(gv, gv.Font);
			((TextColumn)contentCol).ListNumber = gv.dataView.Table.Columns.IndexOf("dok_Id");
			contentCol.MappingName = "dok_Id";
			contentCol.HeaderText = "Id";
			contentCol.ReadOnly = false;
			w = 50;
			// A missing value returns the default w; a stored value that does not parse as an
			// integer makes TryParse write 0 into w.
			if (pathKey != null) Int32.TryParse(pathKey.GetValue(contentCol.HeaderText, w).ToString(), out w);
			contentCol.Width = w;
			myTableSytle.GridColumnStyles.Add(contentCol);

			contentCol = new DateColumn(gv, gv.Font);
			contentCol.MappingName = "dok_DataWyst";
			((DateColumn)contentCol).ListNumber = gv.dataView.Table.Columns.IndexOf(contentCol.MappingName);
			contentCol.HeaderText = "Data";
			((DateColumn)contentCol).StringFormat = "yyyy-MM-dd";
			contentCol.ReadOnly = false;
			w = 100;
			if (pathKey != null) Int32.TryParse(pathKey.GetValue(contentCol.HeaderText, w).ToString(), out w);
			contentCol.Width = w;
			myTableSytle.GridColumnStyles.Add(contentCol);

			contentCol = new TextColumn(gv, gv.Font);
			contentCol.MappingName = "dok_NrPelny"; 
			((TextColumn)contentCol).ListNumber = gv.dataView.Table.Columns.IndexOf(contentCol.MappingName);
			contentCol.HeaderText = "Numer";
			contentCol.ReadOnly = false;
			w = 160;
			if (pathKey != null) Int32.TryParse(pathKey.GetValue(contentCol.HeaderText, w).ToString(), out w);
			contentCol.Width = w;
			myTableSytle.GridColumnStyles.Add(contentCol);

			contentCol = new TextColumn(gv, gv.Font);
			contentCol.MappingName = "adrh_Nazwa"; 
			((TextColumn)contentCol).ListNumber = gv.dataView.Table.Columns.IndexOf(contentCol.MappingName);
			contentCol.HeaderText = "Kontrahent";
			contentCol.ReadOnly = false;
			w = 200;
			if (pathKey != null) Int32.TryParse(pathKey.GetValue(contentCol.HeaderText, w).ToString(), out w);
			contentCol.Width = w;
			myTableSytle.GridColumnStyles.Add(contentCol);

			contentCol = new TextColumn(gv, gv.Font);
			contentCol.MappingName = "dok_WartBrutto"; 
			((TextColumn)contentCol).ListNumber = gv.dataView.Table.Columns.IndexOf(contentCol.MappingName);
			contentCol.HeaderText = "Wartość";
			contentCol.ReadOnly = false;
			((TextColumn)contentCol).StringAlignment = StringAlignment.Far;
			((TextColumn)contentCol).StringFormat = "{0:#,##0.00}";
			w = 100;
			if (pathKey != null) Int32.TryParse(pathKey.GetValue(contentCol.HeaderText, w).ToString(), out w);
			contentCol.Width = w;
			myTableSytle.GridColumnStyles.Add(contentCol);
			
			contentCol = new TextColumn(gv, gv.Font);
			contentCol.MappingName = "dok_Waluta"; 
			((TextColumn)contentCol).ListNumber = gv.dataView.Table.Columns.IndexOf(contentCol.MappingName);
			contentCol.HeaderText = "Waluta";
			contentCol.ReadOnly = false;
			w = 60;
			if (pathKey != null) Int32.TryParse(pathKey.GetValue(contentCol.HeaderText, w).ToString(), out w);
			contentCol.Width = w;
			myTableSytle.GridColumnStyles.Add(contentCol);

			// Default row height is the font height times 1.25, truncated, times RowLines; e.g. 13
			// px gives 16 per line.
			w = (int)(this.Font.GetHeight() * 1.25) * gv.RowLines;
			Int32.TryParse(pathKey.GetValue("RowHeight", w).ToString(), out w);
			pathKey.Close();
			gv.RowHeight = w;

			// The old styles are cleared so only this style applies; it binds through MappingName
			// equal to the table name.
			this.myResultGrid.TableStyles.Clear();
			myTableSytle.AllowSorting = false;
			myTableSytle.AlternatingBackColor = System.Drawing.Color.FromArgb(240,240,240);
			myTableSytle.BackColor = Color.White;
			myTableSytle.ColumnHeadersVisible = true;
			myTableSytle.DataGrid = gv;
			myTableSytle.ForeColor = gv.ForeColor;
			myTableSytle.GridLineColor = System.Drawing.Color.FromArgb(231, 231, 234);
			myTableSytle.HeaderBackColor = System.Drawing.Color.Gray;
			myTableSytle.HeaderForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			myTableSytle.MappingName = gv.dataView.Table.TableName;
			myTableSytle.RowHeadersVisible = false;
			myTableSytle.RowHeaderWidth = 0;
			myTableSytle.SelectionBackColor = System.Drawing.Color.FromArgb(12, 7, 169);
			myTableSytle.SelectionForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.myResultGrid.TableStyles.Add(myTableSytle);
		}

		//filtrowanie danych
		private void DoFilter()
		{
			// The base condition lets each further clause be added with a leading AND.
			string strFilter = "(dok_Id <> -1)";

			if (this.myFilter != null)
			{
				if (this.myFilter.txtNumer.Text.Trim().Length > 0)
				{
					strFilter += " AND (dok_NrPelny LIKE '%" + EscapeLikeValue(this.myFilter.txtNumer.Text.Trim()) + "%')";
				}
				
				if (this.myFilter.txtKontrahent.Text.Trim().Length > 0)
				{
					strFilter += " AND (adrh_Nazwa LIKE '%" + EscapeLikeValue(this.myFilter.txtKontrahent.Text.Trim()) + "%')";
				}
			}

			this.myResultGrid.dataView.RowFilter = strFilter;
			this.lIloscWidoczne.Text = this.myResultGrid.dataView.Count.ToString();
		}
		
		// zabezpieczenie znaków specjalnych w wyrażeniu LIKE filtra
		private static string EscapeLikeValue(string value)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char ch in value)
			{
				if (ch == '*' || ch == '%' || ch == '[' || ch == ']') sb.Append('[').Append(ch).Append(']');
				else if (ch == '\'') sb.Append("''");
				else sb.Append(ch);
			}
			return sb.ToString();
		}
		
		/// <summary>
		/// Sums the widths of the columns left of the named one to get its x offset; the height is
		/// 0. If no column matches, x is the total width and the width is 0.
		/// </summary>
		private Rectangle GetColumnBounds(string name)
		{
			int x = 0;
			int iWidth = 0;
			
			foreach(DataGridColumnStyle c in this.myResultGrid.TableStyles[0].GridColumnStyles)
			{
				if (c.MappingName == name)
				{
					iWidth = c.Width;
					break;
				}
				else
				{
					x += c.Width;
				}
			}
			
			return new Rectangle(x, 0, iWidth, 0);
		}
		
		/// <summary>
		/// Handles the ascending and descending items, and the column items whose Tag holds a
		/// MappingName. A column item's 1-based number counts only columns with a header, so the
		/// checkbox column is skipped.
		/// </summary>
		void SortList(object sender, EventArgs arg)
		{
			if (sender.Equals(this.mnRosnaco))
			{
				this.mnRosnaco.Checked = true;
				this.mnMalejaco.Checked = false;
				this.myResultGrid.SortAscent = true;
			}
			else
			{
				if (sender.Equals(this.mnMalejaco))
				{
					this.mnRosnaco.Checked = false;
					this.mnMalejaco.Checked = true;
					this.myResultGrid.SortAscent = false;
				}
				else
				{
					int iLp = 0;
					int iCol = 0;
					
					foreach(DataGridColumnStyle c in this.myResultGrid.TableStyles[0].GridColumnStyles)
					{
						if (c.HeaderText.Length > 0)
						{
							iLp++;
							// If no column matches the Tag, iCol stays 0 and is still passed to
							// the grid.
							if (c.MappingName == ((ToolStripMenuItem)sender).Tag.ToString())
							{
								((ToolStripMenuItem)sender).Checked = true;
								iCol = iLp;
							}
						}
					}
					
					this.myResultGrid.SortedColumn = iCol;
				}
			}
			this.myResultGrid.MakeSort();
		}
		
		/// <summary>
		/// Syncs the menu with the grid's sort state: item i is checked when i equals SortedColumn
		/// - 1, and the direction items follow SortAscent.
		/// </summary>
		void SortChanged(Object sender, EventArgs arg)
		{
			for (int i = 0; i < this.mnUporzadkuj.DropDownItems.Count; i++)
			{
				if (i == this.myResultGrid.SortedColumn - 1)
				{
					((ToolStripMenuItem)this.mnUporzadkuj.DropDownItems[i]).Checked = true;
				}
				else
				{
					((ToolStripMenuItem)this.mnUporzadkuj.DropDownItems[i]).Checked = false;
				}
			}
			
			if (this.myResultGrid.SortAscent)
			{
				this.mnRosnaco.Checked = true;
				this.mnMalejaco.Checked = false;
			}
			else
			{
				this.mnRosnaco.Checked = false;
				this.mnMalejaco.Checked = true;
			}
		}

		//zaznaczanie/odznaczanie wierszy
		private void CheckUnCheckRow(bool A_bHitTest, int A_x, int A_y)
		{
			if (A_bHitTest)
			{
				if (this.myResultGrid.HitTest(A_x,A_y).Type != DataGrid.HitTestType.Cell) return;
				if (myResultGrid.Count == 0 || this.myResultGrid.CurrentCell.ColumnNumber != 0) return;
			}
			else
			{
				if (myResultGrid.Count == 0 || this.myResultGrid.CurrentCell.RowNumber < 0) return;
			}

			int iCount = 0;
			// The label text is the counter's only store; if it does not parse, counting restarts
			// from 0.
			int.TryParse(this.lIloscZaznaczonych.Text, out iCount);
			
			if (this.myResultGrid.dataView[this.myResultGrid.CurrentRowIndex]["w_IsSelect"].ToString() == "1")
			{
				this.myResultGrid.dataView[this.myResultGrid.CurrentRowIndex]["w_IsSelect"] = 0;
				iCount--;
			}
			else
			{
				this.myResultGrid.dataView[this.myResultGrid.CurrentRowIndex]["w_IsSelect"] = 1;
				iCount++;
			}
			this.lIloscZaznaczonych.Text = iCount.ToString();
			
			this.myResultGrid.Invalidate();
		}

		// zapisuje do status baru informację o okresie jakiego dotyczy raport
		private void SetLabelValue()
		{
			this.lOkres.Text = this.m_bNotSetDate ? String.Empty : String.Format("od {0} do {1}", this.m_dtDateFrom.ToString("dd-MM-yyyy"), this.m_dtDateTo.ToString("dd-MM-yyyy"));
		}

		//zapis w rejestrze wartości atrybutów okna
		private void WriteToRegistry()
		{
			RegistryKey MyRegistry;
			string Reg;
			
			Reg = DataInterface.AppRegistryPath + "\\WydaniaZewnetrzne";
			if (this.WindowState != FormWindowState.Minimized)
			{
				MyRegistry = Registry.CurrentUser.OpenSubKey(Reg, true);
				if (MyRegistry == null)
				{
					MyRegistry = Registry.CurrentUser.CreateSubKey(Reg);
				}

				if (MyRegistry != null)
				{
					MyRegistry.SetValue("State", (int)this.WindowState);
					if (WindowState == FormWindowState.Normal)
					{
						MyRegistry.SetValue("X", this.Left);
						MyRegistry.SetValue("Y", this.Top);
						MyRegistry.SetValue("Width", this.Width);
						MyRegistry.SetValue("Height", this.Height);
					}
					MyRegistry.Close();
				}
			}
			
			MyRegistry = Registry.CurrentUser.OpenSubKey(Reg, true);
			if (MyRegistry == null)
			{
				MyRegistry = Registry.CurrentUser.CreateSubKey(Reg);
			}

			if (MyRegistry != null)
			{
				MyRegistry.SetValue("RowHeight", this.myResultGrid.RowHeight);
				MyRegistry.Close();
			}
		}
		
		/// <summary>
		/// Window settings are written each time the form closes.
		/// </summary>
		void frmWydaniaZewnetrzneClosed(object sender, FormClosedEventArgs e)
		{
			this.WriteToRegistry();
		}
		
		/// <summary>
		/// Shared by the warehouse and category combos; skipped during programmatic changes or
		/// while work is running.
		/// </summary>
		void TcmbSelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.m_bLoadForm || this.m_bProcessing) return;
			
			this.GetData();
			
			this.DoFilter();
			
			this.SortList(this.mnUporzadkuj.DropDownItems[this.myResultGrid.SortedColumn - 1], null);
		}
		
		/// <summary>
		/// Fills the combos, reads the settings, picks the default warehouse, loads the data once,
		/// then restores window state from the registry. On error it shows the message and
		/// rethrows.
		/// </summary>
		void frmWydaniaZewnetrzneLoad(object sender, EventArgs e)
		{
			RegistryKey registryKey = null;
			
			Cursor myCursor = this.Cursor;
			string strMyRegistry = DataInterface.AppRegistryPath + "\\WydaniaZewnetrzne";
			
			Version version = Assembly.GetExecutingAssembly().GetName().Version;
			this.Text = this.Text + string.Format(" - {0}.{1}", version.Major, version.Minor);
			
			try
			{
				// The grid's SortChanged event keeps the sort menu checks in step with the grid.
				this.myResultGrid.SortChanged += new EventHandler(this.SortChanged);
				
				using (OleDbCommand dCommand = new OleDbCommand("", this.m_Connection))
				{
					// Only warehouses with mag_Status = 1 are listed, after an "all" item with
					// value 0.
					dCommand.CommandText = "SELECT mag_Id, (mag_Symbol + ' - ' + mag_Nazwa) AS w_Nazwa FROM sl_Magazyn WHERE mag_Status = 1 ORDER BY mag_Symbol";
					OleDbDataReader dReader = dCommand.ExecuteReader();
					this.tcmbMagazyn.Items.Clear();
					this.tcmbMagazyn.Items.Add(new ComboItem("> wszystkie <", 0));
					while (dReader.Read())
					{
						this.tcmbMagazyn.Items.Add(new ComboItem(dReader.GetString(1), dReader.GetInt32(0)));
					}
					dReader.Close();
					
					dCommand.CommandText = "SELECT kat_Id, kat_Nazwa FROM sl_Kategoria ORDER BY kat_Nazwa";
					dReader = dCommand.ExecuteReader();
					this.tcmbKategoria.Items.Clear();
					this.tcmbKategoria.Items.Add(new ComboItem(string.Empty, 0));
					while (dReader.Read())
					{
						this.tcmbKategoria.Items.Add(new ComboItem(dReader.GetString(1), dReader.GetInt32(0)));
					}
					dReader.Close();
				}
				
				// pobranie parametrów modułu
				this.ReadParameters();
				
				// The flag keeps the combo handlers from querying on each assignment, so the data
				// is loaded only once by the GetData call below.
				m_bLoadForm = true;
				if (this.tcmbMagazyn.Items.Count > 0) this.tcmbMagazyn.SelectedIndex = 0;
				if (this.tcmbKategoria.Items.Count > 0) this.tcmbKategoria.SelectedIndex = 0;
				
				// ustawienie parametrowo w comboboxach
				for (int i = 0; i < this.tcmbMagazyn.Items.Count; i++)
				{
					if (_defaultMag == (int)((ComboItem)this.tcmbMagazyn.Items[i]).Value)
					{
						this.tcmbMagazyn.SelectedIndex = i;
						break;
					}
				}
				
				m_bLoadForm = false;
				// zapis wartości w wypełnienie grida
				this.GetData();
				this.DoFilter();
				
				// Index 0 matches the Today dates the fields already hold, so no reload is needed.
				m_bLoadForm = true;
				this.tcmbOkres.ComboBox.SelectedIndex = 0;
				m_bLoadForm = false;
				this.SetLabelValue();
				
				registryKey = Registry.CurrentUser.OpenSubKey(strMyRegistry);
				if (registryKey == null)
				{
					registryKey = Registry.CurrentUser.CreateSubKey(strMyRegistry);
				}

				if (registryKey != null)
				{
					//Stan okna w jakim było zamknięte (0 - normal, 1 - minimized, 2 - maximized)
					int w;
					// GetValue returns the boxed default enum when the value is absent, which
					// still casts to int.
					if ((int)registryKey.GetValue("State", FormWindowState.Normal) == (int)FormWindowState.Maximized)
					{
						this.WindowState = FormWindowState.Maximized;
					}
					else
					{
						// ustawienie okna na podstawie wartości rejestra
						w = m_StartWidth;
						Int32.TryParse(registryKey.GetValue("Width", w).ToString(), out w);
						this.Width = w;
						
						w = m_StartHeight;
						Int32.TryParse(registryKey.GetValue("Height", w).ToString(), out w);
						this.Height = w;
						
						// Without a stored position the form is centered on the primary screen,
						// e.g. screen width 1920 and width 700 give Left 610.
						w = (Screen.PrimaryScreen.Bounds.Width - this.Width) / 2;
						Int32.TryParse(registryKey.GetValue("X", w).ToString(), out w);
						this.Left = w;
						
						w = (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2;
						Int32.TryParse(registryKey.GetValue("Y", w).ToString(), out w);
						this.Top = w;
					}
					// Re-centers the wait label for the restored size.
					this.frmWydaniaZewnetrzneResizeEnd(null, null);
					registryKey.Close();
				}
			}
			catch (Exception exp)
			{
				MessageBox.Show(exp.Message);
				throw exp;
			}
		}
		
		/// <summary>
		/// Centers the wait label over the grid.
		/// </summary>
		void frmWydaniaZewnetrzneResizeEnd(object sender, EventArgs e)
		{
			this.lWait.Top = this.myResultGrid.Top + (this.myResultGrid.Height - this.lWait.Height) / 2;
			this.lWait.Left = this.myResultGrid.Left + (this.myResultGrid.Width - this.lWait.Width) / 2;
		}
		
		//parametry
		void mnParametry_Click(object sender, EventArgs e)
		{
			using(frmParametryWZ frm = new frmParametryWZ(m_Connection))
			{
				if (frm.ShowDialog(this) == DialogResult.OK)
				{
					this.ReadParameters();
					this.MnOdswiezClick(null, null);
				}
			}
		}
		
		#region metody - inicjalizacji
		
		/// <summary>
		/// Reads two settings from adr__Ewid rows picked by ControlTools symbols: the card payment
		/// form id from adr_Telefon and the default warehouse from adr_Kod. Null or non-numeric
		/// values give 0; a missing row keeps the previous value.
		/// </summary>
		private void ReadParameters()
		{
			#region odczyt ustawień modułu
			using (OleDbCommand cmd = this.m_Connection.CreateCommand())
			{
				cmd.CommandText = "SELECT adr_Telefon FROM adr__Ewid WHERE (adr_Symbol LIKE ?)";
				cmd.Parameters.AddWithValue("@symbol", ControlTools.SymbolZest3);
				using (OleDbDataReader dr = cmd.ExecuteReader())
				{
					if (dr.Read())
					{
						int i = 0;
						if (!Convert.IsDBNull(dr.GetValue(0))) int.TryParse(dr.GetValue(0).ToString(), out i);
						_idFormyPlatnosciKarta = i;
					}
					dr.Close();
				}
				
				//Wczytanie domyślnego magazynu
				cmd.CommandText = "SELECT adr_Kod FROM adr__Ewid WHERE (adr_Symbol LIKE ?)";
				// OleDb binds ? placeholders by position, so the old parameter is removed before
				// the new symbol is bound.
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("@symbol", ControlTools.SymbolZest2);
				using (OleDbDataReader dr = cmd.ExecuteReader())
				{
					if (dr.Read())
					{
						int i = 0;
						if (!Convert.IsDBNull(dr.GetValue(0))) int.TryParse(dr.GetValue(0).ToString(), out i);
						_defaultMag = i;
					}
					dr.Close();
				}
			}
			#endregion
		}
		#endregion
		
		#endregion
		
		#region Windows Forms Designer
		
		/// <summary>
		/// Container for designer-created components, disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ToolStripLabel lOkres;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		private System.Windows.Forms.ToolStripButton tbtnWystaw;
		private System.Windows.Forms.ToolStripMenuItem mnWystaw;
		private System.Windows.Forms.ToolStripMenuItem mnWartosc;
		private System.Windows.Forms.ToolStripMenuItem mnData;
		private System.Windows.Forms.ToolStripMenuItem mnKontrahent;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem mnNumer;
		private System.Windows.Forms.ToolStripMenuItem mnOdznaczWszystkie;
		private System.Windows.Forms.ToolStripMenuItem mnZaznaczWszystkie;
		private System.Windows.Forms.ToolStripMenuItem mnEdycja;
		private System.Windows.Forms.ToolStripButton tbDeleteFilter;
		private System.Windows.Forms.ToolStripButton tbFilter;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem mnDeleteFilter;
		private System.Windows.Forms.ToolStripMenuItem mnFilter;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private Sirius.GridView myResultGrid;
		private System.Windows.Forms.Label lWait;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mnZestawienie;
		private System.Windows.Forms.ToolStripMenuItem mnWidok;
		private System.Windows.Forms.ToolStripMenuItem mnZakoncz;
		private System.Windows.Forms.ToolStripMenuItem mnUporzadkuj;
		private System.Windows.Forms.ToolStripMenuItem mnRosnaco;
		private System.Windows.Forms.ToolStripMenuItem mnMalejaco;
		private System.Windows.Forms.ToolStripMenuItem mnOdswiez;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStrip myToolStrip;
		private System.Windows.Forms.MenuStrip myMainMenu;
		private System.Windows.Forms.ToolStripLabel toolStripLabel5;
		private System.Windows.Forms.ToolStripComboBox tcmbMagazyn;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripComboBox tcmbOkres;
		private System.Windows.Forms.ToolStripMenuItem mnWaluta;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem mnId;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel lPozycjeWszystkie;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private System.Windows.Forms.ToolStripStatusLabel lIloscWidoczne;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
		private System.Windows.Forms.ToolStripStatusLabel lIloscZaznaczonych;
		private System.Windows.Forms.ToolStripLabel toolStripLabel6;
		private System.Windows.Forms.ToolStripComboBox tcmbKategoria;
		private System.Windows.Forms.ToolStripMenuItem mnParametry;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		
		/// <summary>
		/// Disposes the designer components when disposing is true, then the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds the menus, toolbar, grid and status bar and wires their events. Each mnUporzadkuj
		/// item's Tag holds a column MappingName, and the items' order must match the grid column
		/// order used by SortedColumn.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWydaniaZewnetrzne));
			this.myMainMenu = new System.Windows.Forms.MenuStrip();
			this.mnZestawienie = new System.Windows.Forms.ToolStripMenuItem();
			this.mnWystaw = new System.Windows.Forms.ToolStripMenuItem();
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
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
			this.tcmbKategoria = new System.Windows.Forms.ToolStripComboBox();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.tcmbOkres = new System.Windows.Forms.ToolStripComboBox();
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
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnParametry = new System.Windows.Forms.ToolStripMenuItem();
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
				this.toolStripMenuItem4,
				this.mnParametry,
				this.toolStripMenuItem1,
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
			this.mnWystaw.Text = "&Wystaw FS";
			this.mnWystaw.Click += new System.EventHandler(this.MnWystawClick);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(177, 6);
			// 
			// mnZakoncz
			// 
			this.mnZakoncz.Name = "mnZakoncz";
			this.mnZakoncz.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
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
				this.toolStripSeparator3,
				this.toolStripLabel6,
				this.tcmbKategoria,
				this.toolStripSeparator2,
				this.toolStripLabel3,
				this.tcmbOkres,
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
			this.tbtnWystaw.Size = new System.Drawing.Size(83, 22);
			this.tbtnWystaw.Text = "Wystaw FS";
			this.tbtnWystaw.ToolTipText = "Dla wybranych wydań zewnętrznych wystaw faktury";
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
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// toolStripLabel6
			// 
			this.toolStripLabel6.Name = "toolStripLabel6";
			this.toolStripLabel6.Size = new System.Drawing.Size(60, 22);
			this.toolStripLabel6.Text = "Kategoria:";
			// 
			// tcmbKategoria
			// 
			this.tcmbKategoria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tcmbKategoria.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.tcmbKategoria.Name = "tcmbKategoria";
			this.tcmbKategoria.Size = new System.Drawing.Size(120, 25);
			this.tcmbKategoria.SelectedIndexChanged += new System.EventHandler(this.TcmbSelectedIndexChanged);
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
			this.myResultGrid.AlternatingBackColor = System.Drawing.Color.FromArgb(247, 247, 248);
			this.myResultGrid.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.myResultGrid.BackgroundColor = System.Drawing.SystemColors.Control;
			this.myResultGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.myResultGrid.CaptionVisible = false;
			this.myResultGrid.DataMember = "";
			this.myResultGrid.DisableSearch = false;
			this.myResultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.myResultGrid.FlatMode = true;
			this.myResultGrid.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.myResultGrid.GridLineColor = System.Drawing.Color.FromArgb(231, 231, 234);
			this.myResultGrid.HeaderBackColor = System.Drawing.Color.FromArgb(190, 190, 194);
			this.myResultGrid.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.myResultGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.myResultGrid.Location = new System.Drawing.Point(0, 49);
			this.myResultGrid.Multiselect = false;
			this.myResultGrid.Name = "myResultGrid";
			this.myResultGrid.ReadOnly = true;
			this.myResultGrid.RowFilter = null;
			this.myResultGrid.RowHeadersVisible = false;
			this.myResultGrid.SelectedRowsId = new List<int>();
			this.myResultGrid.SelectionBackColor = System.Drawing.Color.FromArgb(178, 180, 191);
			this.myResultGrid.SelectionForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			this.myResultGrid.Size = new System.Drawing.Size(752, 255);
			this.myResultGrid.SortByZeroColumn = false;
			this.myResultGrid.TabIndex = 2;
			this.myResultGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
				this.dataGridTableStyle1});
			this.myResultGrid.TabStop = false;
			this.myResultGrid.CurrentCellChanged += new System.EventHandler(this.MyResultGridCurrentCellChanged);
			this.myResultGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyResultGridKeyDown);
			this.myResultGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyResultGridMouseClick);
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.AllowSorting = false;
			this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.Color.FromArgb(240, 240, 240);
			this.dataGridTableStyle1.BackColor = System.Drawing.Color.White;
			this.dataGridTableStyle1.DataGrid = this.myResultGrid;
			this.dataGridTableStyle1.GridLineColor = System.Drawing.Color.FromArgb(231, 231, 234);
			this.dataGridTableStyle1.HeaderBackColor = System.Drawing.Color.FromArgb(190, 190, 194);
			this.dataGridTableStyle1.HeaderForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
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
			this.mnParametry.Click += new System.EventHandler(this.mnParametry_Click);
			// 
			// frmWydaniaZewnetrzne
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
			this.MinimumSize = new System.Drawing.Size(500, m_StartHeight);
			this.Name = "frmWydaniaZewnetrzne";
			this.Text = "Wydania zewnętrzne";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmWydaniaZewnetrzneClosed);
			this.Load += new System.EventHandler(this.frmWydaniaZewnetrzneLoad);
			this.ResizeEnd += new System.EventHandler(this.frmWydaniaZewnetrzneResizeEnd);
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
