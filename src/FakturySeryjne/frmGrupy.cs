/*
 * A modal dialog that loads rows from sl_GrupaKh over an OLE DB connection into a grid with a
 * checkbox column, and returns the ids of the rows the user checks. The constructor only stores
 * the connection string. Load gives the grid an empty table and styles, sorts it, opens the
 * connection and lets GetData swap in a filled view. Each row's w_IsSelect column holds 0 or 1;
 * mouse, Space and the Edycja items change it. Wybierz turns the checked rows into Wybrane and
 * IloscWybranych, then closes with OK, and FormClosed releases the connection.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using ADODB;
using Sirius;
using InsERT;

namespace FakturySeryjne
{
	public class frmGrupy : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ToolStripMenuItem mnWybierz;
		private System.Windows.Forms.ToolStripButton tcmdWybierz;
		private System.Windows.Forms.ToolStripMenuItem mnNazwa;
		private System.Windows.Forms.ToolStripMenuItem mnOdznaczWszystkie;
		private System.Windows.Forms.ToolStripMenuItem mnZaznaczWszystkie;
		private System.Windows.Forms.ToolStripMenuItem mnEdycja;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private Sirius.GridView myResultGrid;
		private System.Windows.Forms.Label lWait;
		private System.Windows.Forms.ToolStripMenuItem mnZestawienie;
        private System.Windows.Forms.ToolStripMenuItem mnWidok;
		private System.Windows.Forms.ToolStripMenuItem mnZakoncz;
		private System.Windows.Forms.ToolStripMenuItem mnUporzadkuj;
		private System.Windows.Forms.ToolStripMenuItem mnRosnaco;
		private System.Windows.Forms.ToolStripMenuItem mnMalejaco;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private IContainer components;
		private System.Windows.Forms.ToolStrip myToolStrip;
		private System.Windows.Forms.MenuStrip myMainMenu;

		// Connection with database.
		private OleDbConnection m_Connection = null;

		// Connection string.
		string m_strConnectionString = string.Empty;

		// Numery identyfikatorów rekordow, które użytkownik zaznaczył na liście.
		string m_strWybrane = string.Empty;

		/// <summary>
		/// Number of ids appended to m_strWybrane by the last MnWybierzClick.
		/// </summary>
		int m_IloscWybranych = 0;
        /// <summary>
        /// Used as the form's minimum width in InitializeComponent.
        /// </summary>
        const int m_StartWidth = 400;
        const int m_StartHeight = 360;
        /// <summary>
        /// Width of the checkbox column in FormatGrid.
        /// </summary>
        const int m_MinColumnWidth = 20;
		
		/// <summary>
		/// Space-separated w_Id values, for example "7 12". MnWybierzClick appends to this string
		/// without clearing it, so any value set before the dialog runs stays at the front.
		/// </summary>
		public string Wybrane
		{
			get { return(m_strWybrane);}
			set {m_strWybrane = value;}
		}

		public int IloscWybranych
		{
			get { return(m_IloscWybranych);}
			set {m_IloscWybranych = value;}
		}
		

		public frmGrupy(string A_strConnectionString)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// save parameters
			m_strConnectionString = A_strConnectionString;
		}
		
		private void FrmGrupyLoad(object sender, System.EventArgs e)
		{
            try
            {
                // hide columns which are not necessary
                this.myResultGrid.DataSource = GetTableStructure();
                this.FormatGrid(this.myResultGrid);

                // set focus on grid
                this.ActiveControl = this.myResultGrid;
                this.myResultGrid.Focus();
                this.myResultGrid.SortChanged += new System.EventHandler(this.SortChanged);

                // DropDownItems[0] is mnNazwa ("&1 Nazwa"). SortList strips it to "Nazwa", matches
                // the first column with a header text and sorts on column 1.
                this.SortList(this.mnUporzadkuj.DropDownItems[0], null);
                // An existing connection is reused and only opened if it is not already open.
                if (m_Connection == null)
                {
                    m_Connection = new OleDbConnection(m_strConnectionString);
                }
                if (m_Connection.State != ConnectionState.Open)
                {
                    m_Connection.Open();
                }
                this.GetData();
            }
            catch (Exception ex)
            {
                throw(ex);
            }
		}

		/// <summary>
		/// The connection is closed and disposed here, not in Dispose.
		/// </summary>
		private void FrmGrupyFormClosed(object sender, FormClosedEventArgs e)
		{

			if (m_Connection != null)
			{
				if (m_Connection.State == ConnectionState.Open)
				{
					m_Connection.Close();
				}
				m_Connection.Dispose();
			}
		}

		private void FrmGrupyResizeEnd(object sender, System.EventArgs e)
		{
			// Centres the wait label over the grid. For example, a grid 217 high and a label 33
			// high give Top = grid.Top + 92.
			this.lWait.Top = this.myResultGrid.Top + (this.myResultGrid.Height-this.lWait.Height)/2;
			this.lWait.Left = this.myResultGrid.Left + (this.myResultGrid.Width-this.lWait.Width)/2;
		}

		private void MyResultGridMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Mouse clicks toggle a row only when they land on a cell of column 0 (see
			// CheckUnCheckRow).
			this.CheckUnCheckRow(true, e.X, e.Y);
		}

		private void MyResultGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space)
			{
				// Space toggles the current row whatever column is current.
				this.CheckUnCheckRow(false, 0, 0);
			}
		}

		private void MnZaznaczWszystkieClick(object sender, System.EventArgs e)
		{
			// Every row in the table is cleared first, so rows outside the view's current row set
			// end up unchecked. Only the rows the view shows are then set to 1.
			for (int i = 0; i < myResultGrid.dataView.Table.Rows.Count; i++)
			{
				myResultGrid.dataView.Table.Rows[i]["w_IsSelect"] = 0;
			}

			for (int i = 0; i < myResultGrid.dataView.Count; i++)
			{
				myResultGrid.dataView[i]["w_IsSelect"] = 1;
			}

			this.myResultGrid.Invalidate();
		}

		private void MnOdznaczWszystkieClick(object sender, System.EventArgs e)
		{
			// Works on the table, not the view, so hidden rows are cleared too.
			for (int i = 0; i < myResultGrid.dataView.Table.Rows.Count; i++)
			{
				myResultGrid.dataView.Table.Rows[i]["w_IsSelect"] = 0;
			}

			this.myResultGrid.Invalidate();
		}

		private void MnZakonczClick(object sender, System.EventArgs e)
		{
			Close();
		}

		private void MnWybierzClick(object sender, System.EventArgs e)
		{
			this.m_IloscWybranych = 0;
			// The loop runs over the view, so ids come out in the displayed sort order. With ids 7
			// and 12 checked, the result is "7 12" and the count is 2.
			for (int i = 0; i < myResultGrid.dataView.Count; i++)
			{
				if (myResultGrid.dataView[i]["w_IsSelect"].ToString() == "1")
				{
					if (this.m_strWybrane.Length > 0)
					{
						this.m_strWybrane += " ";
					}
					this.m_strWybrane += myResultGrid.dataView[i]["w_Id"].ToString();
					this.m_IloscWybranych++;
				}
			}
			this.DialogResult = DialogResult.OK;
			Close();
		}


		/// <summary>
		/// Column positions matter: GetData fills rows by index 0, 1, 2 in this order. FormatGrid
		/// uses the table name "tabela" as the style MappingName.
		/// </summary>
		private System.Data.DataView GetTableStructure()
		{
			System.Data.DataView resultsView = new System.Data.DataView();
			System.Data.DataColumn col = null;
			resultsView.Table = new System.Data.DataTable("tabela");

			resultsView.Table.Columns.Add(new System.Data.DataColumn("w_IsSelect", System.Type.GetType("System.Int32")));
			col = new System.Data.DataColumn("w_Nazwa", System.Type.GetType("System.String"));
			col.Caption = "Nazwa";
			resultsView.Table.Columns.Add(col);
			resultsView.Table.Columns.Add(new System.Data.DataColumn("w_Id", System.Type.GetType("System.Int32")));

			return(resultsView);
		}

		private void GetData()
		{
	        System.Windows.Forms.Cursor oldCursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;
			this.lWait.Visible = true;
			this.Refresh();

			// The query returns a constant 0 as w_IsSelect, so every row starts unchecked.
			System.Data.DataView tmpView = DataInterface.GetDataView(m_Connection, "SELECT (0) AS w_IsSelect, grk_Id, grk_Nazwa FROM sl_GrupaKh");
            // DoEvents calls keep the window painting, including the wait label, while rows are
            // copied.
            System.Windows.Forms.Application.DoEvents();

			// A fresh table replaces the one bound in Load. BeginLoadData/EndLoadData suspend
			// notifications while rows are added.
			System.Data.DataView resultsView = GetTableStructure();
			resultsView.Table.Clear();
			resultsView.Table.BeginLoadData();

			for (int i=0; i<tmpView.Count; i++)
			{
                System.Windows.Forms.Application.DoEvents();
				// The array is sized to the three columns and filled by position to match
				// GetTableStructure.
				object[] rowItems = new object[resultsView.Table.Columns.Count];

				rowItems[0] = tmpView[i]["w_IsSelect"];
				rowItems[1] = tmpView[i]["grk_Nazwa"];
				rowItems[2] = tmpView[i]["grk_Id"];

				resultsView.Table.Rows.Add(rowItems);
			}
			resultsView.Table.EndLoadData();

            System.Windows.Forms.Application.DoEvents();

			this.myResultGrid.DataSource = resultsView;
			// Formatting must run again, because the styles map to the new table and ListNumber is
			// read from it.
			this.FormatGrid(this.myResultGrid);

			// Column 1 is the name column, the same index SortList computes for "Nazwa".
			this.myResultGrid.SortAscent = true;
			this.myResultGrid.SortedColumn = 1;
			this.myResultGrid.MakeSort();

			this.ActiveControl = this.myResultGrid;
			this.myResultGrid.Focus();
            System.Windows.Forms.Application.DoEvents();
			this.Cursor = oldCursor;
			this.lWait.Visible = false;
			this.Refresh();
			this.myResultGrid.Focus();
		}

		private void FormatGrid(Sirius.GridView gv)
		{
			// set default table style
            System.Windows.Forms.DataGridTableStyle tableStyle = new DataGridTableStyle();

			// set default column style
			System.Windows.Forms.DataGridColumnStyle columnStyle;

			// Checkbox select
			columnStyle = new DataGridBoolColumn();
            columnStyle.Width = m_MinColumnWidth;
			columnStyle.MappingName = "w_IsSelect";
			columnStyle.HeaderText = String.Empty;
			columnStyle.ReadOnly = false;
			((DataGridBoolColumn)columnStyle).AllowNull = false;
			((DataGridBoolColumn)columnStyle).TrueValue = 1;
			((DataGridBoolColumn)columnStyle).FalseValue = 0;
			tableStyle.GridColumnStyles.Add(columnStyle);

			// Nazwa
			columnStyle = new TextColumn(gv, this.Font);
			((TextColumn)columnStyle).ListNumber= gv.dataView.Table.Columns.IndexOf("w_Nazwa");
			columnStyle.MappingName = "w_Nazwa";
			columnStyle.HeaderText = "Nazwa";
			columnStyle.ReadOnly = false;
			columnStyle.Width = 210;

			tableStyle.GridColumnStyles.Add(columnStyle);

			// The cast happens before the multiplication. A font height of 13 gives (int)16.25 =
			// 16, multiplied by RowLines.
			gv.RowHeight = (int)(this.Font.GetHeight() * 1.25)*gv.RowLines;
			// This drops the designer's dataGridTableStyle1 and any earlier style, leaving one
			// style at index 0 for SortList and GetColumnBounds.
			gv.TableStyles.Clear();

			tableStyle.AllowSorting = false;
			tableStyle.AlternatingBackColor = Color.FromArgb(240,240,240);
			tableStyle.BackColor = Color.White;
			tableStyle.ColumnHeadersVisible = true;
			tableStyle.DataGrid = gv;
			tableStyle.ForeColor = gv.ForeColor;
			tableStyle.GridLineColor = Color.FromArgb(231, 231, 234);
			tableStyle.HeaderBackColor = Color.Gray;
			tableStyle.HeaderForeColor = Color.FromArgb(255,255,255);
			tableStyle.MappingName = gv.dataView.Table.TableName;
			tableStyle.RowHeadersVisible = false;
			tableStyle.RowHeaderWidth = 0;
			tableStyle.SelectionBackColor = Color.FromArgb(12, 7, 169);
			tableStyle.SelectionForeColor = Color.FromArgb(255,255,255);
			gv.TableStyles.Add(tableStyle);
		}

		/// <summary>
		/// Sums the widths of the columns before the named one. "w_Nazwa" gives X 20 and width 210.
		/// If the name is not found, the width is 0 and X is the total width. Y and height are
		/// always 0.
		/// </summary>
		private System.Drawing.Rectangle GetColumnBounds(string name)
		{
			int beginX = 0;
			int width = 0;

			foreach (System.Windows.Forms.DataGridColumnStyle col in this.myResultGrid.TableStyles[0].GridColumnStyles)
			{
				if (col.MappingName == name)
				{
					width = col.Width;
					break;
				}
				beginX += col.Width;
			}

			return(new Rectangle(beginX, 0, width, 0));
		}
		
		private void SortList(object sender, System.EventArgs arg)
		{
			// The direction items change only the direction and keep the current column.
			if (sender.Equals(this.mnRosnaco))
			{
				this.mnRosnaco.Checked = true;
				this.mnMalejaco.Checked = false;
				this.myResultGrid.SortAscent = true;
			}
			else if (sender.Equals(this.mnMalejaco))
			{
				this.mnRosnaco.Checked = false;
				this.mnMalejaco.Checked = true;
				this.myResultGrid.SortAscent = false;
			}
			else
			{
				int indx;
				int foundIndx = 0;
                string sortText = ((ToolStripMenuItem)sender).Text;
				// Drops the three-character "&1 " prefix, so the column items' texts must have at
				// least three characters.
				sortText = sortText.Substring(3,sortText.Length-3).Trim();

				indx = 0;
				// indx counts only columns with a header, so the checkbox column is skipped and
				// numbering starts at 1. No match leaves SortedColumn at 0.
				foreach (System.Windows.Forms.DataGridColumnStyle col in this.myResultGrid.TableStyles[0].GridColumnStyles)
				{
					if	(col.HeaderText.Length != 0)
					{
						indx++;
						if (col.HeaderText == sortText)
						{
                            ((ToolStripMenuItem)sender).Checked = true;
							foundIndx = indx;
						}
					}
				}
				this.myResultGrid.SortedColumn = foundIndx;
			}
			this.myResultGrid.MakeSort();
		}

		private void SortChanged(object sender, System.EventArgs arg)
		{
			for (int i=0; i<this.mnUporzadkuj.DropDownItems.Count; i++)
			{
				// The grid's 1-based SortedColumn maps to the 0-based menu index, matching how
				// SortList numbers columns.
				if (i == (this.myResultGrid.SortedColumn - 1))
				{
					((ToolStripMenuItem)mnUporzadkuj.DropDownItems[i]).Checked = true;
				}
				else
				{
					((ToolStripMenuItem)mnUporzadkuj.DropDownItems[i]).Checked = false;
				}
			}

			if (this.myResultGrid.SortAscent == true)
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

		private void CheckUnCheckRow(bool A_bHitTest, int A_x, int A_y)
		{
			if (A_bHitTest == true)
			{
				// The mouse path ignores clicks outside cells and on any column but the checkbox
				// column.
				if (this.myResultGrid.HitTest(A_x, A_y).Type != System.Windows.Forms.DataGrid.HitTestType.Cell)
				{
                    return;
				}
				else
				{
					if (this.myResultGrid.Count == 0 || this.myResultGrid.CurrentCell.ColumnNumber != 0)
					{
                        return;
					}
				}
			}
			else
			{
				// The keyboard path needs rows and a valid current row but does not check the
				// column.
				if (this.myResultGrid.Count == 0 || this.myResultGrid.CurrentCell.RowNumber < 0)
				{
                    return;
				}
			}

            // CurrentRowIndex indexes the view, so the toggle hits the row at that position in the
            // sorted order.
            if (this.myResultGrid.dataView[this.myResultGrid.CurrentRowIndex]["w_IsSelect"].ToString() == "1")
			{
				this.myResultGrid.dataView[this.myResultGrid.CurrentRowIndex]["w_IsSelect"] = 0;
			}
			else
			{
				this.myResultGrid.dataView[this.myResultGrid.CurrentRowIndex]["w_IsSelect"] = 1;
			}

			this.myResultGrid.Invalidate();
		}

		/// <summary>
		/// Only designer components are disposed here. The OLE DB connection is handled in
		/// FrmGrupyFormClosed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer setup. The menu item and the toolbar button both call MnWybierzClick, all three
		/// sort items call SortList, and Ctrl+A and Ctrl+Z check and uncheck all rows.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FakturySeryjne.frmGrupy));
            this.myMainMenu = new System.Windows.Forms.MenuStrip();
            this.mnZestawienie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWybierz = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnZakoncz = new System.Windows.Forms.ToolStripMenuItem();
            this.mnEdycja = new System.Windows.Forms.ToolStripMenuItem();
            this.mnZaznaczWszystkie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOdznaczWszystkie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWidok = new System.Windows.Forms.ToolStripMenuItem();
            this.mnUporzadkuj = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNazwa = new System.Windows.Forms.ToolStripMenuItem();
            this.mnRosnaco = new System.Windows.Forms.ToolStripMenuItem();
            this.mnMalejaco = new System.Windows.Forms.ToolStripMenuItem();
            this.myToolStrip = new System.Windows.Forms.ToolStrip();
            this.tcmdWybierz = new System.Windows.Forms.ToolStripButton();
            this.lWait = new System.Windows.Forms.Label();
            this.myResultGrid = new Sirius.GridView();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.myMainMenu.SuspendLayout();
            this.myToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).BeginInit();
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
            this.myMainMenu.Size = new System.Drawing.Size(392, 24);
            this.myMainMenu.TabIndex = 0;
            this.myMainMenu.Text = "menuStrip1";
            // 
            // mnZestawienie
            // 
            this.mnZestawienie.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnWybierz,
            this.toolStripMenuItem1,
            this.mnZakoncz});
            this.mnZestawienie.Name = "mnZestawienie";
            this.mnZestawienie.Size = new System.Drawing.Size(76, 20);
            this.mnZestawienie.Text = "&Zestawienie";
            // 
            // mnWybierz
            // 
            this.mnWybierz.Image = ((System.Drawing.Image)(resources.GetObject("mnWybierz.Image")));
            this.mnWybierz.Name = "mnWybierz";
            this.mnWybierz.Size = new System.Drawing.Size(164, 22);
            this.mnWybierz.Text = "&Wybierz";
            this.mnWybierz.Click += new System.EventHandler(this.MnWybierzClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(161, 6);
            // 
            // mnZakoncz
            // 
            this.mnZakoncz.Name = "mnZakoncz";
            this.mnZakoncz.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.mnZakoncz.Size = new System.Drawing.Size(164, 22);
            this.mnZakoncz.Text = "&Zakończ";
            this.mnZakoncz.Click += new System.EventHandler(this.MnZakonczClick);
            // 
            // mnEdycja
            // 
            this.mnEdycja.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnZaznaczWszystkie,
            this.mnOdznaczWszystkie});
            this.mnEdycja.Name = "mnEdycja";
            this.mnEdycja.Size = new System.Drawing.Size(51, 20);
            this.mnEdycja.Text = "&Edycja";
            // 
            // mnZaznaczWszystkie
            // 
            this.mnZaznaczWszystkie.Name = "mnZaznaczWszystkie";
            this.mnZaznaczWszystkie.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.mnZaznaczWszystkie.Size = new System.Drawing.Size(213, 22);
            this.mnZaznaczWszystkie.Text = "&Zaznacz wszystkie";
            this.mnZaznaczWszystkie.Click += new System.EventHandler(this.MnZaznaczWszystkieClick);
            // 
            // mnOdznaczWszystkie
            // 
            this.mnOdznaczWszystkie.Name = "mnOdznaczWszystkie";
            this.mnOdznaczWszystkie.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.mnOdznaczWszystkie.Size = new System.Drawing.Size(213, 22);
            this.mnOdznaczWszystkie.Text = "&Odznacz wszystkie";
            this.mnOdznaczWszystkie.Click += new System.EventHandler(this.MnOdznaczWszystkieClick);
            // 
            // mnWidok
            // 
            this.mnWidok.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnUporzadkuj,
            this.mnRosnaco,
            this.mnMalejaco});
            this.mnWidok.Name = "mnWidok";
            this.mnWidok.Size = new System.Drawing.Size(48, 20);
            this.mnWidok.Text = "&Widok";
            // 
            // mnUporzadkuj
            // 
            this.mnUporzadkuj.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnNazwa});
            this.mnUporzadkuj.Name = "mnUporzadkuj";
            this.mnUporzadkuj.Size = new System.Drawing.Size(156, 22);
            this.mnUporzadkuj.Text = "&Uporządkuj wg";
            // 
            // mnNazwa
            // 
            this.mnNazwa.Checked = true;
            this.mnNazwa.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnNazwa.Name = "mnNazwa";
            this.mnNazwa.Size = new System.Drawing.Size(152, 22);
            this.mnNazwa.Text = "&1 Nazwa";
            this.mnNazwa.Click += new System.EventHandler(this.SortList);
            // 
            // mnRosnaco
            // 
            this.mnRosnaco.Checked = true;
            this.mnRosnaco.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnRosnaco.Name = "mnRosnaco";
            this.mnRosnaco.Size = new System.Drawing.Size(156, 22);
            this.mnRosnaco.Text = "&Rosnąco";
            this.mnRosnaco.Click += new System.EventHandler(this.SortList);
            // 
            // mnMalejaco
            // 
            this.mnMalejaco.Name = "mnMalejaco";
            this.mnMalejaco.Size = new System.Drawing.Size(156, 22);
            this.mnMalejaco.Text = "&Malejąco";
            this.mnMalejaco.Click += new System.EventHandler(this.SortList);
            // 
            // myToolStrip
            // 
            this.myToolStrip.CanOverflow = false;
            this.myToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.myToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tcmdWybierz});
            this.myToolStrip.Location = new System.Drawing.Point(0, 24);
            this.myToolStrip.Name = "myToolStrip";
            this.myToolStrip.Size = new System.Drawing.Size(392, 25);
            this.myToolStrip.TabIndex = 1;
            // 
            // tcmdWybierz
            // 
            this.tcmdWybierz.Image = ((System.Drawing.Image)(resources.GetObject("tcmdWybierz.Image")));
            this.tcmdWybierz.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tcmdWybierz.Name = "tcmdWybierz";
            this.tcmdWybierz.Size = new System.Drawing.Size(66, 22);
            this.tcmdWybierz.Text = "Wybierz";
            this.tcmdWybierz.Click += new System.EventHandler(this.MnWybierzClick);
            // 
            // lWait
            // 
            this.lWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lWait.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lWait.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWait.Location = new System.Drawing.Point(113, 117);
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
            this.myResultGrid.Size = new System.Drawing.Size(392, 217);
            this.myResultGrid.TabIndex = 2;
            this.myResultGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
            this.myResultGrid.TabStop = false;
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
            // frmGrupy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 266);
            this.Controls.Add(this.lWait);
            this.Controls.Add(this.myResultGrid);
            this.Controls.Add(this.myToolStrip);
            this.Controls.Add(this.myMainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.myMainMenu;
            this.MinimumSize = new System.Drawing.Size(m_StartWidth, 300);
            this.Name = "frmGrupy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Grupy kontrahentów";
            this.Load += new System.EventHandler(this.FrmGrupyLoad);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmGrupyFormClosed);
            this.ResizeEnd += new System.EventHandler(this.FrmGrupyResizeEnd);
            this.myMainMenu.ResumeLayout(false);
            this.myMainMenu.PerformLayout();
            this.myToolStrip.ResumeLayout(false);
            this.myToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
