/*
 * Lists contractors with unpaid receivables and e-mails each checked contractor a summary of its
 * open documents. Load binds an empty grid schema, opens one shared OleDb connection, fills the
 * group and feature combos and reads the mail settings from two address records. GetData then
 * merges documents, contractors and feature links into one row per contractor, and DoFilter
 * narrows that table through the view's RowFilter. The filter dialog, both combos and the e-mail
 * toggle all end in DoFilter; among filter changes only the overdue-days condition forces a new
 * GetData, because it is applied in SQL. m_bProcessing blocks re-entry while loading or sending,
 * since both pump messages with Application.DoEvents.
 */
#region -
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

using Microsoft.Win32;
#endregion

namespace FakturySeryjne
{
    public class frmNaleznosci : System.Windows.Forms.Form
    {
        #region -
        /// <summary>
        /// Designer container that owns myImageList; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList myImageList;
        private System.Windows.Forms.ToolStrip myToolStrip;
        private System.Windows.Forms.MenuStrip myMainMenu;
        private System.Windows.Forms.ToolStripLabel lCecha;
        private System.Windows.Forms.ToolStripLabel lGrupa;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripButton tbtnEmail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnIsEmail;
        private System.Windows.Forms.ToolStripButton tbtnWyslij;
        private System.Windows.Forms.ToolStripMenuItem mnWyslij;
        private System.Windows.Forms.ToolStripMenuItem mnDokumenty;
        private System.Windows.Forms.ToolStripMenuItem mnSymbol;
        private System.Windows.Forms.ToolStripMenuItem mnAdres;

        /// <summary>
        /// Null means no filter is active. The dialog instance is kept between openings so its text
        /// boxes keep the last criteria. DoFilter, GetData, GetSpoznienieCondition and
        /// MnWyslijClick read its controls directly.
        /// </summary>
        private frmNaleznosciFilter m_Filter;
        /// <summary>
        /// Opened in Load and shared by every query and by SetPrintTemplate. Closed and disposed in
        /// FormClosed. frmGrupy and frmCechy get only its connection string.
        /// </summary>
        private System.Data.OleDb.OleDbConnection m_Connection;
        /// <summary>
        /// True only while Load sets the initial combo indices. The SelectedIndexChanged handlers
        /// and TbtnEmailClick return early while it is set, so no filter runs before GetData has
        /// filled the grid.
        /// </summary>
        private bool m_bLoadForm;
        /// <summary>
        /// Set while GetData or sending is running. Both call Application.DoEvents, so a menu click
        /// or shortcut could otherwise re-enter them mid-run; the handlers return while it is true.
        /// </summary>
        private bool m_bProcessing;
        private string m_strConnectionString = string.Empty;
        /// <summary>
        /// Selection returned by frmGrupy when the "&gt; wybrane &lt;" group item is chosen.
        /// DoFilter splits it on spaces and ORs each token as a group id. Empty when the dialog was
        /// cancelled.
        /// </summary>
        private string m_strWybraneGrupy = string.Empty;
        /// <summary>
        /// Selection returned by frmCechy. DoFilter splits it on spaces and matches each token as a
        /// substring of w_IdCechy.
        /// </summary>
        private string m_strWybraneCechy = string.Empty;
        /// <summary>
        /// Its items are ComboItem objects. The first two are the sentinels 0 (no restriction) and
        /// -1 (ask for a selection), and the rest are feature ids from sl_CechaKh.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tcmbCecha;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Same layout as tcmbCecha, with group ids from sl_GrupaKh after the 0 and -1 sentinels.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox tcmbGrupa;
        private System.Windows.Forms.ToolStripMenuItem mnNazwa;
        private System.Windows.Forms.ToolStripMenuItem mnOdznaczWszystkie;
        private System.Windows.Forms.ToolStripMenuItem mnZaznaczWszystkie;
        private System.Windows.Forms.ToolStripMenuItem mnEdycja;
        private System.Windows.Forms.ToolStripButton tbDeleteFilter;
        private System.Windows.Forms.ToolStripButton tbFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnDeleteFilter;
        private System.Windows.Forms.ToolStripMenuItem mnFilter;
        /// <summary>
        /// The mail settings from here to m_nMailWait are filled in Load from the two adr__Ewid
        /// settings records and passed unchanged to EmailTools when sending.
        /// </summary>
        private string m_strServer = string.Empty;
        private string m_strUser = string.Empty;
        private string m_strPassword = string.Empty;
        private string m_strMail = string.Empty;
        /// <summary>
        /// Stays 25 when the settings record's column is null. A non-null value that is not an
        /// integer gives 0, because Int32.TryParse writes 0 on failure.
        /// </summary>
        private int m_nPort = 25;
        private string m_strMailBcc = string.Empty;
        private string m_strNadawca = string.Empty;
        private bool m_bSSL;
        private bool m_bEmailNotification;
        /// <summary>
        /// Seconds to sleep before each message; 0 or less sends without waiting.
        /// </summary>
        private int m_nMailWait;
        #endregion

        #region -
        private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
        /// <summary>
        /// The handlers work through its dataView, the filtered and sorted view the user sees.
        /// dataView.Table holds every loaded row, including rows hidden by the filter.
        /// </summary>
        private Sirius.GridView myResultGrid;

        private System.Windows.Forms.Label lWait;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnZestawienie;
        private System.Windows.Forms.ToolStripMenuItem mnWidok;
        private System.Windows.Forms.ToolStripMenuItem mnZakoncz;
        private System.Windows.Forms.ToolStripMenuItem mnUporzadkuj;
        private System.Windows.Forms.ToolStripMenuItem mnRosnaco;
        private System.Windows.Forms.ToolStripMenuItem mnMalejaco;
        private System.Windows.Forms.ToolStripMenuItem mnOdswiez;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;

        /// <summary>
        /// Fallback window size, used when the registry holds no Width or Height.
        /// </summary>
        private const int m_StartWidth = 820;
        private const int m_StartHeight = 360;
        /// <summary>
        /// Width of the unlabelled checkbox column. FormatGrid does not read a stored width for it.
        /// </summary>
        private const int m_MinColumnWidth = 20;

        /// <summary>
        /// Read from the second settings record and passed to EmailTools.
        /// </summary>
        private bool _debugMode = false;

        #endregion

