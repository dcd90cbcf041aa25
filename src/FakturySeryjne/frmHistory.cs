/*
 * Shows the list of documents already issued, held in a DataView shared with the caller, and lets
 * the user tick rows, sort them, open or preview a document, print it, or email it through the
 * m_SubiektGT object. The caller passes the connection, the view and that object into the
 * constructor; email settings come from SetParameters, and until it is called the fields keep
 * their defaults (empty strings, port 25, no SSL). Print and email actions set a print template
 * through DataInterface.SetPrintTemplate before they work and restore it afterwards. m_bProcessing
 * stops a second such action from starting while one is still running. Successful actions write 1
 * into the row's w_Print or w_Email column, so the change lands in the shared table.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using Microsoft.Win32;
using InsERT;

namespace FakturySeryjne
{
	/// <summary>
	/// Every handler reads and writes rows through myResultGrid.dataView, using the column names
	/// w_Id, w_Typ, w_IsSelect, w_Dokument, w_Data, w_Kontrahent, w_KontrahentEmail, w_Wartosc,
	/// w_Print and w_Email, so the table must have these columns.
	/// </summary>
	public class frmHistory : System.Windows.Forms.Form
	{
		private System.Data.OleDb.OleDbConnection			m_Connection;
		/// <summary>
		/// Registry root under HKEY_CURRENT_USER; FormatGrid appends \Historia to it and reads
		/// saved column widths and the row height from there.
		/// </summary>
		private	const string								AppRegistryKey		= @"SOFTWARE\FENVEREN\FakturySeryjne";
		
		/// <summary>
		/// The DataView passed in by the caller; frmHistoryLoad binds it as the grid's DataSource.
		/// </summary>
		private					System.Data.DataView		dvHistory;
		/// <summary>
		/// Loads documents and contractors by id; every object loaded from it is closed with
		/// Zamknij once the handler is done with it.
		/// </summary>
		private					InsERT.Subiekt				m_SubiektGT;

		private string				m_strServer				= String.Empty;
		private string				m_strUser				= String.Empty;
		private string				m_strPassword			= String.Empty;
		private string				m_strMail				= String.Empty;
		private string				m_strMailBcc			= String.Empty;
		private string				m_strNadawca			= String.Empty;
		/// <summary>
		/// Default port, used until SetParameters replaces it.
		/// </summary>
		private int					m_nPort					= 25;
		private bool				m_bSSL					= false;
		private bool				m_bEmailNotification	= false;

		/// <summary>
		/// Set to true at the start of a print or email action and back to false at its end; while
		/// it is true, other such actions return at once.
		/// </summary>
		private bool				m_bProcessing			= false;
		private bool				_debugMode				= false;
 
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label						lWait;
        private System.Windows.Forms.ToolStripMenuItem cmnSendEmailDoc;
        private System.Windows.Forms.ToolStripMenuItem cmnPrintDoc;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem cmnPokaz;
        private System.Windows.Forms.ToolStripMenuItem cmnEdytuj;
        private System.Windows.Forms.ContextMenuStrip myContextMenu;
        private System.Windows.Forms.ToolStripMenuItem mnSendEmailDoc;
        private System.Windows.Forms.ToolStripMenuItem mnPrintDoc;
        private System.Windows.Forms.ToolStripMenuItem mnPokaz;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem mnEdytuj;
        private System.Windows.Forms.ToolStripMenuItem mnPozycja;
        private System.Windows.Forms.ToolStripMenuItem mnEmail;
        private System.Windows.Forms.ToolStripMenuItem mnWydruk;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem wyślijPotwierdzeniaEmailToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem drukujZaznaczoneDokumentyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zaznaczNiePotwierdzoneEmailemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zaznaczNiewydrukowaneToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnOdznaczWszystkie;
        private System.Windows.Forms.ToolStripMenuItem mnZaznaczWszystkie;
        private System.Windows.Forms.ToolStripMenuItem mnEdycja;
        private System.Windows.Forms.ImageList myImageList;
        private System.Windows.Forms.ToolStripMenuItem mnWartosc;
        private System.Windows.Forms.ToolStripMenuItem mnKontrahent;
        private System.Windows.Forms.ToolStripMenuItem mnDokument;
        private System.Windows.Forms.ToolStripMenuItem mnData;
        private System.Windows.Forms.ToolStripMenuItem mnModul;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        private Sirius.GridView myResultGrid;
        private System.Windows.Forms.ToolStripMenuItem mnView;
        private System.Windows.Forms.ToolStripMenuItem mnOrderBy;
        private System.Windows.Forms.ToolStripMenuItem mnOrderASC;
        private System.Windows.Forms.ToolStripMenuItem mnOrderDESC;
        private System.Windows.Forms.ToolStripMenuItem mnClose;
        private System.Windows.Forms.MenuStrip menuStrip1;
		
		/// <summary>
		/// Keeps the three references the caller passes; the form reads and writes through them but
		/// never opens or closes the connection itself.
		/// </summary>
		public frmHistory(ref OleDbConnection A_Connection, ref System.Data.DataView A_dvHistory, ref InsERT.Subiekt A_SubiektGT)
		{
			InitializeComponent();

			dvHistory		= A_dvHistory;
			m_SubiektGT		= A_SubiektGT;
			m_Connection	= A_Connection;
		}

		/// <summary>
		/// Appends the assembly's major and minor version to the caption, so version 2.3 gives " -
		/// 2.3". It then binds and styles the grid, hooks SortChanged, sorts by the first "order
		/// by" item and clears every tick.
		/// </summary>
		private void frmHistoryLoad(object sender, System.EventArgs e)
		{
			System.Version version = Assembly.GetExecutingAssembly().GetName().Version;
			this.Text += String.Format(" - {0}.{1}", version.Major, version.Minor);
			this.myResultGrid.DataSource = dvHistory;
			
			FormatGrid();

			this.ActiveControl = this.myResultGrid;
			this.myResultGrid.Focus();

			this.myResultGrid.SortChanged += new System.EventHandler(SortChanged);
			// DropDownItems[0] is mnDokument ("&1 Dokument"), so the list starts sorted by the
			// Dokument column, ascending as the designer checks mnOrderASC.
			SortList(this.mnOrderBy.DropDownItems[0], null);
			MnOdznaczWszystkieClick(null, null);
		}

		/// <summary>
		/// Adds up the widths of the columns before the named one to get its left edge. With widths
		/// 20, 150 and 80, "w_Data" gives x = 170 and w = 80. If the name is not found, x is the
		/// total width and w is 0; the height is always 0.
		/// </summary>
		private Rectangle GetColumnBounds(string name)
		{
			int x = 0;
			int w = 0;

			foreach(DataGridColumnStyle style in this.myResultGrid.TableStyles[0].GridColumnStyles )
			{
				if (style.MappingName == name)
				{
					w = style.Width;
					break;
				}
				x += style.Width;
			}

			return new Rectangle(x, 0, w, 0); 
		}
		/// <summary>
		/// The direction items only flip SortAscent. Any other sender is treated as a column item:
		/// its header text is matched to a 1-based column number. All three paths end in MakeSort.
		/// </summary>
		private void SortList(object sender, System.EventArgs arg)
		{
			if (sender.Equals(this.mnOrderASC))
			{
				mnOrderASC.Checked	= true;
				mnOrderDESC.Checked	= false;

				myResultGrid.SortAscent = true;
			}
			else if (sender.Equals(this.mnOrderDESC))
			{
				mnOrderASC.Checked	= false;
				mnOrderDESC.Checked	= true;

				myResultGrid.SortAscent = false;
			}
			else
			{
				int index			= 0;
				int	counter			= 0;
				string strName		= ((ToolStripMenuItem)sender).Text;
				// Drops the three-character prefix "&n " from the item text, so "&2 Data" becomes
				// "Data". This relies on every column item's text starting that way.
				strName				= strName.Substring(3, strName.Length-3).Trim();

				// Only columns with a header are counted, so the checkbox column (empty header) is
				// skipped. "Data" is the second column with a header, giving index 2; text that
				// matches nothing leaves index at 0.
				foreach(DataGridColumnStyle style in this.myResultGrid.TableStyles[0].GridColumnStyles )
				{
					if (style.HeaderText.Length > 0)
					{
						counter++;
						if (style.HeaderText == strName)
						{
							((ToolStripMenuItem)sender).Checked = true;
							index = counter;
						}
					}
				}
				myResultGrid.SortedColumn	= index;
			}

			myResultGrid.MakeSort();
		}
		/// <summary>
		/// Puts the menu checks back in step with the grid. Item i is checked when SortedColumn
		/// equals i + 1, matching the 1-based count in SortList; for example SortedColumn 3 checks
		/// item 2, Kontrahent.
		/// </summary>
		private void SortChanged(object sender, System.EventArgs arg)
		{
			for(int i=0; i < this.mnOrderBy.DropDownItems.Count; i++)
			{
				if (i == myResultGrid.SortedColumn - 1)
				{
					((ToolStripMenuItem)this.mnOrderBy.DropDownItems[i]).Checked = true;
				}
				else
				{
					((ToolStripMenuItem)this.mnOrderBy.DropDownItems[i]).Checked = false;
				}
			}

			mnOrderASC.Checked	= myResultGrid.SortAscent;
			mnOrderDESC.Checked	= !myResultGrid.SortAscent;
		}
		/// <summary>
		/// Builds a new table style with a checkbox column and six data columns. Widths come from
		/// the registry values Column1 to Column6, with defaults 150, 80, 200, 80, 50 and 50. The
		/// style then replaces whatever styles the grid had before.
		/// </summary>
		private void FormatGrid()
		{
			DataGridTableStyle gridStyle = new DataGridTableStyle();
			DataGridColumnStyle colStyle;
			RegistryKey	rkPreferences = null;
			int n = 0;

			// The path has just been set to a non-empty string, so the test passes and
			// CreateSubKey opens the key, creating it if it is missing.
			myResultGrid.RegisterPrefsPath = AppRegistryKey + @"\Historia";
			if (myResultGrid.RegisterPrefsPath != null && myResultGrid.RegisterPrefsPath != String.Empty)
			{
				rkPreferences = Registry.CurrentUser.CreateSubKey(myResultGrid.RegisterPrefsPath);
			}

			// The only editable column. It stores plain true or false, never null, and its empty
			// header keeps it out of the numbering in SortList.
			colStyle = new DataGridBoolColumn();
			colStyle.Width						= 20;
			colStyle.MappingName				= "w_IsSelect";
			colStyle.HeaderText					= String.Empty;
			((DataGridBoolColumn)colStyle).ReadOnly	= false;
			((DataGridBoolColumn)colStyle).AllowNull	= false;
			((DataGridBoolColumn)colStyle).TrueValue	= true;
			((DataGridBoolColumn)colStyle).FalseValue	= false;
			gridStyle.GridColumnStyles.Add(colStyle); 		
			
			colStyle = new Sirius.TextColumn(myResultGrid, myResultGrid.Font);
			// GetValue returns the saved value or the given default. TryParse skips a value that
			// is not a number, leaving the column's own default width.
			if (rkPreferences != null && Int32.TryParse(rkPreferences.GetValue("Column1", 150).ToString(), out n))
			{
				colStyle.Width				= n;
			}
			((Sirius.TextColumn)colStyle).ListNumber		= myResultGrid.dataView.Table.Columns.IndexOf("w_Dokument");
			colStyle.MappingName				= "w_Dokument";
			colStyle.HeaderText					= @"Dokument";
			gridStyle.GridColumnStyles.Add(colStyle);

			colStyle = new Sirius.DateColumn(myResultGrid, myResultGrid.Font);
			if (rkPreferences != null && Int32.TryParse(rkPreferences.GetValue("Column2", 80).ToString(), out n))
			{
				colStyle.Width				= n;
			}
			((Sirius.DateColumn)colStyle).ListNumber		= myResultGrid.dataView.Table.Columns.IndexOf("w_Data");
			colStyle.MappingName				= "w_Data";
			colStyle.HeaderText					= @"Data";
			((Sirius.DateColumn)colStyle).StringFormat		= @"dd-MM-yyyy";
			gridStyle.GridColumnStyles.Add(colStyle);
			
			colStyle = new Sirius.TextColumn(myResultGrid, myResultGrid.Font);
			if (rkPreferences != null && Int32.TryParse(rkPreferences.GetValue("Column3", 200).ToString(), out n))
			{
				colStyle.Width				= n;
			}
			((Sirius.TextColumn)colStyle).ListNumber		= myResultGrid.dataView.Table.Columns.IndexOf("w_Kontrahent");
			colStyle.MappingName				= "w_Kontrahent";
			colStyle.HeaderText					= @"Kontrahent";
			gridStyle.GridColumnStyles.Add(colStyle);
			
			colStyle = new Sirius.TextColumn(myResultGrid, myResultGrid.Font);
			if (rkPreferences != null && Int32.TryParse(rkPreferences.GetValue("Column4", 80).ToString(), out n))
			{
				colStyle.Width				= n;
			}
			((Sirius.TextColumn)colStyle).ListNumber		= myResultGrid.dataView.Table.Columns.IndexOf("w_Wartosc");
			colStyle.MappingName				= "w_Wartosc";
			colStyle.HeaderText					= @"Wartość";
			((Sirius.TextColumn)colStyle).StringAlignment	= StringAlignment.Far;
			((Sirius.TextColumn)colStyle).StringFormat		= @"{0:#,##0.00}";
			gridStyle.GridColumnStyles.Add(colStyle);

			// The Wydruk and Email columns draw their cells with images from myImageList rather
			// than as text.
			colStyle = new Sirius.ImageColumn(myResultGrid, myImageList);
			if (rkPreferences != null && Int32.TryParse(rkPreferences.GetValue("Column5", 50).ToString(), out n))
			{
				colStyle.Width				= n;
			}
			((Sirius.ImageColumn)colStyle).ListNumber		= myResultGrid.dataView.Table.Columns.IndexOf("w_Print");
			colStyle.MappingName				= @"w_Print";
			colStyle.HeaderText					= @"Wydruk";
			((Sirius.ImageColumn)colStyle).ImageAlignment	= StringAlignment.Center;
			gridStyle.GridColumnStyles.Add(colStyle);

			colStyle = new Sirius.ImageColumn(myResultGrid, myImageList);
			if (rkPreferences != null && Int32.TryParse(rkPreferences.GetValue("Column6", 50).ToString(), out n))
			{
				colStyle.Width				= n;
			}
			((Sirius.ImageColumn)colStyle).ListNumber		= myResultGrid.dataView.Table.Columns.IndexOf("w_Email");
			colStyle.MappingName				= @"w_Email";
			colStyle.HeaderText					= @"Email";
			((Sirius.ImageColumn)colStyle).ImageAlignment	= StringAlignment.Center;
			gridStyle.GridColumnStyles.Add(colStyle);

			// The default row height is the font height times 1.25, cut to an integer, times
			// RowLines. For a 13-pixel font with RowLines 1 that gives (int)16.25 × 1 = 16.
			if (Int32.TryParse(rkPreferences.GetValue("RowHeight", (int)(this.Font.GetHeight() * 1.25) * myResultGrid.RowLines).ToString(), out n))
			{
				myResultGrid.RowHeight = n;
			}
			rkPreferences.Close();
			
			// Header-click sorting stays off; sorting goes through the grid's SortedColumn and
			// MakeSort, driven from the menu.
			gridStyle.AllowSorting						= false;
			gridStyle.AlternatingBackColor				= Color.FromArgb(240,240,240);
			gridStyle.BackColor							= Color.White;
			gridStyle.ColumnHeadersVisible				= true;
			gridStyle.DataGrid							= myResultGrid;
			gridStyle.ForeColor							= myResultGrid.ForeColor;
			gridStyle.GridLineColor						= Color.FromArgb(231,231,234);
			gridStyle.HeaderBackColor					= Color.Gray;
			gridStyle.HeaderForeColor					= Color.FromArgb(255,255,255);
			// The style takes effect only when MappingName equals the bound table's name.
			gridStyle.MappingName						= myResultGrid.dataView.Table.TableName;
			gridStyle.ReadOnly							= true;
			gridStyle.RowHeadersVisible					= false;
			gridStyle.RowHeaderWidth					= 0;
			gridStyle.SelectionBackColor				= Color.FromArgb(12,7,169);
			gridStyle.SelectionForeColor				= Color.FromArgb(255,255,255);
			// Clear removes the designer's dataGridTableStyle1, so only the style built here
			// applies.
			myResultGrid.TableStyles.Clear();
			myResultGrid.TableStyles.Add(gridStyle); 
		}
		private void MnCloseClick(object sender, System.EventArgs e)
		{
			Close();			
		}

		/// <summary>
		/// KeyPreview is on, so Escape reaches the form even while the grid has focus.
		/// </summary>
		private void frmHistoryKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				MnCloseClick(null, null);
			}
		}

		/// <summary>
		/// Clears every row in the table first, then ticks only the rows visible through the view.
		/// Rows hidden by a filter therefore end up unticked.
		/// </summary>
		private void MnZaznaczWszystkieClick(object sender, System.EventArgs e)
		{
			for (int i = 0; i < myResultGrid.dataView.Table.Rows.Count; i++)
			{
				myResultGrid.dataView.Table.Rows[i]["w_IsSelect"]	= false;
			}

			for (int i = 0; i < myResultGrid.dataView.Count; i++)
			{
				myResultGrid.dataView[i]["w_IsSelect"]				= true;
			}
			myResultGrid.Invalidate();
		}

		private void MnOdznaczWszystkieClick(object sender, System.EventArgs e)
		{
			for (int i = 0; i < myResultGrid.dataView.Table.Rows.Count; i++)
			{
				myResultGrid.dataView.Table.Rows[i]["w_IsSelect"]	= false;
			}
			myResultGrid.Invalidate();
		}

		/// <summary>
		/// Compares the text form with "1", so 0, null and DBNull all count as not printed and get
		/// ticked.
		/// </summary>
		private void ZaznaczNiewydrukowaneToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			for (int i = 0; i < myResultGrid.dataView.Table.Rows.Count; i++)
			{
				myResultGrid.dataView.Table.Rows[i]["w_IsSelect"]	= false;
			}

			for (int i = 0; i < myResultGrid.dataView.Count; i++)
			{
				if (myResultGrid.dataView[i]["w_Print"].ToString() != "1")
				{
					myResultGrid.dataView[i]["w_IsSelect"]				= true;
				}
			}
			myResultGrid.Invalidate();
		}

		private void ZaznaczNiePotwierdzoneEmailemToolStripMenuItemClick(object sender, System.EventArgs e)
		{
			for (int i = 0; i < myResultGrid.dataView.Table.Rows.Count; i++)
			{
				myResultGrid.dataView.Table.Rows[i]["w_IsSelect"]	= false;
			}

			for (int i = 0; i < myResultGrid.dataView.Count; i++)
			{
				if (myResultGrid.dataView[i]["w_Email"].ToString() != "1")
				{
					myResultGrid.dataView[i]["w_IsSelect"]				= true;
				}
			}
			myResultGrid.Invalidate();
		}

		/// <summary>
		/// Opens the current row's document, as a preview when A_bPreview is true and in edit mode
		/// otherwise, then closes it. It does nothing when the grid is empty, the id is missing or
		/// below 1, or the load returns null.
		/// </summary>
		private void EdytujDokument(bool A_bPreview)
		{
			if (myResultGrid.Count == 0)
			{
				return;
			}

            long lId = 0;
            // If parsing fails, lId stays 0 and the next check rejects it.
            long.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Id"].ToString(), out lId);
			if (lId < 1)
			{
				return;
			}

			SuDokument oDok = (SuDokument)m_SubiektGT.Dokumenty.Wczytaj(lId);
			if (oDok == null)
			{
				return;
			}

			oDok.Wyswietl(A_bPreview);
			oDok.Zamknij();
		}

		/// <summary>
		/// A left click toggles the tick through a hit test. A right click on a cell first makes
		/// that row current, so the context-menu actions work on the clicked row.
		/// </summary>
		private void MyResultGridMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				CheckUnCheckRow(true, e.X, e.Y); 
			}
			else if(e.Button == MouseButtons.Right)
			{
				if (myResultGrid.HitTest(e.X, e.Y).Type == DataGrid.HitTestType.Cell)
				{
					myResultGrid.CurrentRowIndex	= myResultGrid.HitTest(e.X, e.Y).Row;
					myContextMenu.Show(myResultGrid, e.X, e.Y);
				}
			}
		}
		
		private void MyResultGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Space)
			{
				CheckUnCheckRow(false, 0, 0);
			}
		}

		/// <summary>
		/// A mouse click toggles only when it lands on a cell in column 0, the checkbox. Space
		/// toggles the current row as long as there is one. A value that does not parse as a bool
		/// counts as false, so it becomes true.
		/// </summary>
		private void CheckUnCheckRow(bool A_bHitTest, int A_x, int A_y)
		{
			if (A_bHitTest)
			{
				if (myResultGrid.HitTest(A_x, A_y).Type != DataGrid.HitTestType.Cell)
				{
					return;
				}
				if(myResultGrid.Count == 0 || myResultGrid.CurrentCell.ColumnNumber != 0)
				{
					return;
				} 
			}
			else if(myResultGrid.Count == 0 || myResultGrid.CurrentCell.RowNumber < 0)
			{
				return;
			} 

            bool bSel = false;
            bool.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"].ToString(), out bSel);
			if (bSel)
			{
				myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"] = false;
			}
			else
			{
				myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"] = true;
			}
			myResultGrid.Invalidate();
		}

		/// <summary>
		/// Opens the document for editing, then loads it again and copies its number, issue date,
		/// gross value and contractor data back into the row. If the number, date or value changed,
		/// or the contractor's non-empty email changed, w_Print is reset to 0 so the row counts as
		/// unprinted again.
		/// </summary>
		private void MnEdytujClick(object sender, System.EventArgs e)
		{
			if (myResultGrid.Count == 0)
			{
				return;
			}

            long lId = 0;
            long.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Id"].ToString(), out lId);
			if (lId < 1)
			{
				return;
			}
	
			EdytujDokument(false);

			SuDokument oDok = (SuDokument)m_SubiektGT.Dokumenty.Wczytaj(lId);
			if (oDok == null)
			{
				return;
			}

            // BeginEdit and EndEdit group the field writes below into one row edit.
            myResultGrid.dataView[myResultGrid.CurrentRowIndex].BeginEdit();
            bool bChanged = false;
            // Once bChanged is true, the later comparisons are skipped, but every field is still
            // overwritten.
            if (!bChanged && myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Dokument"].ToString() != oDok.NumerPelny.ToString())
            {
                bChanged = true;
            }
			myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Dokument"] = oDok.NumerPelny;
 
            if (!bChanged && myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Data"].ToString() != oDok.DataWystawienia.ToString())
            {
                bChanged = true;
            }
			myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Data"] = oDok.DataWystawienia;
			
            // Compares the text forms of the old and new values, so 123.5 against 123.5 is no
            // change.
            if (!bChanged && myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Wartosc"].ToString() != Convert.ToDouble(oDok.WartoscBrutto).ToString())
            {
                bChanged = true;
            }
			myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Wartosc"] = oDok.WartoscBrutto;

			Kontrahent oKnt = (Kontrahent)m_SubiektGT.Kontrahenci.Wczytaj(oDok.KontrahentId);
			if (oKnt != null)
			{
				myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Kontrahent"]	= oKnt.Nazwa;

				// A different non-empty email resets w_Email and marks the row changed. An empty
				// email resets w_Email too, but does not mark the row changed or reset w_Print.
				if (oKnt.Email.ToString().Length > 0)
				{
					if (oKnt.Email.ToString() != myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_KontrahentEmail"].ToString())
					{
						myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Email"]	= 0;
						bChanged = true;
					}
				}
				else
				{
					myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Email"]	= 0;
				}
				myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_KontrahentEmail"]	= oKnt.Email;
			}
			
			if (bChanged)
			{
				myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Print"] = 0;
			}
			myResultGrid.dataView[myResultGrid.CurrentRowIndex].EndEdit();

			if (oKnt != null)
			{
				oKnt.Zamknij();
			}
			oDok.Zamknij();
			myResultGrid.Invalidate();
		}

		private void MnPokazClick(object sender, System.EventArgs e)
		{
			EdytujDokument(true);		
		}

		/// <summary>
		/// Prints the current row's document after switching the template to its type. It marks
		/// w_Print as 1 only when the document loads, and restores the template only if
		/// SetPrintTemplate reported a change.
		/// </summary>
		private void MnPrintDocClick(object sender, System.EventArgs e)
		{
			Cursor current					= this.Cursor;
			if (myResultGrid.Count == 0)
			{
				return;
			}

            long lId = 0;
            long.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Id"].ToString(), out lId);
			if (lId < 1)
			{
				return;
			}

			if (m_bProcessing)
			{
				return;
			}
			m_bProcessing					= true;
			this.Cursor						= Cursors.WaitCursor;
			lWait.Visible					= true;

			int dokTyp						= (int)myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Typ"];
			bool bTemplateChanged			= DataInterface.SetPrintTemplate(m_Connection, 
																			 TypWzorcaWydruku(dokTyp), true);
			
			SuDokument oDok = (SuDokument)m_SubiektGT.Dokumenty.Wczytaj(lId);
			if (oDok != null)
			{
				oDok.Drukuj(true);
				oDok.Zamknij();
				myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Print"] = 1;
				myResultGrid.Invalidate();
			}

			if (bTemplateChanged)
			{
				DataInterface.SetPrintTemplate(m_Connection, 
											   TypWzorcaWydruku(dokTyp), false);
			}
			this.Cursor						= current;
			lWait.Visible					= false;
			m_bProcessing					= false;
		}

		/// <summary>
		/// Emails the current row's document to its contractor's address. When the contractor has
		/// no email, nothing is sent and no message is shown. When there is an address, two
		/// questions decide whether to attach a PDF and a list of unsettled documents; w_Email
		/// becomes 1 only if SendMail returns true.
		/// </summary>
		private void MnSendEmailDocClick(object sender, System.EventArgs e)
		{
			if (myResultGrid.Count == 0)
			{
				return;
			}
            long lId = 0;
            long.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Id"].ToString(), out lId);
			if (lId < 1)
			{
				return;
			}
			
			if (m_bProcessing)
			{
				return;
			}
			m_bProcessing					= true;
			Cursor current					= this.Cursor;
			this.Cursor						= Cursors.WaitCursor;
			lWait.Visible					= true;
	
			int dokTyp						= (int)myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Typ"];
			bool bTemplateChanged			= DataInterface.SetPrintTemplate(m_Connection,
                                                                             TypWzorcaWydruku(dokTyp), true);
	
			SuDokument oDok = (SuDokument)m_SubiektGT.Dokumenty.Wczytaj(lId);
			if (oDok != null)
			{
				DataView dvNierozlicz = null;
				bool bAttachPDF = false;
				
				string strEmail				= String.Empty;

				Kontrahent oKnt				= (Kontrahent)m_SubiektGT.Kontrahenci.Wczytaj(oDok.KontrahentId);
				if (oKnt != null)
				{
					strEmail				= oKnt.Email.ToString();
				}
				if (strEmail.Length > 0)
				{
					if (MessageBox.Show(this, "Czy załączyć wydruk dokumentu w postaci pliku PDF?", 
                                        "Załącznik", 
                                        MessageBoxButtons.YesNo, 
                                        MessageBoxIcon.Question, 
                                        MessageBoxDefaultButton.Button1)
                                        == DialogResult.Yes)
					{
						bAttachPDF = true;
					}
					if (MessageBox.Show(this, "Czy załączyć listę dokumentów nierozliczonych?", 
                                        "Załącznik", 
                                        MessageBoxButtons.YesNo, 
                                        MessageBoxIcon.Question, 
                                        MessageBoxDefaultButton.Button1) 
                                        == DialogResult.Yes)
					{
						string strQuery			= @"SELECT dok_NrPelny, dok_DataWyst, nzf_TerminPlatnosci, DniSpoznienia, Wartosc FROM vwFinanseRozSplaty";
						strQuery				+= @" INNER JOIN dok__Dokument ON vwFinanseRozSplaty.nzf_IdDokumentAuto = dok__Dokument.dok_Id";
						strQuery				+= @" WHERE nzf_TypObiektu = 1 AND nzf_Typ = 39 AND Wartosc > 0";
						// The contractor id is written as an Int64 in invariant culture, so id 42
						// adds " AND nzf_IdObiektu = 42".
						strQuery				+= @" AND nzf_IdObiektu = " + Convert.ToInt64(oDok.KontrahentId).ToString(System.Globalization.CultureInfo.InvariantCulture);
						

						dvNierozlicz = DataInterface.GetDataView(this.m_Connection, strQuery);
						// Handles pending window messages so the form can repaint after the query.
						Application.DoEvents();
					}

					EmailTools eTools = new EmailTools(m_strServer, m_nPort, m_strUser, m_strPassword, m_strMail, m_bSSL, m_bEmailNotification, m_strMailBcc, m_strNadawca, _debugMode);
					if (eTools.SendMail(strEmail, oDok, bAttachPDF, dvNierozlicz))
					{
						myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Email"] = 1;
						myResultGrid.Invalidate();
					}		
					// Repaints the form after the dialogs and puts the wait cursor back until the
					// saved cursor is restored at the end.
					this.Refresh();
					this.Cursor				= Cursors.WaitCursor;
				}	

				if (oKnt != null)
				{
					oKnt.Zamknij();
				}
				oDok.Zamknij();
			}

			if (bTemplateChanged)
			{
				DataInterface.SetPrintTemplate(m_Connection, 
											   TypWzorcaWydruku(dokTyp), false);
			}
			this.Cursor						= current;
			lWait.Visible					= false;
			m_bProcessing					= false;
		}

        // Typ wzorca wydruku (wy_WzDomyslny.wzd_Typ) dla typu dokumentu: PAi 104, FS 101
        private static int TypWzorcaWydruku(int dokTyp)
        {
            // Any type other than the two mapped ones gives 0.
            return dokTyp == (int)eDokumentMode.gtaSaleRetailInvoice ? 104 : (dokTyp == (int)eDokumentMode.gtaSaleInvoice ? 101 : 0);
        }

        // Wzorzec wydruku dla kolejnego typu dokumentu: przywraca wzorzec poprzedniego typu (jeśli był zmieniony) i ustawia wzorzec nowego
        private bool ZmienWzorzecWydruku(int dokTyp, int nTyp, bool bTemplateChanged)
        {
            // Restores the previous type's template only if it was actually changed. The result of
            // setting the new one is returned, so the caller knows whether a restore is due later.
            if (bTemplateChanged)
            {
                DataInterface.SetPrintTemplate(m_Connection, TypWzorcaWydruku(dokTyp), false);
            }
            return DataInterface.SetPrintTemplate(m_Connection, TypWzorcaWydruku(nTyp), true);
        }

        /// <summary>
        /// Prints every ticked row of the table, without a preview, in table order rather than view
        /// order. The template starts at the current row's type and is switched only when a row's
        /// type differs. For types A, A, B it is set for A, switched to B at the third row, and B's
        /// template is restored at the end.
        /// </summary>
        private void DrukujZaznaczoneDokumentyToolStripMenuItemClick(object sender, System.EventArgs e)
        {
            Cursor current = this.Cursor;
            if (m_bProcessing || myResultGrid.Count == 0)
            {
                return;
            }
            m_bProcessing = true;
            this.Cursor = Cursors.WaitCursor;
            lWait.Visible = true;

            // Reads the current row's type even when that row is not ticked.
            int dokTyp = (int)myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Typ"];
            bool bTemplateChanged = DataInterface.SetPrintTemplate(m_Connection,
                                                                             TypWzorcaWydruku(dokTyp), true);

            for (int i = 0; i < myResultGrid.dataView.Table.Rows.Count; i++)
            {
                bool bSelect = false;
                bool.TryParse(myResultGrid.dataView.Table.Rows[i]["w_IsSelect"].ToString(), out bSelect);
                if (bSelect)
                {
                    long lId = 0;
                    long.TryParse(myResultGrid.dataView.Table.Rows[i]["w_Id"].ToString(), out lId);
                    if (lId >= 1)
                    {
                        // Szablon wydruku według typu tego dokumentu
                        int nTyp = (int)myResultGrid.dataView.Table.Rows[i]["w_Typ"];
                        if (nTyp != dokTyp)
                        {
                            bTemplateChanged = ZmienWzorzecWydruku(dokTyp, nTyp, bTemplateChanged);
                            dokTyp = nTyp;
                        }

                        SuDokument oDok = (SuDokument)m_SubiektGT.Dokumenty.Wczytaj(lId);
                        if (oDok != null)
                        {
                            oDok.Drukuj(false);
                            oDok.Zamknij();
                            Application.DoEvents();
                            myResultGrid.dataView.Table.Rows[i]["w_Print"] = 1;
                        }
                    }
                }
            }

            if (bTemplateChanged)
            {
                DataInterface.SetPrintTemplate(m_Connection,
                                               TypWzorcaWydruku(dokTyp), false);
            }
            myResultGrid.Invalidate();
            this.Cursor = current;
            lWait.Visible = false;
            m_bProcessing = false;
        }

        /// <summary>
        /// Emails each ticked row's document to its contractor. The PDF and unsettled-list
        /// questions are asked once for the whole batch. Rows whose contractor has no email are
        /// skipped; ticked rows still stay ticked after sending.
        /// </summary>
        private void WyślijPotwierdzeniaEmailToolStripMenuItemClick(object sender, System.EventArgs e)
        {
            EmailTools eTools = null;

            bool bSelect = false;
            bool bAttachPDF = false;
            bool bAttachNierozliczone = false;

            if (m_bProcessing)
            {
                return;
            }

            // Sprawdzenie, czy jakikolwiek wiersz jest zaznaczony
            for (int i = 0; i < myResultGrid.dataView.Table.Rows.Count; i++)
            {
                bool.TryParse(myResultGrid.dataView[i]["w_IsSelect"].ToString(), out bSelect);
                if (bSelect)
                {
                    break; // Przerwij pętlę, jeśli jakikolwiek wiersz jest zaznaczony
                }
            }

            // Jeśli żaden wiersz nie jest zaznaczony, przerwij wszystko
            if (!bSelect)
            {
                return;
            }

            m_bProcessing = true;
            Cursor current = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            lWait.Visible = true;

            // Zapytaj użytkownika, czy załączyć wydruk dokumentu w postaci pliku PDF
            if (MessageBox.Show(this, "Czy załączyć wydruk dokumentu w postaci pliku PDF?",
                                "Załącznik",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                bAttachPDF = true;
            }
            // Zapytaj użytkownika, czy załączyć listę dokumentów nierozliczonych
            if (MessageBox.Show(this, "Czy załączyć listę dokumentów nierozliczonych?",
                                "Załącznik",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                bAttachNierozliczone = true;
            }

            // Ustawienie szablonu wydruku
            bool bTemplateChanged = false;
            // The starting template type is the current row's, matching the batch print handler.
            int dokTyp = (int)myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_Typ"];
            if (bAttachPDF)
            {
                // Zmieniaj szablon tylko jeśli załącznik PDF jest wymagany
                bTemplateChanged = DataInterface.SetPrintTemplate(m_Connection,
                                                                  TypWzorcaWydruku(dokTyp), true);
            }

            // Iteracja przez wszystkie wiersze tabeli
            for (int i = 0; i < myResultGrid.dataView.Table.Rows.Count; i++)
            {
                // Sprawdzenie, czy wiersz jest zaznaczony
                bSelect = false;
                bool.TryParse(myResultGrid.dataView.Table.Rows[i]["w_IsSelect"].ToString(), out bSelect);

                if (bSelect)
                {
                    long lId = 0;
                    long.TryParse(myResultGrid.dataView.Table.Rows[i]["w_Id"].ToString(), out lId);

                    if (lId >= 1)
                    {
                        // Szablon wydruku PDF według typu tego dokumentu
                        int nTyp = (int)myResultGrid.dataView.Table.Rows[i]["w_Typ"];
                        // Templates matter only for the PDF attachment, so without it the template
                        // is never touched.
                        if (bAttachPDF && nTyp != dokTyp)
                        {
                            bTemplateChanged = ZmienWzorzecWydruku(dokTyp, nTyp, bTemplateChanged);
                            dokTyp = nTyp;
                        }

                        SuDokument oDok = (SuDokument)m_SubiektGT.Dokumenty.Wczytaj(lId);
                        if (oDok != null)
                        {
                            // Wysłanie maila
                            Kontrahent oKnt = (Kontrahent)m_SubiektGT.Kontrahenci.Wczytaj(oDok.KontrahentId);
                            string strEmail = String.Empty;

                            if (oKnt != null)
                            {
                                strEmail = oKnt.Email.ToString();
                            }

                            if (strEmail.Length > 0)
                            {
                                // One EmailTools is created at the first contractor that has an
                                // address and reused for the rest; if no contractor has one, none
                                // is created.
                                if (eTools == null)
                                {
                                    eTools = new EmailTools(m_strServer, m_nPort, m_strUser, m_strPassword,
                                                            m_strMail, m_bSSL, m_bEmailNotification,
                                                            m_strMailBcc, m_strNadawca, _debugMode);
                                }

                                // The unsettled list is queried again for each document, using
                                // that document's contractor.
                                DataView dvNierozlicz = null;
                                if (bAttachNierozliczone)
                                {
                                    string strQuery = @"SELECT dok_NrPelny, dok_DataWyst, nzf_TerminPlatnosci, DniSpoznienia, Wartosc FROM vwFinanseRozSplaty";
                                    strQuery += @" INNER JOIN dok__Dokument ON vwFinanseRozSplaty.nzf_IdDokumentAuto = dok__Dokument.dok_Id";
                                    strQuery += @" WHERE nzf_TypObiektu = 1 AND nzf_Typ = 39 AND Wartosc > 0";
                                    strQuery += @" AND nzf_IdObiektu = " + Convert.ToInt64(oDok.KontrahentId).ToString(System.Globalization.CultureInfo.InvariantCulture);

                                    dvNierozlicz = DataInterface.GetDataView(this.m_Connection, strQuery);
                                    Application.DoEvents();
                                }

                                if (eTools.SendMail(strEmail, oDok, bAttachPDF, dvNierozlicz))
                                {
                                    myResultGrid.dataView.Table.Rows[i]["w_Email"] = 1;
                                    myResultGrid.Invalidate();
                                }

                                this.Refresh();
                                this.Cursor = Cursors.WaitCursor;
                            }

                            if (oKnt != null)
                            {
                                oKnt.Zamknij();
                            }
                            oDok.Zamknij();
                            // Handles pending window messages between documents so the form keeps
                            // repainting during a long batch.
                            Application.DoEvents();
                        }
                    }
                }
            }

            // Przywrócenie oryginalnego szablonu wydruku jeśli był zmieniony
            if (bTemplateChanged)
            {
                DataInterface.SetPrintTemplate(m_Connection,
                                                TypWzorcaWydruku(dokTyp), false);
            }
            this.Cursor = current;
            lWait.Visible = false;
            m_bProcessing = false;
        }

		/// <summary>
		/// Stores the mail settings that every later EmailTools is built from; call it before
		/// either email action.
		/// </summary>
		public void SetParameters(string A_strServer, int A_nPort, string A_strUser, string A_strPassword, string A_strMail, bool A_bSSL, bool A_bEmailNotification, string A_strMailBcc, string A_strNadawca, bool debugMode)
		{
			m_strServer					= A_strServer;
			m_strUser					= A_strUser;
			m_strPassword				= A_strPassword;
			m_strMail					= A_strMail;
			m_strMailBcc				= A_strMailBcc;
			m_strNadawca				= A_strNadawca;
			m_nPort						= A_nPort;
			m_bSSL						= A_bSSL;
			m_bEmailNotification		= A_bEmailNotification;
			_debugMode = debugMode;
		}

		/// <summary>
		/// Keeps the wait label centred. With a form height of 300 and a label height of 33, Top =
		/// (300 − 33) / 2 = 133.
		/// </summary>
		private void FrmHistoryResizeEnd(object sender, System.EventArgs e)
		{
			lWait.Top					= (this.Height - lWait.Height) / 2;
			lWait.Left					= (this.Width - lWait.Width) / 2;
		}

		/// <summary>
		/// Disposes the designer-created components, including myImageList and myContextMenu, and
		/// then lets the base form release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHistory));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnModul = new System.Windows.Forms.ToolStripMenuItem();
            this.drukujZaznaczoneDokumentyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wyślijPotwierdzeniaEmailToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnClose = new System.Windows.Forms.ToolStripMenuItem();
            this.mnEdycja = new System.Windows.Forms.ToolStripMenuItem();
            this.mnZaznaczWszystkie = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOdznaczWszystkie = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.zaznaczNiewydrukowaneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zaznaczNiePotwierdzoneEmailemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOrderBy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDokument = new System.Windows.Forms.ToolStripMenuItem();
            this.mnData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnKontrahent = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWartosc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnWydruk = new System.Windows.Forms.ToolStripMenuItem();
            this.mnEmail = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOrderASC = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOrderDESC = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPozycja = new System.Windows.Forms.ToolStripMenuItem();
            this.mnEdytuj = new System.Windows.Forms.ToolStripMenuItem();
            this.mnPokaz = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnPrintDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSendEmailDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.myResultGrid = new Sirius.GridView();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.myImageList = new System.Windows.Forms.ImageList(this.components);
            this.myContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnEdytuj = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnPokaz = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.cmnPrintDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnSendEmailDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.lWait = new System.Windows.Forms.Label();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).BeginInit();
            this.myContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnModul,
            this.mnEdycja,
            this.mnView,
            this.mnPozycja});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(680, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnModul
            // 
            this.mnModul.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.drukujZaznaczoneDokumentyToolStripMenuItem,
            this.wyślijPotwierdzeniaEmailToolStripMenuItem,
            this.toolStripMenuItem3,
            this.mnClose});
            this.mnModul.Name = "mnModul";
            this.mnModul.Size = new System.Drawing.Size(48, 20);
            this.mnModul.Text = "&Moduł";
            // 
            // drukujZaznaczoneDokumentyToolStripMenuItem
            // 
            this.drukujZaznaczoneDokumentyToolStripMenuItem.Name = "drukujZaznaczoneDokumentyToolStripMenuItem";
            this.drukujZaznaczoneDokumentyToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.drukujZaznaczoneDokumentyToolStripMenuItem.Text = "Drukuj zaznaczone dokumenty";
            this.drukujZaznaczoneDokumentyToolStripMenuItem.Click += new System.EventHandler(this.DrukujZaznaczoneDokumentyToolStripMenuItemClick);
            // 
            // wyślijPotwierdzeniaEmailToolStripMenuItem
            // 
            this.wyślijPotwierdzeniaEmailToolStripMenuItem.Name = "wyślijPotwierdzeniaEmailToolStripMenuItem";
            this.wyślijPotwierdzeniaEmailToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
            this.wyślijPotwierdzeniaEmailToolStripMenuItem.Text = "Wyślij potwierdzenia email";
            this.wyślijPotwierdzeniaEmailToolStripMenuItem.Click += new System.EventHandler(this.WyślijPotwierdzeniaEmailToolStripMenuItemClick);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(228, 6);
            // 
            // mnClose
            // 
            this.mnClose.Name = "mnClose";
            this.mnClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.mnClose.Size = new System.Drawing.Size(231, 22);
            this.mnClose.Text = "&Zamknij";
            this.mnClose.ToolTipText = "Zamknięcie kartoteki";
            this.mnClose.Click += new System.EventHandler(this.MnCloseClick);
            // 
            // mnEdycja
            // 
            this.mnEdycja.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnZaznaczWszystkie,
            this.mnOdznaczWszystkie,
            this.toolStripMenuItem1,
            this.zaznaczNiewydrukowaneToolStripMenuItem,
            this.zaznaczNiePotwierdzoneEmailemToolStripMenuItem});
            this.mnEdycja.Name = "mnEdycja";
            this.mnEdycja.Size = new System.Drawing.Size(51, 20);
            this.mnEdycja.Text = "&Edycja";
            // 
            // mnZaznaczWszystkie
            // 
            this.mnZaznaczWszystkie.Name = "mnZaznaczWszystkie";
            this.mnZaznaczWszystkie.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.mnZaznaczWszystkie.Size = new System.Drawing.Size(247, 22);
            this.mnZaznaczWszystkie.Text = "&Zaznacz wszystkie";
            this.mnZaznaczWszystkie.Click += new System.EventHandler(this.MnZaznaczWszystkieClick);
            // 
            // mnOdznaczWszystkie
            // 
            this.mnOdznaczWszystkie.Name = "mnOdznaczWszystkie";
            this.mnOdznaczWszystkie.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.mnOdznaczWszystkie.Size = new System.Drawing.Size(247, 22);
            this.mnOdznaczWszystkie.Text = "&Odznacz wszystkie";
            this.mnOdznaczWszystkie.Click += new System.EventHandler(this.MnOdznaczWszystkieClick);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(244, 6);
            // 
            // zaznaczNiewydrukowaneToolStripMenuItem
            // 
            this.zaznaczNiewydrukowaneToolStripMenuItem.Name = "zaznaczNiewydrukowaneToolStripMenuItem";
            this.zaznaczNiewydrukowaneToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.zaznaczNiewydrukowaneToolStripMenuItem.Text = "Zaznacz niewydrukowane";
            this.zaznaczNiewydrukowaneToolStripMenuItem.Click += new System.EventHandler(this.ZaznaczNiewydrukowaneToolStripMenuItemClick);
            // 
            // zaznaczNiePotwierdzoneEmailemToolStripMenuItem
            // 
            this.zaznaczNiePotwierdzoneEmailemToolStripMenuItem.Name = "zaznaczNiePotwierdzoneEmailemToolStripMenuItem";
            this.zaznaczNiePotwierdzoneEmailemToolStripMenuItem.Size = new System.Drawing.Size(247, 22);
            this.zaznaczNiePotwierdzoneEmailemToolStripMenuItem.Text = "Zaznacz niepotwierdzone emailem";
            this.zaznaczNiePotwierdzoneEmailemToolStripMenuItem.Click += new System.EventHandler(this.ZaznaczNiePotwierdzoneEmailemToolStripMenuItemClick);
            // 
            // mnView
            // 
            this.mnView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnOrderBy,
            this.mnOrderASC,
            this.mnOrderDESC});
            this.mnView.Name = "mnView";
            this.mnView.Size = new System.Drawing.Size(48, 20);
            this.mnView.Text = "&Widok";
            // 
            // mnOrderBy
            // 
            this.mnOrderBy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnDokument,
            this.mnData,
            this.mnKontrahent,
            this.mnWartosc,
            this.mnWydruk,
            this.mnEmail});
            this.mnOrderBy.Name = "mnOrderBy";
            this.mnOrderBy.Size = new System.Drawing.Size(156, 22);
            this.mnOrderBy.Text = "&Uporządkuj wg";
            // 
            // mnDokument
            // 
            this.mnDokument.Checked = true;
            this.mnDokument.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnDokument.Name = "mnDokument";
            this.mnDokument.Size = new System.Drawing.Size(148, 22);
            this.mnDokument.Text = "&1 Dokument";
            this.mnDokument.Click += new System.EventHandler(this.SortList);
            // 
            // mnData
            // 
            this.mnData.Name = "mnData";
            this.mnData.Size = new System.Drawing.Size(148, 22);
            this.mnData.Text = "&2 Data";
            this.mnData.Click += new System.EventHandler(this.SortList);
            // 
            // mnKontrahent
            // 
            this.mnKontrahent.Name = "mnKontrahent";
            this.mnKontrahent.Size = new System.Drawing.Size(148, 22);
            this.mnKontrahent.Text = "&3 Kontrahent";
            this.mnKontrahent.Click += new System.EventHandler(this.SortList);
            // 
            // mnWartosc
            // 
            this.mnWartosc.Name = "mnWartosc";
            this.mnWartosc.Size = new System.Drawing.Size(148, 22);
            this.mnWartosc.Text = "&4 Wartość";
            this.mnWartosc.Click += new System.EventHandler(this.SortList);
            // 
            // mnWydruk
            // 
            this.mnWydruk.Name = "mnWydruk";
            this.mnWydruk.Size = new System.Drawing.Size(148, 22);
            this.mnWydruk.Text = "&5 Wydruk";
            this.mnWydruk.Click += new System.EventHandler(this.SortList);
            // 
            // mnEmail
            // 
            this.mnEmail.Name = "mnEmail";
            this.mnEmail.Size = new System.Drawing.Size(148, 22);
            this.mnEmail.Text = "&6 Email";
            this.mnEmail.Click += new System.EventHandler(this.SortList);
            // 
            // mnOrderASC
            // 
            this.mnOrderASC.Checked = true;
            this.mnOrderASC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnOrderASC.Name = "mnOrderASC";
            this.mnOrderASC.Size = new System.Drawing.Size(156, 22);
            this.mnOrderASC.Text = "&Rosnąco";
            this.mnOrderASC.Click += new System.EventHandler(this.SortList);
            // 
            // mnOrderDESC
            // 
            this.mnOrderDESC.Name = "mnOrderDESC";
            this.mnOrderDESC.Size = new System.Drawing.Size(156, 22);
            this.mnOrderDESC.Text = "&Malejąco";
            this.mnOrderDESC.Click += new System.EventHandler(this.SortList);
            // 
            // mnPozycja
            // 
            this.mnPozycja.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnEdytuj,
            this.mnPokaz,
            this.toolStripMenuItem4,
            this.mnPrintDoc,
            this.mnSendEmailDoc});
            this.mnPozycja.Name = "mnPozycja";
            this.mnPozycja.Size = new System.Drawing.Size(56, 20);
            this.mnPozycja.Text = "&Pozycja";
            // 
            // mnEdytuj
            // 
            this.mnEdytuj.Name = "mnEdytuj";
            this.mnEdytuj.Size = new System.Drawing.Size(210, 22);
            this.mnEdytuj.Text = "Edytuj ....";
            this.mnEdytuj.Click += new System.EventHandler(this.MnEdytujClick);
            // 
            // mnPokaz
            // 
            this.mnPokaz.Name = "mnPokaz";
            this.mnPokaz.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.mnPokaz.Size = new System.Drawing.Size(210, 22);
            this.mnPokaz.Text = "Pokaż ... ";
            this.mnPokaz.Click += new System.EventHandler(this.MnPokazClick);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(207, 6);
            // 
            // mnPrintDoc
            // 
            this.mnPrintDoc.Name = "mnPrintDoc";
            this.mnPrintDoc.Size = new System.Drawing.Size(210, 22);
            this.mnPrintDoc.Text = "Drukuj dokument";
            this.mnPrintDoc.Click += new System.EventHandler(this.MnPrintDocClick);
            // 
            // mnSendEmailDoc
            // 
            this.mnSendEmailDoc.Name = "mnSendEmailDoc";
            this.mnSendEmailDoc.Size = new System.Drawing.Size(210, 22);
            this.mnSendEmailDoc.Text = "Wyślij potwierdzenie email";
            this.mnSendEmailDoc.Click += new System.EventHandler(this.MnSendEmailDocClick);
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
            this.myResultGrid.Location = new System.Drawing.Point(0, 24);
            this.myResultGrid.Name = "myResultGrid";
            this.myResultGrid.ReadOnly = true;
            this.myResultGrid.RowHeadersVisible = false;
            this.myResultGrid.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(180)))), ((int)(((byte)(191)))));
            this.myResultGrid.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.myResultGrid.Size = new System.Drawing.Size(680, 220);
            this.myResultGrid.TabIndex = 4;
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
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 244);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(680, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // myImageList
            // 
            this.myImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("myImageList.ImageStream")));
            this.myImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.myImageList.Images.SetKeyName(0, "empty.ico");
            this.myImageList.Images.SetKeyName(1, "");
            // 
            // myContextMenu
            // 
            this.myContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnEdytuj,
            this.cmnPokaz,
            this.toolStripMenuItem2,
            this.cmnPrintDoc,
            this.cmnSendEmailDoc});
            this.myContextMenu.Name = "myContextMenu";
            this.myContextMenu.Size = new System.Drawing.Size(211, 98);
            // 
            // cmnEdytuj
            // 
            this.cmnEdytuj.Name = "cmnEdytuj";
            this.cmnEdytuj.Size = new System.Drawing.Size(210, 22);
            this.cmnEdytuj.Text = "Edytuj ...";
            this.cmnEdytuj.Click += new System.EventHandler(this.MnEdytujClick);
            // 
            // cmnPokaz
            // 
            this.cmnPokaz.Name = "cmnPokaz";
            this.cmnPokaz.Size = new System.Drawing.Size(210, 22);
            this.cmnPokaz.Text = "Pokaż...";
            this.cmnPokaz.Click += new System.EventHandler(this.MnPokazClick);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(207, 6);
            // 
            // cmnPrintDoc
            // 
            this.cmnPrintDoc.Name = "cmnPrintDoc";
            this.cmnPrintDoc.Size = new System.Drawing.Size(210, 22);
            this.cmnPrintDoc.Text = "Drukuj dokument";
            this.cmnPrintDoc.Click += new System.EventHandler(this.MnPrintDocClick);
            // 
            // cmnSendEmailDoc
            // 
            this.cmnSendEmailDoc.Name = "cmnSendEmailDoc";
            this.cmnSendEmailDoc.Size = new System.Drawing.Size(210, 22);
            this.cmnSendEmailDoc.Text = "Wyślij potwierdzenie email";
            this.cmnSendEmailDoc.Click += new System.EventHandler(this.MnSendEmailDocClick);
            // 
            // lWait
            // 
            this.lWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lWait.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lWait.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWait.Location = new System.Drawing.Point(257, 113);
            this.lWait.Name = "lWait";
            this.lWait.Size = new System.Drawing.Size(166, 33);
            this.lWait.TabIndex = 6;
            this.lWait.Text = "Proszę czekać ...";
            this.lWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lWait.Visible = false;
            // 
            // frmHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 266);
            this.Controls.Add(this.lWait);
            this.Controls.Add(this.myResultGrid);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dotychczas wystawione dokumenty";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmHistoryKeyDown);
            this.ResizeEnd += new System.EventHandler(this.FrmHistoryResizeEnd);
            this.Load += new System.EventHandler(this.frmHistoryLoad);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).EndInit();
            this.myContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		
		#endregion
	}
}
