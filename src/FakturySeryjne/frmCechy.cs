/*
 * Shows the rows of sl_CechaKh in a grid with a checkbox column and returns the ticked ones to the
 * caller. The constructor stores a connection string. On Load the form formats an empty grid,
 * applies the default sort, opens the connection and calls GetData, which copies the query result
 * into the three-column table built by GetTableStructure. Ticks change through a click on the
 * checkbox column, the Space key or the select-all and clear-all items. Wybierz writes the ticked
 * ids to Wybrane and their count to IloscWybranych, then closes with DialogResult.OK; FormClosed
 * closes and disposes the connection.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using Sirius;

namespace FakturySeryjne
{
	/// <summary>
	/// Wybór cech kontrahentów.
	/// </summary>
	public class frmCechy : System.Windows.Forms.Form
	{
		///////////////////////////////////////////////////////////
		// Private Variables

		private const int m_StartWidth = 400;
		private const int m_StartHeight = 360;
		private const int m_MinColumnWidth = 20;
		
	    private string m_strConnectionString = String.Empty;

		/// <summary>
		/// Collects the chosen ids as space-separated tokens such as "&lt;3&gt; &lt;7&gt;".
		/// MnWybierzClick appends without clearing, so any value set beforehand through Wybrane
		/// stays at the front.
		/// </summary>
		private String m_strWybrane = String.Empty;
		private Int32 m_IloscWybranych;
		/// <summary>
		/// Created and opened in the Load handler and released in FrmCechyFormClosed.
		/// </summary>
		private System.Data.OleDb.OleDbConnection m_Connection;
		///////////////////////////////////////////////////////////
		// Properties
		public String Wybrane 
		{ 
			get { return m_strWybrane; }
			set { m_strWybrane = value; }
		}
		
		public Int32 IloscWybranych 
		{ 
			get { return m_IloscWybranych; }
			set { m_IloscWybranych = value; }
		}

		public frmCechy(string A_strConnectionString)
		{
			InitializeComponent();

            m_strConnectionString = A_strConnectionString;
		}

		///////////////////////////////////////////////////////////
		// Events Procedures
		void FrmCechyLoad(object sender, EventArgs e)
		{
			try
			{
				myResultGrid.DataSource = GetTableStructure();

				FormatGrid(myResultGrid);

				this.ActiveControl = myResultGrid;
				myResultGrid.Focus();

				// The handler is attached before the default sort below. That sort passes the
				// first Uporządkuj item (mnNazwa) to SortList, so the grid is sorted by the Nazwa
				// column.
				myResultGrid.SortChanged += new System.EventHandler(this.SortChanged);

				// Domyślnie sortuj rosnąco po kolumnie pierwszej - Nazwa
				SortList(this.mnUporzadkuj.DropDownItems[0], null);

                // GetData queries through this connection, so it must be open first; a connection
                // that is already open is reused.
                if (m_Connection == null)
                {
                    m_Connection = new OleDbConnection(m_strConnectionString);
                }

                if (m_Connection.State != ConnectionState.Open)
                {
                    m_Connection.Open();
                }

				GetData();
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}
		void FrmCechyFormClosed(object sender, FormClosedEventArgs e)
		{
			// Zamknij połączenia
			if (m_Connection != null)
			{
				if (m_Connection.State == ConnectionState.Open)
				{
					m_Connection.Close();
				}

				m_Connection.Dispose();
			}
		}
		void FrmCechyResizeEnd(object sender, EventArgs e)
		{
			// Centres the wait label over the grid. For example, a grid height of 217 and a label
			// height of 33 put the label's top 92 pixels below the grid's top.
			lWait.Top = myResultGrid.Top + (myResultGrid.Height - lWait.Height) / 2;
			lWait.Left = myResultGrid.Left + (myResultGrid.Width - lWait.Width) / 2;
		}
		void MyResultGridMouseClick(object sender, MouseEventArgs e)
		{
			CheckUnCheckRow(true, e.X, e.Y);
		}
		void MyResultGridKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space)
			{
				CheckUnCheckRow(false, 0, 0);
			}
		}
		void MnZaznaczWszystkieClick(object sender, EventArgs e)
		{
			// Every table row is cleared first, then only the rows visible through the view are
			// ticked, so rows hidden by a view filter end up unticked.
			for (int i = 0; i < myResultGrid.dataView.Table.Rows.Count; i++)
			{
				myResultGrid.dataView.Table.Rows[i]["w_IsSelect"] = 0;
			}
			for (int i = 0; i < myResultGrid.dataView.Count; i++)
			{
				myResultGrid.dataView[i]["w_IsSelect"] = 1;
			}
			myResultGrid.Invalidate();
		}
		void MnOdznaczWszystkieClick(object sender, EventArgs e)
		{
			for (int i = 0; i < myResultGrid.dataView.Table.Rows.Count; i++)
			{
				myResultGrid.dataView.Table.Rows[i]["w_IsSelect"] = 0;
			}
			myResultGrid.Invalidate();
		}
		void MnZakonczClick(object sender, EventArgs e)
		{
			Close();
		}

		void MnWybierzClick(object sender, EventArgs e)
		{
			// Lista Wybranych
			m_IloscWybranych = 0;
			// Walks the view rather than the table, so ids follow the current sort order and only
			// visible rows count. The counter is reset here but the string is not.
			for (int i = 0; i < myResultGrid.dataView.Count; i++)
			{
				if (myResultGrid.dataView[i]["w_IsSelect"].ToString() == "1")
				{
					if (m_strWybrane.Length > 0)
					{
						m_strWybrane += " ";
					}
					m_strWybrane += "<" + myResultGrid.dataView[i]["w_Id"].ToString() + ">";
					m_IloscWybranych ++;
				} 
			}
			this.DialogResult = DialogResult.OK;
			Close();
		}

		///////////////////////////////////////////////////////////
		// Functions

		private DataView GetTableStructure()
		{
			// The column order is fixed as flag, name, id. GetData fills rows by position, and
			// FormatGrid styles only the first two columns, so w_Id never shows in the grid.
			DataView dv = new DataView();
			DataColumn dc = null;

			dv.Table = new DataTable("tabela");

			// Kolumna Zaznaczenie
			dv.Table.Columns.Add(new DataColumn("w_IsSelect", System.Type.GetType("System.Int32")));

			// Nazwa
			dc = new DataColumn("w_Nazwa", System.Type.GetType("System.String"));
			dc.Caption = "Nazwa";
			dv.Table.Columns.Add(dc);

			// Id
			dv.Table.Columns.Add(new DataColumn("w_Id", System.Type.GetType("System.Int32")));

			return dv;
		}

		private void GetData()
		{
			Cursor slCursor = this.Cursor;
			this.Cursor = Cursors.WaitCursor;

			lWait.Visible = true;
			this.Refresh();

			// The query supplies a constant 0 as w_IsSelect, so every row starts unticked.
			DataView dv = DataInterface.GetDataView(m_Connection, "SELECT (0) AS w_IsSelect, ckh_Id, ckh_Nazwa FROM sl_CechaKh");

			// These DoEvents calls, and the ones in the loop, let the form repaint while rows are
			// copied. The wait label and wait cursor stay up until the end of the method, where
			// the saved cursor is restored.
			Application.DoEvents();
			DataView dvRes = GetTableStructure();

			dvRes.Table.Clear();
			dvRes.Table.BeginLoadData();
			for (int i = 0; i < dv.Count; i++)
			{
				Application.DoEvents();
				Object[] o = new Object[dvRes.Table.Columns.Count];
				o[0] = dv[i]["w_IsSelect"];
				o[1] = dv[i]["ckh_Nazwa"];
				o[2] = dv[i]["ckh_Id"];
				dvRes.Table.Rows.Add(o);
			}
			dvRes.Table.EndLoadData();
			
			Application.DoEvents();
			myResultGrid.DataSource = dvRes;
			FormatGrid(myResultGrid);

			myResultGrid.SortAscent = true;
			// Column 1 is the number SortList gives the Nazwa item, so loading ends sorted by name
			// in ascending order.
			myResultGrid.SortedColumn = 1;
			myResultGrid.MakeSort();

			this.ActiveControl = myResultGrid;
			myResultGrid.Focus();

			Application.DoEvents();
			this.Cursor = slCursor;
			lWait.Visible = false;
			this.Refresh();

			myResultGrid.Focus();
		}

		private void FormatGrid(GridView gv)
		{
			// Formatowanie grida
			DataGridTableStyle dgts = new DataGridTableStyle();

			// The checkbox maps true to 1 and false to 0 to match the Int32 w_IsSelect column;
			// AllowNull false keeps it two-state.
			DataGridColumnStyle dcs = new DataGridBoolColumn();
			dcs.Width = m_MinColumnWidth;
			dcs.MappingName = "w_IsSelect";
			dcs.HeaderText = String.Empty;
			dcs.ReadOnly = false;
			((DataGridBoolColumn)dcs).AllowNull = false;
			((DataGridBoolColumn)dcs).TrueValue = 1;
			((DataGridBoolColumn)dcs).FalseValue = 0;

			dgts.GridColumnStyles.Add(dcs);
			// RodzajCechy_Nazwa
			dcs = new TextColumn(gv, gv.Font);
			((TextColumn)dcs).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Nazwa");
			dcs.MappingName = "w_Nazwa";
			dcs.HeaderText = "Nazwa";
			dcs.ReadOnly = false;
			dcs.Width = 310;

			dgts.GridColumnStyles.Add(dcs);

			// Row height is the form font height times 1.25, truncated, times the grid's RowLines.
			// For example, a 13-pixel font gives 16 pixels per line.
			gv.RowHeight = (int)(this.Font.GetHeight() * 1.25) * gv.RowLines;

			gv.TableStyles.Clear();

			dgts.AllowSorting = false;
			dgts.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(240)), ((System.Byte)(240)));
			dgts.BackColor = System.Drawing.Color.White;
			dgts.ColumnHeadersVisible = true;
			dgts.DataGrid = gv;
			dgts.ForeColor = gv.ForeColor;
			dgts.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(231)), ((System.Byte)(234)));
			dgts.HeaderBackColor = System.Drawing.Color.Gray;
			dgts.HeaderForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			// The style applies only when this matches the bound table's name, "tabela" from
			// GetTableStructure.
			dgts.MappingName = gv.dataView.Table.TableName;
			dgts.RowHeadersVisible = false;
			dgts.RowHeaderWidth = 0;
			dgts.SelectionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(12)), ((System.Byte)(7)), ((System.Byte)(169)));
			dgts.SelectionForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			
			gv.TableStyles.Add(dgts);
		}

		/// <summary>
		/// Sums the widths of the styled columns before the one mapped to name, giving its x offset
		/// and its width; top and height are 0. An unknown name gives the total width as x and a
		/// width of 0.
		/// </summary>
		private System.Drawing.Rectangle GetColumnBounds(String name)
		{
			int x = 0;
			int width = 0;
			foreach(DataGridColumnStyle dcs in myResultGrid.TableStyles[0].GridColumnStyles)
			{
				if (dcs.MappingName == name)
				{
					width = dcs.Width;
					break;
				}
				else x += dcs.Width;
			}

			return(new System.Drawing.Rectangle(x, 0, width, 0));
		}

		void SortList(object sender, System.EventArgs arg)
		{
			if (sender.Equals(mnRosnaco))
			{
				this.mnRosnaco.Checked = true;
				this.mnMalejaco.Checked = false;

				this.myResultGrid.SortAscent = true;
			}
			else if (sender.Equals(mnMalejaco))
			{
				mnRosnaco.Checked = false;
				mnMalejaco.Checked = true;

				this.myResultGrid.SortAscent = false;
			}
			else
			{
				int i = 0;
				int idx = 0;
				String name = ((ToolStripMenuItem)sender).Text;
				// Drops the first three characters of the item text, so "&1 Nazwa" becomes
				// "Nazwa", which is then matched against the column headers.
				name = name.Substring(3, name.Length - 3).Trim();

				foreach(DataGridColumnStyle dcs in myResultGrid.TableStyles[0].GridColumnStyles)
				{
					// Columns with an empty header, such as the checkbox column, are skipped, so
					// sortable columns are numbered from 1. A name that matches no header leaves
					// idx at 0.
					if (dcs.HeaderText.Length > 0)
					{
						i++;
						if (dcs.HeaderText == name)
						{
							((ToolStripMenuItem)sender).Checked = true;
							idx = i;
						}
					}
				}
				
				this.myResultGrid.SortedColumn = idx;
			}

			myResultGrid.MakeSort();		
		}

		void SortChanged(object sender, EventArgs arg)
		{
			for (int i = 0; i < mnUporzadkuj.DropDownItems.Count; i ++)
			{
				// Menu item i stands for sort column i + 1, the same numbering SortList uses.
				if (i == myResultGrid.SortedColumn - 1)
				{
					((ToolStripMenuItem)mnUporzadkuj.DropDownItems[i]).Checked = true;
				}
				else
				{
					((ToolStripMenuItem)mnUporzadkuj.DropDownItems[i]).Checked = false;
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

		private void CheckUnCheckRow(bool A_bHitTest, int A_x, int A_y)
		{
			if (A_bHitTest)
			{
				// A mouse toggle needs a hit on a cell with the current cell in column 0, the
				// checkbox column.
				if (myResultGrid.HitTest(A_x,A_y).Type != DataGrid.HitTestType.Cell) return;

				if (myResultGrid.Count == 0 || myResultGrid.CurrentCell.ColumnNumber != 0) return;
			}
			else
			{
				if (myResultGrid.Count == 0 || myResultGrid.CurrentCell.RowNumber < 0) return;
			}

			if (myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"].ToString() == "1")
			{
				myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"] = 0;
			}
			else
			{
				myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"] = 1;
			}
			myResultGrid.Invalidate();
		}

		///////////////////////////////////////////////////////////
		// Designer

		private System.ComponentModel.IContainer components = null;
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
		private System.Windows.Forms.ToolStrip myToolStrip;
		private System.Windows.Forms.MenuStrip myMainMenu;

		/// <summary>
		/// Disposes only the designer-owned components; the database connection is released in
		/// FrmCechyFormClosed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCechy));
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
			this.mnZakoncz.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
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
			this.mnNazwa.Size = new System.Drawing.Size(126, 22);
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
			// frmCechy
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
			this.Name = "frmCechy";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Cechy kontrahentów";
			this.Load += new System.EventHandler(this.FrmCechyLoad);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCechyFormClosed);
			this.ResizeEnd += new System.EventHandler(this.FrmCechyResizeEnd);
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