        #region -
        /// <summary>
        /// Only stores the connection string. The connection is opened later, in Load.
        /// </summary>
        public frmNaleznosci(string A_strConnectionString)
        {
            #region -
            InitializeComponent();

            m_strConnectionString = A_strConnectionString;
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Runs once when the form loads. The order matters: schema and styles come before the sort
        /// menu is used, the combos are filled before the data load, and the data load comes before
        /// the window geometry is restored. Any exception closes the current reader and is
        /// rethrown, which stops the load.
        /// </summary>
        private void frmNaleznosciLoad(object sender, System.EventArgs e)
        {
            #region -
            System.Text.UTF8Encoding enc = new System.Text.UTF8Encoding();
            string sKeyName = DataInterface.AppRegistryPath + @"\Naleznosci";
            RegistryKey regKey = null;
            System.Windows.Forms.Cursor tmpCursor = this.Cursor;
            OleDbCommand oleCommand = null;
            OleDbDataReader oleReader = null;
            string strSQL = string.Empty;
            int nWidth = 0;
            int nValue = 0;
            System.Version myVersion = null;

            // Wersja aplikacji
            myVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            this.Text += String.Format(" - {0}.{1}", myVersion.Major, myVersion.Minor);

            try
            {
                #region -
                // Binding the empty schema first lets FormatGrid resolve column indexes by name.
                // It also creates TableStyles[0], which the SortList call just below reads.
                myResultGrid.DataSource = GetTableStructure();

                FormatGrid(myResultGrid);

                this.ActiveControl = myResultGrid;
                myResultGrid.Focus();
                // Keeps the sort menu checks in step when the grid itself changes the sort.
                myResultGrid.SortChanged += new System.EventHandler(this.SortChanged);
                //
                SortList(mnUporzadkuj.DropDownItems[0], null);

                #region -
                // Reuses an existing connection and opens it only if it is not already open.
                if (m_Connection == null)
                {
                    m_Connection = new System.Data.OleDb.OleDbConnection(m_strConnectionString);
                }
                if (m_Connection.State != System.Data.ConnectionState.Open)
                {
                    m_Connection.Open();
                }
                #endregion

                #region -
                // One command object serves four queries. Each reader is closed before the command
                // is given its next CommandText and executed again.
                using (oleCommand = new OleDbCommand())
                {
                    #region -
                    oleCommand.Connection = m_Connection;

                    #region -
                    strSQL = "SELECT grk_Id, grk_Nazwa FROM sl_GrupaKh";
                    oleCommand.CommandText = strSQL;
                    //
                    oleReader = oleCommand.ExecuteReader();
                    //
                    this.tcmbGrupa.Items.Clear();
                    // The sentinel values 0 and -1 are the ones DoFilter and the
                    // SelectedIndexChanged handler test for. Database rows with id 0 are skipped
                    // so they cannot be confused with the "all" item.
                    this.tcmbGrupa.Items.Add(new ComboItem("> wszystkie <", 0));
                    this.tcmbGrupa.Items.Add(new ComboItem("> wybrane <", -1));
                    while (oleReader.Read())
                    {
                        #region -
                        // A non-numeric id leaves nValue at 0, so such rows are dropped just like
                        // id 0.
                        nValue = 0; Int32.TryParse(oleReader.GetValue(0).ToString(), out nValue);
                        if (nValue != 0)
                            this.tcmbGrupa.Items.Add(new ComboItem(oleReader.GetValue(1).ToString(), nValue));
                        #endregion
                    }
                    oleReader.Close();
                    #endregion

                    #region -
                    // Same pattern as the group list, for the features combo.
                    strSQL = "SELECT ckh_Id, ckh_Nazwa FROM sl_CechaKh";
                    oleCommand.CommandText = strSQL;
                    //
                    oleReader = oleCommand.ExecuteReader();
                    //
                    this.tcmbCecha.Items.Clear();
                    this.tcmbCecha.Items.Add(new ComboItem("> wszystkie <", 0));
                    this.tcmbCecha.Items.Add(new ComboItem("> wybrane <", -1));
                    while (oleReader.Read())
                    {
                        #region -
                        nValue = 0; Int32.TryParse(oleReader.GetValue(0).ToString(), out nValue);
                        if (nValue != 0)
                            this.tcmbCecha.Items.Add(new ComboItem(oleReader.GetValue(1).ToString(), nValue));
                        #endregion
                    }
                    oleReader.Close();
                    #endregion

                    #region -
                    // Mail settings are kept in address columns of the record whose adr_Symbol
                    // matches ControlTools.SymbolZest. adr_Nazwa holds the server, adr_TypAdresu
                    // the port, adr_Telefon the user, adr_Faks the password, adr_Poczta the mail
                    // account, adr_NrDomu the wait, adr_Kod the SSL flag and adr_NIP the
                    // notification flag. Only the first matching row is read; with no match the
                    // field defaults stay.
                    strSQL = "SELECT adr_Nazwa, adr_TypAdresu, adr_Telefon, adr_Faks, ";
                    strSQL += "adr_Poczta, adr_NrDomu, adr_Kod, adr_NIP FROM adr__Ewid";
                    strSQL += " WHERE (adr_Symbol LIKE '" + ControlTools.SymbolZest + "')";
                    oleCommand.CommandText = strSQL;
                    //
                    oleReader = oleCommand.ExecuteReader();
                    //
                    if (oleReader.Read())
                    {
                        #region -
                        if (!Convert.IsDBNull(oleReader.GetValue(0)))
                        {
                            this.m_strServer = Convert.ToString(oleReader.GetValue(0));
                        }
                        //
                        // ===========
                        // Port
                        // ===========
                        nValue = 25;
                        if (!Convert.IsDBNull(oleReader.GetValue(1)))
                        {
                            Int32.TryParse(oleReader.GetValue(1).ToString(), out nValue);
                        }
                        this.m_nPort = nValue;
                        // ===========
                        // ===========
                        //
                        if (!Convert.IsDBNull(oleReader.GetValue(2)))
                        {
                            this.m_strUser = Convert.ToString(oleReader.GetValue(2));
                        }
                        if (!Convert.IsDBNull(oleReader.GetValue(3)))
                        {
                            // The stored password is Base64 text whose bytes are read as UTF-8.
                            // Text that is not valid Base64 throws a FormatException, which goes
                            // to the catch below and stops the load.
                            this.m_strPassword = enc.GetString(Convert.FromBase64String(
                                Convert.ToString(oleReader.GetValue(3))));
                        }
                        if (!Convert.IsDBNull(oleReader.GetValue(4)))
                        {
                            this.m_strMail = Convert.ToString(oleReader.GetValue(4));
                        }
                        //
                        // ===========
                        // opoznienie
                        // ===========
                        nValue = 0; Int32.TryParse(oleReader.GetValue(5).ToString(), out nValue);
                        // A null column becomes an empty string through ToString, so TryParse
                        // fails and the wait is 0.
                        this.m_nMailWait = nValue;
                        // ===========
                        // ===========
                        //
                        // ===========
                        // protokol SSL
                        // ===========
                        nValue = 0; Int32.TryParse(oleReader.GetValue(6).ToString(), out nValue);
                        // SSL is on only when the value parses to exactly 1. Null, 0, 2 or text
                        // all leave it off.
                        this.m_bSSL = (nValue == 1);
                        // ===========
                        // ===========
                        //
                        // ===========
                        // EMail notification
                        nValue = 0; Int32.TryParse(oleReader.GetValue(7).ToString(), out nValue);
                        // Same rule as SSL: only a value of exactly 1 turns notification on.
                        this.m_bEmailNotification = (nValue == 1);
                        // ===========
                        #endregion
                    }
                    oleReader.Close();
                    #endregion

                    #region -
                    // The second settings record, matched by ControlTools.SymbolZest2, supplies
                    // the BCC address (adr_Poczta), the debug flag (adr_Gmina, on only when 1) and
                    // the sender (adr_Nazwa).
                    strSQL = "SELECT adr_Poczta, adr_Gmina, adr_Nazwa FROM adr__Ewid WHERE (adr_Symbol LIKE '" + ControlTools.SymbolZest2 + "')";
                    oleCommand.CommandText = strSQL;
                    //
                    oleReader = oleCommand.ExecuteReader();
                    //
                    if (oleReader.Read())
                    {
                        #region -
                        if (!Convert.IsDBNull(oleReader.GetValue(0)))
                        {
                            this.m_strMailBcc = Convert.ToString(oleReader.GetValue(0));
                        }
                        // ===========
                        // DEBUG MODE
                        // ===========
                        nValue = 0; Int32.TryParse(oleReader.GetValue(1).ToString(), out nValue);
                        this._debugMode = (nValue == 1);
                        // ===========
                        // ===========
                        //
                        // ===========
                        // nadawca EMail
                        // ===========
                        if (!Convert.IsDBNull(oleReader.GetValue(2)))
                        {
                            this.m_strNadawca = Convert.ToString(oleReader.GetValue(2));
                        }
                        // ===========
                        #endregion
                    }
                    oleReader.Close();
                    #endregion
                }
                #endregion

                // ustaw filtry
                m_bLoadForm = true;
                //
                if (this.tcmbGrupa.Items.Count > 0)
                {
                    // Selecting index 0 raises SelectedIndexChanged, but the handler returns
                    // because m_bLoadForm is set. Both combos always hold at least the two
                    // sentinel items, so these checks pass.
                    this.tcmbGrupa.SelectedIndex = 0;
                }
                if (this.tcmbCecha.Items.Count > 0)
                {
                    this.tcmbCecha.SelectedIndex = 0;
                }
                // Must be cleared before GetData and DoFilter so that later combo changes filter
                // normally.
                m_bLoadForm = false;
                #endregion

                // pobierz dane
                GetData();
                // Applies the initial state: "all" groups, "all" features and the e-mail toggle as
                // set at design time.
                DoFilter();

                // odczytaj ustawienia okna formularza
                regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sKeyName);
                // Read-only open. The key is created if it is missing, so a first run falls
                // through to the defaults.
                if (regKey == null)
                {
                    regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(sKeyName);
                }
                if (regKey != null)
                {
                    // State holds the FormWindowState number. A maximized window is restored
                    // without reading its bounds. Otherwise each missing value falls back to a
                    // default, and the position defaults to centred on the primary screen: on a
                    // 1920-pixel screen with width 820, X = (1920 - 820) / 2 = 550.
                    if ((int)regKey.GetValue("State", (int)System.Windows.Forms.FormWindowState.Normal)
                        == (int)System.Windows.Forms.FormWindowState.Maximized)
                    {
                        WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    }
                    else
                    {
                        nWidth = m_StartWidth; Int32.TryParse(regKey.GetValue("Width", nWidth).ToString(), out nWidth); Width = nWidth;
                        nWidth = m_StartHeight; Int32.TryParse(regKey.GetValue("Height", nWidth).ToString(), out nWidth); Height = nWidth;
                        //
                        nWidth = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - Width) / 2; Int32.TryParse(regKey.GetValue("X", nWidth).ToString(), out nWidth); Left = nWidth;
                        nWidth = (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - Height) / 2; Int32.TryParse(regKey.GetValue("Y", nWidth).ToString(), out nWidth); Top = nWidth;
                    }
                    // Called directly to centre lWait over the grid for the size just applied.
                    frmNaleznosciResizeEnd(null, null);
                    regKey.Close();
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Closes an open reader so it does not stay attached to the shared connection.
                if (oleReader != null)
                {
                    oleReader.Close();
                }
                throw ex;
            }
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Releases the shared connection, then saves the window state and row height.
        /// </summary>
        private void frmNaleznosciFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            #region -
            // close Connection
            if (m_Connection != null)
            {
                if (m_Connection.State == System.Data.ConnectionState.Open)
                {
                    m_Connection.Close();
                }
                m_Connection.Dispose();
            }

            // write to registry
            WriteToRegistry();
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Centres the wait label over the grid. Example: grid top 49, grid height 277, label
        /// height 33 gives top = 49 + (277 - 33) / 2 = 171.
        /// </summary>
        private void frmNaleznosciResizeEnd(object sender, System.EventArgs e)
        {
            #region -
            lWait.Top = myResultGrid.Top + (myResultGrid.Height - lWait.Height) / 2;
            lWait.Left = myResultGrid.Left + (myResultGrid.Width - lWait.Width) / 2;
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Mouse toggling goes through the hit-tested path, which accepts only clicks on cells of
        /// column 0, the checkbox column.
        /// </summary>
        private void MyResultGridMouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            #region -
            CheckUnCheckRow(true, e.X, e.Y);
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Space toggles the current row with no column restriction.
        /// </summary>
        private void MyResultGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            #region -
            if (e.KeyCode == System.Windows.Forms.Keys.Space)
            {
                CheckUnCheckRow(false, 0, 0);
            }
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// SortedColumn is 1-based while the sort menu items are 0-based, hence the minus one.
        /// GetData resets the sort to column 1 ascending, so the saved item re-applies the previous
        /// column afterwards, with the direction left ascending.
        /// </summary>
        private void MnOdswiezClick(object sender, System.EventArgs e)
        {
            #region -
            int nSortCol = myResultGrid.SortedColumn - 1;
            //
            if (m_bProcessing) return;
            //
            GetData();
            DoFilter();

            SortList(mnUporzadkuj.DropDownItems[nSortCol], null);
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Sends the reminders. A first pass checks for any checked row in the visible view and
        /// returns silently if there is none. Print template 101 is switched on, each eligible
        /// contractor gets its own message, and the template is switched back only if switching it
        /// on succeeded. Finally a box reports how many sends returned true.
        /// </summary>
        private void MnWyslijClick(object sender, System.EventArgs e)
        {
            System.Data.DataView myData = null;
            string strSQL = string.Empty;
            // Built from the settings read in Load, before the re-entry guard.
            EmailTools myMail = new EmailTools(m_strServer, m_nPort, m_strUser, m_strPassword, m_strMail, m_bSSL, m_bEmailNotification, m_strMailBcc, m_strNadawca, _debugMode);
            System.Windows.Forms.Cursor tmpCursor = this.Cursor;
            int nRow = 0;
            bool bEmail = false;
            int nCounter = 0;

            if (m_bProcessing) return;

            // Loops over dataView, so rows hidden by the current filter are never sent, even if
            // they were checked earlier.
            for (nRow = 0; nRow < myResultGrid.dataView.Count; nRow++)
            {
                if (myResultGrid.dataView[nRow]["w_IsSelect"].ToString() == "1")
                {
                    bEmail = true;
                    break;
                }
            }
            if (!bEmail) return;

            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            m_bProcessing = true;
            lWait.Visible = true;
            this.Refresh();

            // The result is kept so that the matching switch-off after the loop happens only when
            // this call returned true.
            bool ok = DataInterface.SetPrintTemplate(this.m_Connection, 101, true);

            for (nRow = 0; nRow < myResultGrid.dataView.Count; nRow++)
            {
                bEmail = false;
                // A row qualifies when it is checked and its stored e-mail is non-empty.
                if (myResultGrid.dataView[nRow]["w_IsSelect"].ToString() == "1" &&
                    myResultGrid.dataView[nRow]["w_Email"].ToString().Length > 0 &&
                    myResultGrid.dataView[nRow]["w_IdDok"].ToString().Split(',').Length > 0)
                {
                    strSQL = "SELECT dok_NrPelny, dok_DataWyst, nzf_TerminPlatnosci, DniSpoznienia, Wartosc FROM vwFinanseRozSplaty";
                    strSQL += " INNER JOIN dok__Dokument ON vwFinanseRozSplaty.nzf_IdDokumentAuto = dok__Dokument.dok_Id";
                    strSQL += " WHERE nzf_TypObiektu = 1 AND nzf_Typ = 39 AND Wartosc > 0";
                    // The contractor's documents are queried again by w_Id instead of being taken
                    // from the grid text. The same table and type conditions as GetData are used,
                    // so each message gets its rows as separate fields.
                    strSQL += " AND nzf_IdObiektu = " + myResultGrid.dataView[nRow]["w_Id"].ToString();
                    if (m_Filter != null && m_Filter.txtSpoznienie.Text.Trim().Length > 0)
                    {
                        // Re-applies the overdue-days condition so each message lists the same
                        // documents the grid showed.
                        strSQL += GetSpoznienieCondition();
                    }
                    myData = DataInterface.GetDataView(m_Connection, strSQL);
                    //
                    // Do Events
                    Application.DoEvents();

                    // opóźnienie wysyłania maila
                    if (this.m_nMailWait > 0)
                    {
                        // Blocks the UI thread for the configured pause; a wait of 5 gives a 5000
                        // ms sleep. The DoEvents calls around each send keep the window painting
                        // between messages.
                        System.Threading.Thread.Sleep(m_nMailWait * 1000);
                    }

                    // wysyłamy maila
                    if (myMail.SendMail(myResultGrid.dataView[nRow]["w_Email"].ToString(), myData))
                    {
                        // Only sends that report success are counted, so the summary can be lower
                        // than the number of checked rows.
                        ++nCounter;
                    }
                    //
                    this.Refresh();
                    //
                    // Do Events
                    Application.DoEvents();
                }
            }

            if (ok)
            {
                ok = DataInterface.SetPrintTemplate(this.m_Connection, 101, false);
            }

            // Restores the idle state before showing the summary.
            m_bProcessing = false;
            lWait.Visible = false;
            this.Cursor = tmpCursor;
            this.Refresh();
            MessageBox.Show(this, "Wysłano do kontrahentów: " + nCounter.ToString(), "Podsumowanie", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region -
        /// <summary>
        /// Clears the filter. It does nothing if the filter is already cleared. A reload from the
        /// database is needed only when the discarded filter had an overdue-days condition, because
        /// those rows were excluded in SQL. Other criteria live only in RowFilter, so DoFilter is
        /// enough for them. All checks are cleared afterwards.
        /// </summary>
        private void MnDeleteFilterClick(object sender, System.EventArgs e)
        {
            #region -
            if (mnDeleteFilter.Checked == true) return;

            mnFilter.Checked = false;
            mnDeleteFilter.Checked = true;
            tbFilter.Checked = false;
            tbDeleteFilter.Checked = true;
            if (m_Filter != null)
            {
                bool bFiltr = false;
                if (m_Filter.txtSpoznienie.Text.Trim().Length > 0)
                {
                    bFiltr = true;
                }
                //
                m_Filter.Close();
                m_Filter = null;
                //
                // wykonujemy filtrowanie
                if (bFiltr)
                {
                    // Keeps the user's sort column across the reload.
                    int nSortCol = myResultGrid.SortedColumn - 1;

                    GetData();
                    SortList(mnUporzadkuj.DropDownItems[nSortCol], null);
                }
            }
            DoFilter();
            MnOdznaczWszystkieClick(null, null);
            #endregion
        }
        #endregion
        //
        #region -
        private void MnFilterClick(object sender, System.EventArgs e)
        {
            #region -
            // Menu and toolbar check marks are kept as mirror pairs.
            mnFilter.Checked = true;
            mnDeleteFilter.Checked = false;
            tbFilter.Checked = true;
            tbDeleteFilter.Checked = false;
            //
            if (m_Filter == null)
            {
                // Created on first use and then reused, so the dialog shows the previous criteria.
                m_Filter = new frmNaleznosciFilter();
            }
            // Captured before the dialog opens, so a reload happens when an overdue condition is
            // added, changed or removed.
            bool bSpoznienie = m_Filter.txtSpoznienie.Text.Trim().Length > 0;
            m_Filter.ShowDialog(this);
            if (m_Filter.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // zaczytanie danych filtrowania
                // i teraz wykonujemy filtrowanie
                if (bSpoznienie || m_Filter.txtSpoznienie.Text.Trim().Length > 0)
                {
                    int nSortCol = myResultGrid.SortedColumn - 1;

                    GetData();
                    SortList(mnUporzadkuj.DropDownItems[nSortCol], null);
                }
                // The checks are reset after filtering so no rows stay checked from before the
                // filter change.
                DoFilter();
                MnOdznaczWszystkieClick(null, null);
            }
            else
            {
                // Cancel removes the whole filter. This works because mnDeleteFilter.Checked was
                // just set to false, so that handler does not return early.
                MnDeleteFilterClick(null, null);
            }
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Clears every row in the table first, including hidden ones, and then checks only the
        /// visible rows. The selection therefore matches the current view exactly.
        /// </summary>
        private void MnZaznaczWszystkieClick(object sender, System.EventArgs e)
        {
            #region -
            for (int i = 0; i < myResultGrid.dataView.Table.Rows.Count; i++)
            {
                myResultGrid.dataView.Table.Rows[i]["w_IsSelect"] = 0;
            }
            for (int i = 0; i < myResultGrid.dataView.Count; i++)
            {
                myResultGrid.dataView[i]["w_IsSelect"] = 1;
            }
            myResultGrid.Invalidate();
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Clears the check on every row in the underlying table, whether visible or filtered out.
        /// </summary>
        private void MnOdznaczWszystkieClick(object sender, System.EventArgs e)
        {
            #region -
            for (int i = 0; i < myResultGrid.dataView.Table.Rows.Count; i++)
            {
                myResultGrid.dataView.Table.Rows[i]["w_IsSelect"] = 0;
            }
            myResultGrid.Invalidate();
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Closing raises FormClosed, which releases the connection and saves the settings.
        /// </summary>
        private void MnZakonczClick(object sender, System.EventArgs e)
        {
            #region -
            Close();
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Any pick other than "&gt; wybrane &lt;" clears the count label and filters by the picked
        /// value. That pick opens frmGrupy; on cancel the selection is empty and the count is 0.
        /// The suffix follows the count: 1 gives "1 grupa", 2 to 4 give "3 grupy", and any other
        /// count, including 0, gives "5 grup".
        /// </summary>
        private void TcmbGrupaSelectedIndexChanged(object sender, System.EventArgs e)
        {
            #region -
            // Ignores the programmatic selection made during Load.
            if (m_bLoadForm) return;

            int nValue = 0;

            lGrupa.Text = string.Empty;
            Int32.TryParse(((ComboItem)tcmbGrupa.Items[tcmbGrupa.SelectedIndex]).Value.ToString(), out nValue);
            //
            if (nValue == -1)
            {
                m_strWybraneGrupy = string.Empty;
                nValue = 0;
                //
                frmGrupy myForm = new frmGrupy(m_Connection.ConnectionString);
                myForm.ShowDialog(this);
                if (myForm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    m_strWybraneGrupy = myForm.Wybrane;
                    nValue = myForm.IloscWybranych;
                }
                myForm.Dispose();
                lGrupa.Text = nValue.ToString();
                switch (nValue)
                {
                    case 1:
                        {
                            lGrupa.Text += " grupa";
                        }
                        break;
                    case 2:
                    case 3:
                    case 4:
                        {
                            lGrupa.Text += " grupy";
                        }
                        break;
                    default:
                        {
                            lGrupa.Text += " grup";
                        }
                        break;
                }
            }

            // Runs even after a cancelled dialog. DoFilter then sees -1 with an empty selection.
            DoFilter();
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Mirrors the group handler for features, using frmCechy, m_strWybraneCechy and the
        /// suffixes "cecha", "cechy" and "cech".
        /// </summary>
        private void TcmbCechaSelectedIndexChanged(object sender, System.EventArgs e)
        {
            #region -
            if (m_bLoadForm) return;

            int nValue = 0;

            lCecha.Text = string.Empty;
            Int32.TryParse(((ComboItem)tcmbCecha.Items[tcmbCecha.SelectedIndex]).Value.ToString(), out nValue);
            //
            if (nValue == -1)
            {
                m_strWybraneCechy = string.Empty;
                nValue = 0;
                //
                frmCechy myForm = new frmCechy(m_Connection.ConnectionString);
                myForm.ShowDialog(this);
                if (myForm.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    m_strWybraneCechy = myForm.Wybrane;
                    nValue = myForm.IloscWybranych;
                }
                myForm.Dispose();
                lCecha.Text = nValue.ToString();
                switch (nValue)
                {
                    case 1:
                        {
                            lCecha.Text += " cecha";
                        }
                        break;
                    case 2:
                    case 3:
                    case 4:
                        {
                            lCecha.Text += " cechy";
                        }
                        break;
                    default:
                        {
                            lCecha.Text += " cech";
                        }
                        break;
                }
            }

            DoFilter();
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Toggles the checked state here, since this button does not set CheckOnClick. DoFilter
        /// reads the state to keep only rows with w_IsEmail = 1.
        /// </summary>
        private void TbtnEmailClick(object sender, System.EventArgs e)
        {
            #region -
            if (m_bLoadForm) return;
            if (m_bProcessing) return;

            tbtnEmail.Checked = !tbtnEmail.Checked;
            DoFilter();
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Column positions are relied on elsewhere. Index 0 is the checkbox column that
        /// CheckUnCheckRow tests by ColumnNumber, and GetData fills rows by position. Columns 1 to
        /// 5 carry captions and get visible styles in FormatGrid; columns 6 to 11 feed filtering
        /// and sending only. The table name becomes the style's MappingName.
        /// </summary>
        private System.Data.DataView GetTableStructure()
        {
            #region -
            System.Data.DataView myData = new System.Data.DataView();
            System.Data.DataColumn myCol = null;

            myData.Table = new System.Data.DataTable("tabela");
            // kolumny są tworzone w tej kolejności !!
            myData.Table.Columns.Add(new System.Data.DataColumn("w_IsSelect", System.Type.GetType("System.Int32")));       // 0
            myCol = new System.Data.DataColumn("w_Symbol", System.Type.GetType("System.String")); myCol.Caption = "Symbol";
            myData.Table.Columns.Add(myCol);    // 1
            myCol = new System.Data.DataColumn("w_Nazwa", System.Type.GetType("System.String")); myCol.Caption = "Nazwa";
            myData.Table.Columns.Add(myCol);    // 2
            myCol = new System.Data.DataColumn("w_Adres", System.Type.GetType("System.String")); myCol.Caption = "Adres";
            myData.Table.Columns.Add(myCol);    // 3
            myCol = new System.Data.DataColumn("w_Dokumenty", System.Type.GetType("System.String")); myCol.Caption = "Dokumenty";
            myData.Table.Columns.Add(myCol);    // 4
            myCol = new System.Data.DataColumn("w_IsEmail", System.Type.GetType("System.Int32")); myCol.Caption = "Email";
            myData.Table.Columns.Add(myCol);    // 5
            // niewidoczne       
            myData.Table.Columns.Add(new System.Data.DataColumn("w_Id", System.Type.GetType("System.Int32")));             // 6
            myData.Table.Columns.Add(new System.Data.DataColumn("w_IdGrupy", System.Type.GetType("System.Int32")));         // 7
            // Stored as text of bracketed ids, such as "<3> <8>", so that LIKE can search it.
            myData.Table.Columns.Add(new System.Data.DataColumn("w_IdCechy", System.Type.GetType("System.String")));       // 8
            // Comma-joined document ids, such as "15,27".
            myData.Table.Columns.Add(new System.Data.DataColumn("w_IdDok", System.Type.GetType("System.String")));         // 9 
            myData.Table.Columns.Add(new System.Data.DataColumn("w_Email", System.Type.GetType("System.String")));         // 10 
            myData.Table.Columns.Add(new System.Data.DataColumn("w_IloscDok", System.Type.GetType("System.Int32")));       // 11 

            return myData;
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Rebuilds the grid from three queries: open documents, active contractors with an
        /// address, and contractor-feature links. Only contractors with at least one matching
        /// document get a row. Binding a new view discards earlier checks and the RowFilter, so
        /// callers run DoFilter afterwards.
        /// </summary>
        private void GetData()
        {
            #region -
            System.Data.DataView myData = null;
            System.Data.DataView dvKhnt = null;
            System.Data.DataView dvDok = null;
            System.Data.DataView dvCk = null;
            System.Windows.Forms.Cursor tmpCursor = this.Cursor;
            object[] objRow = null;
            string strSQL;

            // Returns at once if another load or a send is already running.
            if (m_bProcessing) return;

            m_bProcessing = true;
            this.Cursor = Cursors.WaitCursor;
            lWait.Visible = true;
            this.Refresh();
            //
            strSQL = "SELECT dok_Id, dok_NrPelny, dok_DataWyst, nzf_TerminPlatnosci, DniSpoznienia, Wartosc, nzf_IdObiektu FROM vwFinanseRozSplaty";
            strSQL += " INNER JOIN dok__Dokument ON vwFinanseRozSplaty.nzf_IdDokumentAuto = dok__Dokument.dok_Id";
            // The same table and type conditions, and Wartosc > 0, are used again in
            // MnWyslijClick. Changing them here alone would make the grid and the sent messages
            // differ.
            strSQL += " WHERE nzf_TypObiektu = 1 AND nzf_Typ = 39 AND Wartosc > 0";
            if (m_Filter != null && m_Filter.txtSpoznienie.Text.Trim().Length > 0)
            {
                // The only filter criterion applied in SQL. The others are applied later through
                // RowFilter.
                strSQL += GetSpoznienieCondition();
            }
            dvDok = DataInterface.GetDataView(m_Connection, strSQL);
            
            // Do Events
            Application.DoEvents();

            // KHNT
            strSQL = "SELECT (0) AS w_IsSelect, kh_Id, kh_Symbol, kh_IdGrupa, adr_Nazwa, adr_Adres, kh_EMail, adr_NIP FROM kh__Kontrahent INNER JOIN adr__Ewid ON kh__Kontrahent.kh_Id=adr__Ewid.adr_IdObiektu";
            // Keeps address type 1, unblocked contractors and non-empty e-mails. NOT LIKE ''
            // without wildcards excludes only the empty string, and in SQL a null e-mail fails the
            // comparison as well.
            strSQL += " WHERE (adr_TypAdresu = 1)";
            strSQL += " AND (kh_Zablokowany = 0)";
            strSQL += " AND (kh_EMail NOT LIKE '')";
            dvKhnt = DataInterface.GetDataView(m_Connection, strSQL);

            // Do Events
            Application.DoEvents();

            // CechaKh
            dvCk = DataInterface.GetDataView(m_Connection, "SELECT ck_IdKhnt, ck_IdCecha FROM kh_CechaKh");

            // Do Events
            Application.DoEvents();

            // create data
            myData = GetTableStructure();
            //
            myData.Table.Clear();
            // BeginLoadData suspends notifications and constraint checks for the bulk add;
            // EndLoadData below turns them back on.
            myData.Table.BeginLoadData();
            // One pass per contractor. RowFilter narrows the document view to that contractor's
            // rows.
            for (int tmpCount = 0; tmpCount < dvKhnt.Count; tmpCount++)
            {
                // Do Events
                Application.DoEvents();

                // The contractor id is put into the filter as a numeric literal.
                dvDok.RowFilter = "nzf_IdObiektu = " + dvKhnt[tmpCount]["kh_Id"].ToString();
                if (dvDok.Count > 0)
                {
                    objRow = new object[myData.Table.Columns.Count];
                    // Taken from the query's constant (0) column, so every row starts unchecked.
                    objRow[0] = dvKhnt[tmpCount]["w_IsSelect"]; // isselect
                    objRow[1] = dvKhnt[tmpCount]["kh_Symbol"]; // symbol
                    objRow[2] = dvKhnt[tmpCount]["adr_Nazwa"]; // nazwa
                    objRow[3] = dvKhnt[tmpCount]["adr_Adres"]; // adres
                    //
                    // DOKUMENTY
                    string strDokumenty = string.Empty;
                    string strDokId = string.Empty;
                    int nIlosc = 0;
                    double tmpValue = 0.0;
                    for (int i = 0; i < dvDok.Count; i++)
                    {
                        // Parsed with the current culture; text that cannot be parsed shows as 0.
                        tmpValue = 0.0; Double.TryParse(dvDok[i]["Wartosc"].ToString(), out tmpValue);
                        //
                        if (strDokumenty.Length > 0) strDokumenty += ", ";
                        // Each document appears as number plus amount in brackets, joined by ", ".
                        // Under invariant-style separators, "FS 12" with 1234.5 shows as "FS 12
                        // [1,234.50]"; the actual group and decimal marks follow the current
                        // culture.
                        strDokumenty += dvDok[i]["dok_NrPelny"].ToString() + " [" + tmpValue.ToString("#,##0.00") + "]";
                        //
                        if (strDokId.Length > 0) strDokId += ",";
                        strDokId += dvDok[i]["dok_Id"].ToString();
                        //
                        ++nIlosc;
                    }
                    objRow[4] = strDokumenty;
                    //
                    objRow[5] = (dvKhnt[tmpCount]["kh_EMail"].ToString().Trim().Length > 0) ? 1 : 0; // email
                    objRow[6] = dvKhnt[tmpCount]["kh_Id"];
                    objRow[7] = dvKhnt[tmpCount]["kh_IdGrupa"];
                    //
                    dvCk.RowFilter = "ck_IdKhnt = " + dvKhnt[tmpCount]["kh_Id"].ToString();
                    string strCechy = string.Empty;
                    for (int i = 0; i < dvCk.Count; i++)
                    {
                        if (strCechy.Length > 0) strCechy += " ";
                        strCechy += "<" + dvCk[i]["ck_IdCecha"].ToString() + ">";
                    }
                    objRow[8] = strCechy;
                    //
                    objRow[9] = strDokId;
                    objRow[10] = dvKhnt[tmpCount]["kh_EMail"];
                    // Document count for the w_IloscDok comparison in DoFilter.
                    objRow[11] = nIlosc;
                    //
                    myData.Table.Rows.Add(objRow);
                }
            }
            myData.Table.EndLoadData();
            //
            // Do Events
            Application.DoEvents();

            // The new view replaces the old one, so FormatGrid must rebuild the styles. The sort
            // is reset to column 1 ascending, and callers re-select the column the user had.
            myResultGrid.DataSource = myData;
            FormatGrid(myResultGrid);
            myResultGrid.SortAscent = true;
            myResultGrid.SortedColumn = 1;
            myResultGrid.MakeSort();
            this.ActiveControl = myResultGrid;
            myResultGrid.Focus();

            // Do Events
            Application.DoEvents();

            this.Cursor = tmpCursor;
            lWait.Visible = false;
            m_bProcessing = false;
            // Repainting here updates the scroll bars for the new row count.
            this.Refresh();      // refresh scroll bars
            //
            myResultGrid.Focus();
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Builds the SQL overdue-days clause. It returns an empty string unless the days parse as
        /// an integer and the operator is one of seven listed comparisons. The days are written
        /// back from the parsed integer, so operator "&gt;" with text "030" gives " AND
        /// (DniSpoznienia &gt; 30)". Callers must ensure m_Filter is not null.
        /// </summary>
        private string GetSpoznienieCondition()
        {
            #region -
            int nDni = 0;
            string strOperator = m_Filter.cmbSpoznienie.Text.Trim();

            if (!Int32.TryParse(m_Filter.txtSpoznienie.Text.Trim(), out nDni)) return string.Empty;
            if (Array.IndexOf(new string[] { "=", "<", ">", "<=", ">=", "<>", "!=" }, strOperator) < 0) return string.Empty;

            return " AND (DniSpoznienia " + strOperator + " " + nDni.ToString() + ")";
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Builds a fresh table style for the grid. Text column widths come from registry values
        /// named by header text and fall back to fixed defaults. The checkbox column is a bool
        /// style whose true and false values are 1 and 0, the same integers w_IsSelect holds and
        /// the selection code writes.
        /// </summary>
        private void FormatGrid(Sirius.GridView gv)
        {
            #region -
            System.Windows.Forms.DataGridTableStyle tableStyle = new System.Windows.Forms.DataGridTableStyle();
            System.Windows.Forms.DataGridColumnStyle aColumn;
            Microsoft.Win32.RegistryKey regKey = null;
            int nWidth = 0;

            // Points the grid at the key that Load and WriteToRegistry also use for this form.
            gv.RegisterPrefsPath = DataInterface.AppRegistryPath + @"\Naleznosci";
            regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(gv.RegisterPrefsPath);
            if (regKey == null)
            {
                regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(gv.RegisterPrefsPath);
            }

            // poczatek DataTableStyle

            // none
            aColumn = new System.Windows.Forms.DataGridBoolColumn();
            aColumn.Width = m_MinColumnWidth;
            aColumn.MappingName = "w_IsSelect";
            aColumn.HeaderText = string.Empty;
            aColumn.ReadOnly = false;
            ((System.Windows.Forms.DataGridBoolColumn)aColumn).AllowNull = false;
            ((System.Windows.Forms.DataGridBoolColumn)aColumn).TrueValue = 1;
            ((System.Windows.Forms.DataGridBoolColumn)aColumn).FalseValue = 0;
            tableStyle.GridColumnStyles.Add(aColumn);
            // text
            aColumn = new Sirius.TextColumn(gv, gv.Font);
            ((Sirius.TextColumn)aColumn).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Symbol");
            aColumn.MappingName = "w_Symbol";
            aColumn.HeaderText = "Symbol";
            aColumn.ReadOnly = false;
            nWidth = 140;
            if (regKey != null)
            {
                // A stored value that is not an integer gives width 0, because TryParse writes 0
                // on failure.
                Int32.TryParse(regKey.GetValue(aColumn.HeaderText, nWidth).ToString(), out nWidth);
            }
            aColumn.Width = nWidth;
            tableStyle.GridColumnStyles.Add(aColumn);
            // text
            aColumn = new Sirius.TextColumn(gv, gv.Font);
            ((Sirius.TextColumn)aColumn).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Nazwa");
            aColumn.MappingName = "w_Nazwa";
            aColumn.HeaderText = "Nazwa";
            aColumn.ReadOnly = false;
            nWidth = 160;
            if (regKey != null)
            {
                Int32.TryParse(regKey.GetValue(aColumn.HeaderText, nWidth).ToString(), out nWidth);
            }
            aColumn.Width = nWidth;
            tableStyle.GridColumnStyles.Add(aColumn);
            // text
            aColumn = new Sirius.TextColumn(gv, gv.Font);
            ((Sirius.TextColumn)aColumn).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Adres");
            aColumn.MappingName = "w_Adres";
            aColumn.HeaderText = "Adres";
            aColumn.ReadOnly = false;
            nWidth = 150;
            if (regKey != null)
            {
                Int32.TryParse(regKey.GetValue(aColumn.HeaderText, nWidth).ToString(), out nWidth);
            }
            aColumn.Width = nWidth;
            tableStyle.GridColumnStyles.Add(aColumn);
            // text
            aColumn = new Sirius.TextColumn(gv, gv.Font);
            ((Sirius.TextColumn)aColumn).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Dokumenty");
            aColumn.MappingName = "w_Dokumenty";
            aColumn.HeaderText = "Dokumenty";
            aColumn.ReadOnly = false;
            nWidth = 200;
            if (regKey != null)
            {
                Int32.TryParse(regKey.GetValue(aColumn.HeaderText, nWidth).ToString(), out nWidth);
            }
            aColumn.Width = nWidth;
            tableStyle.GridColumnStyles.Add(aColumn);
            // image
            aColumn = new Sirius.ImageColumn(gv, myImageList);
            ((Sirius.ImageColumn)aColumn).ListNumber = gv.dataView.Table.Columns.IndexOf("w_IsEmail");
            aColumn.MappingName = "w_IsEmail";
            aColumn.HeaderText = "Email";
            nWidth = 50;
            if (regKey != null)
            {
                Int32.TryParse(regKey.GetValue(aColumn.HeaderText, nWidth).ToString(), out nWidth);
            }
            aColumn.Width = nWidth;
            ((Sirius.ImageColumn)aColumn).ImageAlignment = StringAlignment.Center;
            tableStyle.GridColumnStyles.Add(aColumn);

            // RowHeight
            nWidth = (int)(Font.GetHeight() * 1.25) * gv.RowLines;
            // The default row height is 1.25 times the font height, truncated, times RowLines. A
            // 13-pixel font with one line gives 16. A stored RowHeight replaces it.
            Int32.TryParse(regKey.GetValue("RowHeight", nWidth).ToString(), out nWidth);
            // The key is closed only after RowHeight is read.
            regKey.Close();
            gv.RowHeight = nWidth;


            // koniec DataTableStyle
            gv.TableStyles.Clear();
            //
            tableStyle.AllowSorting = false;
            tableStyle.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(240)), ((System.Byte)(240)));
            tableStyle.BackColor = System.Drawing.Color.White;
            tableStyle.ColumnHeadersVisible = true;
            tableStyle.DataGrid = gv;
            tableStyle.ForeColor = gv.ForeColor;
            tableStyle.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(231)), ((System.Byte)(234)));
            tableStyle.HeaderBackColor = System.Drawing.Color.Gray;
            tableStyle.HeaderForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            // The style applies because its MappingName equals the table name, "tabela".
            tableStyle.MappingName = gv.dataView.Table.TableName;
            tableStyle.RowHeadersVisible = false;
            tableStyle.RowHeaderWidth = 0;
            tableStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(12)), ((System.Byte)(7)), ((System.Byte)(169)));
            tableStyle.SelectionForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            // Clear runs first, so this is the only style. GetColumnBounds and SortList rely on it
            // being TableStyles[0].
            gv.TableStyles.Add(tableStyle);
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Rebuilds the view's RowFilter from the dialog fields, both combos and the e-mail toggle.
        /// The always-true "(w_Id &lt;&gt; -1)" start lets every clause begin with AND. Text
        /// criteria double single quotes, so "O'Neil" becomes w_Nazwa LIKE '%O''Neil%'. Setting
        /// RowFilter changes only what is visible; checks on hidden rows keep their values.
        /// </summary>
        void DoFilter()
        {
            #region -
            string strFilter;
            int nValue = 0;

            strFilter = "(w_Id <> -1)";

            if (m_Filter != null)
            {
                if (m_Filter.txtSymbol.Text.Trim().Length > 0)
                {
                    strFilter += " AND (w_Symbol LIKE '%" + m_Filter.txtSymbol.Text.Trim().Replace("'", "''") + "%')";
                }
                if (m_Filter.txtNazwa.Text.Trim().Length > 0)
                {
                    strFilter += " AND (w_Nazwa LIKE '%" + m_Filter.txtNazwa.Text.Trim().Replace("'", "''") + "%')";
                }
                if (m_Filter.txtAdres.Text.Trim().Length > 0)
                {
                    strFilter += " AND (w_Adres LIKE '%" + m_Filter.txtAdres.Text.Trim().Replace("'", "''") + "%')";
                }
                if (m_Filter.txtIloscDok.Text.Trim().Length > 0)
                {
                    // Operator and number are put in as typed. Operator ">" with text "2" gives
                    // (w_IloscDok > 2).
                    strFilter += " AND (w_IloscDok " + m_Filter.cmbIloscDok.Text.Trim() + " " + m_Filter.txtIloscDok.Text.Trim() + ")";
                }
            }
            //
            nValue = 0;
            if (this.tcmbGrupa.Items.Count > 0)
            {
                Int32.TryParse(((ComboItem)tcmbGrupa.Items[tcmbGrupa.SelectedIndex]).Value.ToString(), out nValue);
            }
            // 0, the "all" item, adds nothing. A positive value requires that exact group. -1 uses
            // the dialog selection.
            if (nValue > 0)
            {
                strFilter += " AND (w_IdGrupy = " + nValue.ToString() + ")";
            }
            else if (nValue == -1)
            {
                if (m_strWybraneGrupy.Length == 0)
                {
                    // With an empty selection the only accepted group value is -1.
                    strFilter += " AND (w_IdGrupy = -1)";
                }
                else
                {
                    string[] strValue = m_strWybraneGrupy.Split(' ');
                    if (strValue.Length > 0)
                    {
                        // The leading -1 term starts the OR chain. A selection of "3 7" gives "
                        // AND ((w_IdGrupy = -1) OR (w_IdGrupy = 3) OR (w_IdGrupy = 7))".
                        strFilter += " AND ((w_IdGrupy = -1)";
                        for (int i = 0; i < strValue.Length; i++)
                        {
                            strFilter += " OR (w_IdGrupy = " + strValue[i].ToString().Trim() + ")";
                        }
                        strFilter += ")";
                    }
                }
            }
            //
            nValue = 0;
            if (this.tcmbCecha.Items.Count > 0)
            {
                Int32.TryParse(((ComboItem)tcmbCecha.Items[tcmbCecha.SelectedIndex]).Value.ToString(), out nValue);
            }
            if (nValue > 0)
            {
                // A single feature is matched with its brackets: 5 gives LIKE '%<5>%'.
                strFilter += " AND (w_IdCechy LIKE '%<" + nValue.ToString() + ">%')";
            }
            else if (nValue == -1)
            {
                if (m_strWybraneCechy.Length == 0)
                {
                    // LIKE '<>' has no wildcards, so it matches only the exact text "<>".
                    strFilter += " AND (w_IdCechy LIKE '<>')";
                }
                else
                {
                    string[] strValue = m_strWybraneCechy.Split(' ');
                    if (strValue.Length > 0)
                    {
                        strFilter += " AND ((w_IdCechy LIKE '<>')";
                        for (int i = 0; i < strValue.Length; i++)
                        {
                            // Unlike the single-feature case, no brackets are added here, so each
                            // token is matched exactly as frmCechy returned it.
                            strFilter += " OR (w_IdCechy LIKE '%" + strValue[i].ToString().Trim() + "%')";
                        }
                        strFilter += ")";
                    }
                }
            }
            //
            if (tbtnEmail.Checked)
            {
                // Rows whose trimmed e-mail was blank in GetData have w_IsEmail = 0 and are hidden
                // by this clause.
                strFilter += " AND (w_IsEmail = 1)";
            }
            //
            myResultGrid.dataView.RowFilter = strFilter;
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Adds up the widths of the column styles before the named one. For w_Symbol after the
        /// 20-pixel checkbox column, the rectangle starts at x 20 with the Symbol width. An unknown
        /// name returns the total width as the offset and width 0; the height is always 0.
        /// </summary>
        private Rectangle GetColumnBounds(String name)
        {
            #region -
            int ofs = 0;
            int width = 0;

            foreach (DataGridColumnStyle c in myResultGrid.TableStyles[0].GridColumnStyles)
            {
                if (c.MappingName == name)
                {
                    width = c.Width;
                    break;
                }
                ofs += c.Width;
            }
            return new Rectangle(ofs, 0, width, 0);
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Handles three kinds of sender. The two direction items set SortAscent. Any other item is
        /// a column choice whose label is matched to a header text. Styles with empty headers are
        /// not counted, so the checkbox column is skipped and the index is 1-based: Symbol 1 up to
        /// Email 5, the mapping SortChanged reverses. A label with no match sets column 0.
        /// </summary>
        private void SortList(object sender, System.EventArgs arg)
        {
            #region -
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
                    int i = 0;
                    int nCol = 0;
                    String strName = ((ToolStripMenuItem)sender).Text;

                    // Drops the three-character mnemonic prefix, so "&5 Email" becomes "Email".
                    // This works only while the prefix is a single digit.
                    strName = strName.Substring(3, strName.Length - 3);
                    strName = strName.Trim();
                    foreach (DataGridColumnStyle c in myResultGrid.TableStyles[0].GridColumnStyles)
                    {
                        if (c.HeaderText.Length > 0)
                        {
                            i++;
                            if (c.HeaderText == strName)
                            {
                                ((ToolStripMenuItem)sender).Checked = true;
                                nCol = i;
                            }
                        }
                    }
                    myResultGrid.SortedColumn = nCol;
                }
            }
            // Applies the current column and direction in one call, whichever branch ran.
            myResultGrid.MakeSort();
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Syncs the menu with the grid. The item at index SortedColumn - 1 is checked and all
        /// others are cleared, so SortedColumn 3 checks "&amp;3 Adres". The direction pair follows
        /// SortAscent.
        /// </summary>
        private void SortChanged(object sender, System.EventArgs arg)
        {
            #region -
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
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Flips w_IsSelect for the current row. The mouse path needs a click on a cell in column
        /// 0. The keyboard path needs only a non-empty grid and a valid row. Any value other than
        /// "1", null included, becomes 1.
        /// </summary>
        private void CheckUnCheckRow(bool A_bHitTest, int A_x, int A_y)
        {
            #region -
            if (A_bHitTest)
            {
                if (myResultGrid.HitTest(A_x, A_y).Type != System.Windows.Forms.DataGrid.HitTestType.Cell)
                {
                    return;
                }
                if (this.myResultGrid.Count == 0 || this.myResultGrid.CurrentCell.ColumnNumber != 0)
                {
                    return;
                }
            }
            else
            {
                if (this.myResultGrid.Count == 0 || this.myResultGrid.CurrentCell.RowNumber < 0)
                {
                    return;
                }
            }

            // The row is found by CurrentRowIndex in dataView, so the index is taken against the
            // filtered and sorted view.
            if (this.myResultGrid.dataView[this.myResultGrid.CurrentRowIndex]["w_IsSelect"].ToString() == "1")
            {
                this.myResultGrid.dataView[this.myResultGrid.CurrentRowIndex]["w_IsSelect"] = 0;
            }
            else
            {
                this.myResultGrid.dataView[this.myResultGrid.CurrentRowIndex]["w_IsSelect"] = 1;
            }
            myResultGrid.Invalidate();
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Saves the window layout under the same key that Load reads. A minimized window saves
        /// nothing about geometry. A maximized window saves only State, so the last normal bounds
        /// stay for the next restore. RowHeight is saved in every state.
        /// </summary>
        private void WriteToRegistry()
        {
            #region -
            Microsoft.Win32.RegistryKey regKey = null;
            string sKeyName = DataInterface.AppRegistryPath + @"\Naleznosci";
            //
            if (WindowState != System.Windows.Forms.FormWindowState.Minimized)
            {
                // Opened writable; a key opened read-only would reject SetValue.
                regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sKeyName, true);
                if (regKey == null)
                {
                    regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(sKeyName);
                }
                if (regKey != null)
                {
                    regKey.SetValue("State", (int)WindowState);
                    if (WindowState == System.Windows.Forms.FormWindowState.Normal)
                    {
                        regKey.SetValue("X", Left);
                        regKey.SetValue("Y", Top);
                        regKey.SetValue("Width", Width);
                        regKey.SetValue("Height", Height);
                    }
                    regKey.Close();
                }
            }
            // RowHeight
            regKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(sKeyName, true);
            if (regKey == null)
            {
                regKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(sKeyName);
            }
            if (regKey != null)
            {
                regKey.SetValue("RowHeight", myResultGrid.RowHeight);
                regKey.Close();
            }
            #endregion
        }
        #endregion

        #region -
        /// <summary>
        /// Releases the designer container, and with it the image list; base.Dispose releases the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                #region -
                if (components != null)
                {
                    components.Dispose();
                }
                #endregion
            }
            base.Dispose(disposing);
        }
        #endregion

        #region -
        /// <summary>
        /// Designer setup. Both "Wyślij" entries route to MnWyslijClick and all sort items route to
        /// SortList. The order of the "Uporządkuj wg" items must match the visible column order,
        /// because SortChanged maps them by index. The delete-filter menu item and button start
        /// checked, matching the null m_Filter at start.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNaleznosci));
            myMainMenu = new System.Windows.Forms.MenuStrip();
            mnZestawienie = new System.Windows.Forms.ToolStripMenuItem();
            mnWyslij = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            mnZakoncz = new System.Windows.Forms.ToolStripMenuItem();
            mnEdycja = new System.Windows.Forms.ToolStripMenuItem();
            mnZaznaczWszystkie = new System.Windows.Forms.ToolStripMenuItem();
            mnOdznaczWszystkie = new System.Windows.Forms.ToolStripMenuItem();
            mnWidok = new System.Windows.Forms.ToolStripMenuItem();
            mnUporzadkuj = new System.Windows.Forms.ToolStripMenuItem();
            mnSymbol = new System.Windows.Forms.ToolStripMenuItem();
            mnNazwa = new System.Windows.Forms.ToolStripMenuItem();
            mnAdres = new System.Windows.Forms.ToolStripMenuItem();
            mnDokumenty = new System.Windows.Forms.ToolStripMenuItem();
            mnIsEmail = new System.Windows.Forms.ToolStripMenuItem();
            mnRosnaco = new System.Windows.Forms.ToolStripMenuItem();
            mnMalejaco = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            mnFilter = new System.Windows.Forms.ToolStripMenuItem();
            mnDeleteFilter = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            mnOdswiez = new System.Windows.Forms.ToolStripMenuItem();
            myToolStrip = new System.Windows.Forms.ToolStrip();
            tbtnWyslij = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            tbFilter = new System.Windows.Forms.ToolStripButton();
            tbDeleteFilter = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            tcmbGrupa = new System.Windows.Forms.ToolStripComboBox();
            lGrupa = new System.Windows.Forms.ToolStripLabel();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            tcmbCecha = new System.Windows.Forms.ToolStripComboBox();
            lCecha = new System.Windows.Forms.ToolStripLabel();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            tbtnEmail = new System.Windows.Forms.ToolStripButton();
            lWait = new System.Windows.Forms.Label();
            myResultGrid = new Sirius.GridView();
            dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            myImageList = new System.Windows.Forms.ImageList(components);
            myMainMenu.SuspendLayout();
            myToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.myResultGrid).BeginInit();
            this.SuspendLayout();
            // 
            // myMainMenu
            // 
            myMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnZestawienie, mnEdycja, mnWidok });
            myMainMenu.Location = new System.Drawing.Point(0, 0);
            myMainMenu.Name = "myMainMenu";
            myMainMenu.Size = new System.Drawing.Size(724, 24);
            myMainMenu.TabIndex = 0;
            myMainMenu.Text = "menuStrip1";
            // 
            // mnZestawienie
            // 
            mnZestawienie.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnWyslij, toolStripMenuItem1, mnZakoncz });
            mnZestawienie.Name = "mnZestawienie";
            mnZestawienie.Size = new System.Drawing.Size(76, 20);
            mnZestawienie.Text = "&Zestawienie";
            // 
            // mnWyslij
            // 
            mnWyslij.Image = ((System.Drawing.Image)(resources.GetObject("mnWyslij.Image")));
            mnWyslij.Name = "mnWyslij";
            mnWyslij.Size = new System.Drawing.Size(164, 22);
            mnWyslij.Text = "&Wyślij";
            mnWyslij.Click += new System.EventHandler(this.MnWyslijClick);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(161, 6);
            // 
            // mnZakoncz
            // 
            mnZakoncz.Name = "mnZakoncz";
            mnZakoncz.ShortcutKeys = System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt;
            mnZakoncz.Size = new System.Drawing.Size(164, 22);
            mnZakoncz.Text = "&Zakończ";
            mnZakoncz.Click += new System.EventHandler(this.MnZakonczClick);
            // 
            // mnEdycja
            // 
            mnEdycja.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnZaznaczWszystkie, mnOdznaczWszystkie });
            mnEdycja.Name = "mnEdycja";
            mnEdycja.Size = new System.Drawing.Size(51, 20);
            mnEdycja.Text = "&Edycja";
            // 
            // mnZaznaczWszystkie
            // 
            mnZaznaczWszystkie.Name = "mnZaznaczWszystkie";
            mnZaznaczWszystkie.ShortcutKeys = System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control;
            mnZaznaczWszystkie.Size = new System.Drawing.Size(213, 22);
            mnZaznaczWszystkie.Text = "&Zaznacz wszystkie";
            mnZaznaczWszystkie.Click += new System.EventHandler(this.MnZaznaczWszystkieClick);
            // 
            // mnOdznaczWszystkie
            // 
            mnOdznaczWszystkie.Name = "mnOdznaczWszystkie";
            mnOdznaczWszystkie.ShortcutKeys = System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control;
            mnOdznaczWszystkie.Size = new System.Drawing.Size(213, 22);
            mnOdznaczWszystkie.Text = "&Odznacz wszystkie";
            mnOdznaczWszystkie.Click += new System.EventHandler(this.MnOdznaczWszystkieClick);
            // 
            // mnWidok
            // 
            mnWidok.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnUporzadkuj, mnRosnaco, mnMalejaco, toolStripMenuItem2, mnFilter, mnDeleteFilter, toolStripMenuItem3, mnOdswiez });
            mnWidok.Name = "mnWidok";
            mnWidok.Size = new System.Drawing.Size(48, 20);
            mnWidok.Text = "&Widok";
            // 
            // mnUporzadkuj
            // 
            mnUporzadkuj.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnSymbol, mnNazwa, mnAdres, mnDokumenty, mnIsEmail });
            mnUporzadkuj.Name = "mnUporzadkuj";
            mnUporzadkuj.Size = new System.Drawing.Size(156, 22);
            mnUporzadkuj.Text = "&Uporządkuj wg";
            // 
            // mnSymbol
            // 
            mnSymbol.Checked = true;
            mnSymbol.CheckState = System.Windows.Forms.CheckState.Checked;
            mnSymbol.Name = "mnSymbol";
            mnSymbol.Size = new System.Drawing.Size(148, 22);
            mnSymbol.Text = "&1 Symbol";
            mnSymbol.Click += new System.EventHandler(this.SortList);
            // 
            // mnNazwa
            // 
            mnNazwa.Name = "mnNazwa";
            mnNazwa.Size = new System.Drawing.Size(148, 22);
            mnNazwa.Text = "&2 Nazwa";
            mnNazwa.Click += new System.EventHandler(this.SortList);
            // 
            // mnAdres
            // 
            mnAdres.Name = "mnAdres";
            mnAdres.Size = new System.Drawing.Size(148, 22);
            mnAdres.Text = "&3 Adres";
            mnAdres.Click += new System.EventHandler(this.SortList);
            // 
            // mnDokumenty
            // 
            mnDokumenty.Name = "mnDokumenty";
            mnDokumenty.Size = new System.Drawing.Size(148, 22);
            mnDokumenty.Text = "&4 Dokumenty";
            mnDokumenty.Click += new System.EventHandler(this.SortList);
            // 
            // mnIsEmail
            // 
            mnIsEmail.Name = "mnIsEmail";
            mnIsEmail.Size = new System.Drawing.Size(148, 22);
            mnIsEmail.Text = "&5 Email";
            mnIsEmail.Click += new System.EventHandler(this.SortList);
            // 
            // mnRosnaco
            // 
            mnRosnaco.Checked = true;
            mnRosnaco.CheckState = System.Windows.Forms.CheckState.Checked;
            mnRosnaco.Name = "mnRosnaco";
            mnRosnaco.Size = new System.Drawing.Size(156, 22);
            mnRosnaco.Text = "&Rosnąco";
            mnRosnaco.Click += new System.EventHandler(this.SortList);
            // 
            // mnMalejaco
            // 
            mnMalejaco.Name = "mnMalejaco";
            mnMalejaco.Size = new System.Drawing.Size(156, 22);
            mnMalejaco.Text = "&Malejąco";
            mnMalejaco.Click += new System.EventHandler(this.SortList);
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(153, 6);
            // 
            // mnFilter
            // 
            mnFilter.Name = "mnFilter";
            mnFilter.Size = new System.Drawing.Size(156, 22);
            mnFilter.Text = "&Filtruj...";
            mnFilter.Click += new System.EventHandler(this.MnFilterClick);
            // 
            // mnDeleteFilter
            // 
            mnDeleteFilter.Checked = true;
            mnDeleteFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            mnDeleteFilter.Name = "mnDeleteFilter";
            mnDeleteFilter.Size = new System.Drawing.Size(156, 22);
            mnDeleteFilter.Text = "Usuń filtr";
            mnDeleteFilter.Click += new System.EventHandler(this.MnDeleteFilterClick);
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(153, 6);
            // 
            // mnOdswiez
            // 
            mnOdswiez.Name = "mnOdswiez";
            mnOdswiez.ShortcutKeys = System.Windows.Forms.Keys.F5;
            mnOdswiez.Size = new System.Drawing.Size(156, 22);
            mnOdswiez.Text = "&Odśwież";
            mnOdswiez.Click += new System.EventHandler(this.MnOdswiezClick);
            // 
            // myToolStrip
            // 
            myToolStrip.CanOverflow = false;
            myToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            myToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { tbtnWyslij, toolStripSeparator1, tbFilter, tbDeleteFilter, toolStripSeparator4, toolStripLabel3, tcmbGrupa, lGrupa, toolStripSeparator2, toolStripLabel2, tcmbCecha, lCecha, toolStripSeparator5, tbtnEmail });
            myToolStrip.Location = new System.Drawing.Point(0, 24);
            myToolStrip.Name = "myToolStrip";
            myToolStrip.Size = new System.Drawing.Size(724, 25);
            myToolStrip.TabIndex = 1;
            // 
            // tbtnWyslij
            // 
            tbtnWyslij.Image = ((System.Drawing.Image)(resources.GetObject("tbtnWyslij.Image")));
            tbtnWyslij.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbtnWyslij.Name = "tbtnWyslij";
            tbtnWyslij.Size = new System.Drawing.Size(55, 22);
            tbtnWyslij.Text = "Wyślij";
            tbtnWyslij.ToolTipText = "Wyślij dokumenty do wybranych kontrahentów";
            tbtnWyslij.Click += new System.EventHandler(this.MnWyslijClick);
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tbFilter
            // 
            tbFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tbFilter.Image = ((System.Drawing.Image)(resources.GetObject("tbFilter.Image")));
            tbFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbFilter.Name = "tbFilter";
            tbFilter.Size = new System.Drawing.Size(23, 22);
            tbFilter.Text = "toolStripButton2";
            tbFilter.ToolTipText = "Włączenie filtrowania";
            tbFilter.Click += new System.EventHandler(this.MnFilterClick);
            // 
            // tbDeleteFilter
            // 
            tbDeleteFilter.Checked = true;
            tbDeleteFilter.CheckState = System.Windows.Forms.CheckState.Checked;
            tbDeleteFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            tbDeleteFilter.Image = ((System.Drawing.Image)(resources.GetObject("tbDeleteFilter.Image")));
            tbDeleteFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbDeleteFilter.Name = "tbDeleteFilter";
            tbDeleteFilter.Size = new System.Drawing.Size(23, 22);
            tbDeleteFilter.Text = "toolStripButton1";
            tbDeleteFilter.ToolTipText = "Usunięcie filtrowania";
            tbDeleteFilter.Click += new System.EventHandler(this.MnDeleteFilterClick);
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel3
            // 
            toolStripLabel3.Name = "toolStripLabel3";
            toolStripLabel3.Size = new System.Drawing.Size(40, 22);
            toolStripLabel3.Text = "Grupa:";
            // 
            // tcmbGrupa
            // 
            tcmbGrupa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            tcmbGrupa.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            tcmbGrupa.Name = "tcmbGrupa";
            tcmbGrupa.Size = new System.Drawing.Size(121, 25);
            tcmbGrupa.SelectedIndexChanged += new System.EventHandler(this.TcmbGrupaSelectedIndexChanged);
            // 
            // lGrupa
            // 
            lGrupa.Name = "lGrupa";
            lGrupa.Size = new System.Drawing.Size(0, 22);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            toolStripLabel2.Name = "toolStripLabel2";
            toolStripLabel2.Size = new System.Drawing.Size(41, 22);
            toolStripLabel2.Text = "Cecha:";
            // 
            // tcmbCecha
            // 
            tcmbCecha.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            tcmbCecha.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            tcmbCecha.Name = "tcmbCecha";
            tcmbCecha.Size = new System.Drawing.Size(160, 25);
            tcmbCecha.SelectedIndexChanged += new System.EventHandler(this.TcmbCechaSelectedIndexChanged);
            // 
            // lCecha
            // 
            lCecha.Name = "lCecha";
            lCecha.Size = new System.Drawing.Size(0, 22);
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // tbtnEmail
            // 
            tbtnEmail.Image = ((System.Drawing.Image)(resources.GetObject("tbtnEmail.Image")));
            tbtnEmail.ImageTransparentColor = System.Drawing.Color.Magenta;
            tbtnEmail.Name = "tbtnEmail";
            tbtnEmail.Size = new System.Drawing.Size(51, 22);
            tbtnEmail.Text = "Email";
            tbtnEmail.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            tbtnEmail.ToolTipText = "Kontrahenci posiadający adres email";
            tbtnEmail.Click += new System.EventHandler(this.TbtnEmailClick);
            // 
            // lWait
            // 
            lWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lWait.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            lWait.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            lWait.Location = new System.Drawing.Point(279, 147);
            lWait.Name = "lWait";
            lWait.Size = new System.Drawing.Size(166, 33);
            lWait.TabIndex = 0;
            lWait.Text = "Proszę czekać ...";
            lWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lWait.Visible = false;
            // 
            // myResultGrid
            // 
            this.myResultGrid.AllowSorting = false;
            this.myResultGrid.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(247)), ((System.Byte)(247)), ((System.Byte)(248)));
            this.myResultGrid.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.myResultGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.myResultGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.myResultGrid.CaptionVisible = false;
            this.myResultGrid.DataMember = "";
            this.myResultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myResultGrid.FlatMode = true;
            this.myResultGrid.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.myResultGrid.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(231)), ((System.Byte)(234)));
            this.myResultGrid.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(190)), ((System.Byte)(190)), ((System.Byte)(194)));
            this.myResultGrid.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.myResultGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.myResultGrid.Location = new System.Drawing.Point(0, 49);
            this.myResultGrid.Name = "myResultGrid";
            this.myResultGrid.ReadOnly = true;
            this.myResultGrid.RowHeadersVisible = false;
            this.myResultGrid.SelectionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(178)), ((System.Byte)(180)), ((System.Byte)(191)));
            this.myResultGrid.SelectionForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.myResultGrid.Size = new System.Drawing.Size(724, 277);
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
            this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(240)), ((System.Byte)(240)));
            this.dataGridTableStyle1.BackColor = System.Drawing.Color.White;
            this.dataGridTableStyle1.DataGrid = this.myResultGrid;
            this.dataGridTableStyle1.GridLineColor = System.Drawing.Color.FromArgb(((System.Byte)(231)), ((System.Byte)(231)), ((System.Byte)(234)));
            this.dataGridTableStyle1.HeaderBackColor = System.Drawing.Color.FromArgb(((System.Byte)(190)), ((System.Byte)(190)), ((System.Byte)(194)));
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.dataGridTableStyle1.ReadOnly = true;
            this.dataGridTableStyle1.RowHeadersVisible = false;
            this.dataGridTableStyle1.RowHeaderWidth = 0;
            this.dataGridTableStyle1.SelectionBackColor = System.Drawing.Color.MediumOrchid;
            this.dataGridTableStyle1.SelectionForeColor = System.Drawing.Color.Yellow;
            // 
            // myImageList
            // 
            myImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("myImageList.ImageStream")));
            myImageList.TransparentColor = System.Drawing.Color.Transparent;
            myImageList.Images.SetKeyName(0, "empty.ico");
            myImageList.Images.SetKeyName(1, "");
            // 
            // frmNaleznosci
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 326);
            this.Controls.Add(this.lWait);
            this.Controls.Add(this.myResultGrid);
            this.Controls.Add(myToolStrip);
            this.Controls.Add(myMainMenu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = myMainMenu;
            this.MinimumSize = new System.Drawing.Size(500, 360);
            this.Name = "frmNaleznosci";
            this.Text = "Przypomnienia o należnościach";
            this.Load += new System.EventHandler(this.frmNaleznosciLoad);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmNaleznosciFormClosed);
            this.ResizeEnd += new System.EventHandler(this.frmNaleznosciResizeEnd);
            myMainMenu.ResumeLayout(false);
            myMainMenu.PerformLayout();
            myToolStrip.ResumeLayout(false);
            myToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
