/*
 * Lists documents with dok_Typ 21 and dok_Podtyp 2 whose full number no dok_Typ 2 / dok_Podtyp 1
 * document references, lets the user tick rows, and for each ticked visible row creates and saves
 * a new document through the Subiekt object. The warehouse and period combos feed GetData, which
 * builds the SQL and binds a new DataView to the grid; DoFilter then narrows it with the filter
 * dialog's text and SortList reapplies the order. Ticks live in the w_IsSelect column, with all,
 * visible and ticked counts shown in the status bar. m_bLoadForm and m_bProcessing gate re-entry,
 * and layout persists in the registry.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.Win32;
using InsERT;
using System.Reflection;
using Sirius;

namespace FakturySeryjne
{
    public partial class frmParagonyImienne : Form
    {
        /// <summary>
        /// Filter dialog kept alive between uses so its Numer and Kontrahent text survives; null
        /// means filtering is off, and DoFilter reads its text boxes only when it is not null.
        /// </summary>
        private frmFilterDokumenty myFilter;
        /// <summary>
        /// Connection passed in by the caller; every query here runs on it and the form never opens
        /// or closes it.
        /// </summary>
        private OleDbConnection m_Connection;
        /// <summary>
        /// Its SuDokumentyManager creates the documents saved in MnWystawClick.
        /// </summary>
        private Subiekt m_SubiektGT;
        /// <summary>
        /// Inclusive period bounds used by GetData; both start at today, matching the initial
        /// period index 0 so the first load needs no recalculation.
        /// </summary>
        private DateTime m_dtDateFrom = DateTime.Today;
        private DateTime m_dtDateTo = DateTime.Today;
        /// <summary>
        /// True while code sets a combo's SelectedIndex itself, so the SelectedIndexChanged
        /// handlers return at once instead of reloading.
        /// </summary>
        private bool m_bLoadForm = false;
        /// <summary>
        /// When true, GetData adds no date condition and SetLabelValue shows an empty period label;
        /// only period index 9 sets it.
        /// </summary>
        private bool m_bNotSetDate = false;
        /// <summary>
        /// Re-entry guard set while GetData or the issuing loop runs; handlers that would reload
        /// the grid return while it is set.
        /// </summary>
        private bool m_bProcessing = false;
        /// <summary>
        /// Period index restored when a frmOkres dialog is cancelled; updated only after a period
        /// choice has been loaded.
        /// </summary>
        private int m_iLastSelected = 0;
        /// <summary>
        /// Default window size used when no size is stored in the registry.
        /// </summary>
        private const int m_StartWidth = 700;
        private const int m_StartHeight = 360;
        /// <summary>
        /// Width of the tick column.
        /// </summary>
        private const int m_MinColumnWidth = 20;
        /// <summary>
        /// Set once any document has been saved in MnWystawClick; nothing in this form resets it.
        /// </summary>
        public bool NeedRefresh = false;
        /// <summary>
        /// mag_Id of the default warehouse read by ReadParameters; 0 matches the "&gt; wszystkie
        /// &lt;" entry, which adds no warehouse condition.
        /// </summary>
        private int _defaultMag = 0;

        /// <summary>
        /// Only stores the connection and Subiekt object; nothing is loaded until the Load event.
        /// </summary>
        public frmParagonyImienne(OleDbConnection A_Connection, Subiekt A_SubiektGT)
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

            m_Connection = A_Connection;
            m_SubiektGT = A_SubiektGT;
        }

        #region Load event

        //-----------------------------------------
        // co będzie wykonane podczas startu programu
        //-----------------------------------------
        void FrmParagonyImienneLoad(object sender, EventArgs e)
        {
            RegistryKey key = null;
            OleDbCommand cmd = null;
            OleDbDataReader dr = null;
            string myRegPath = String.Empty;

            // klucz rejestru
            myRegPath = DataInterface.AppRegistryPath + @"\ParagonyImienne";

            int iTmp = 0;

            //Wyświetlenie wersji w tytule
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            // Appends " - Major.Minor" taken from the executing assembly's version to the designer
            // title.
            this.Text += string.Format(" - {0}.{1}", version.Major, version.Minor);

            try
            {
                //Przypisanie zdarzenia do posortowania
                myResultGrid.SortChanged += new System.EventHandler(this.SortChanged);

                // w tym miejscu proste połączenie z bazą
                cmd = new OleDbCommand("", m_Connection);

                // załadowanie dostępnych magazynów do listy w ToolBarze
                cmd.CommandText = "SELECT mag_Id, (mag_Symbol + ' - ' + mag_Nazwa) AS w_Nazwa FROM sl_Magazyn WHERE mag_Status = 1 ORDER BY mag_Symbol";
                // Only warehouses with mag_Status = 1 are listed, ordered by symbol; each item
                // shows "symbol - name" and carries mag_Id as its value.
                dr = cmd.ExecuteReader();
                tcmbMagazyn.Items.Clear();
                // The entry with value 0 goes first; GetData treats a value not above 0 as no
                // warehouse restriction, and index 0 is the fallback selection.
                tcmbMagazyn.Items.Add(new ComboItem("> wszystkie <", 0));
                while (dr.Read())
                {
                    tcmbMagazyn.Items.Add(new ComboItem(dr.GetString(1), dr.GetInt32(0)));
                }
                dr.Close();
                cmd.Dispose();
                cmd = null;

                //Wczytanie parametrów do pracy
                ReadParameters();

                // zaznaczenie na liście magazynu, do tego z którego będą realizowane dodatki
                m_bLoadForm = true;
                // Index 0 is set first so a _defaultMag matching no listed warehouse still leaves
                // the first entry selected; the loop then moves to the first item whose value
                // equals _defaultMag. With m_bLoadForm set, neither change reloads data.
                if (tcmbMagazyn.Items.Count > 0)
                    tcmbMagazyn.SelectedIndex = 0;
                for (int i = 0; i < tcmbMagazyn.Items.Count; i++)
                {
                    if (_defaultMag == (int)((ComboItem)tcmbMagazyn.Items[i]).Value)
                    {
                        tcmbMagazyn.SelectedIndex = i;
                        break;
                    }
                }
                // Cleared before the single explicit load below, which reads the warehouse just
                // selected; from here on user changes to the combo reload.
                m_bLoadForm = false;

                // pobranie ewidencji na podstawie wybranych ustawień
                GetData();

                // filtrowanie danych na podstawie wybranych ustawień
                DoFilter();

                // wybranie w zestawie okresu dnia bieżącego (bez ponownego pobierania danych)
                m_bLoadForm = true;
                // Index 0 means today, which already matches m_dtDateFrom and m_dtDateTo, so it is
                // set under m_bLoadForm to skip the reload TcmbOkresSelectedIndexChanged would
                // otherwise do.
                tcmbOkres.ComboBox.SelectedIndex = 0; // dzień bieżący
                m_bLoadForm = false;

                // ustawienie napisu w statusstrip obok opisu "okresu"
                SetLabelValue();

                // odczyt rejestru
                key = Registry.CurrentUser.OpenSubKey(myRegPath);
                // Opening read-only returns null when the key is absent; creating it lets the
                // reads below fall back to their defaults.
                if (key == null) //nie ma klucza, to go tworzymy
                    key = Registry.CurrentUser.CreateSubKey(myRegPath);

                if (key != null)
                {
                    // WriteToRegistry stores State as an int; when absent the default is Normal. A
                    // maximized start restores only the state and keeps the designer size
                    // underneath.
                    if (((FormWindowState)key.GetValue("State", FormWindowState.Normal)) == FormWindowState.Maximized)
                        this.WindowState = FormWindowState.Maximized;
                    else
                    {
                        // Each read starts iTmp at its default so GetValue returns it when the
                        // value is missing; a stored value that is not an integer makes TryParse
                        // leave 0.
                        iTmp = m_StartWidth;
                        int.TryParse(key.GetValue("Width", iTmp).ToString(), out iTmp);
                        this.Width = iTmp;
                        iTmp = m_StartHeight;
                        int.TryParse(key.GetValue("Height", iTmp).ToString(), out iTmp);
                        this.Height = iTmp;
                        // The default position centres the window on the primary screen, so Width
                        // and Height must be set first: a 1920-wide screen and a 700-wide window
                        // give Left 610.
                        iTmp = (Screen.PrimaryScreen.Bounds.Width - this.Width) / 2;
                        int.TryParse((key.GetValue("X", iTmp)).ToString(), out iTmp);
                        this.Left = iTmp;
                        iTmp = (Screen.PrimaryScreen.Bounds.Height - this.Height) / 2;
                        int.TryParse((key.GetValue("Y", iTmp)).ToString(), out iTmp);
                        this.Top = iTmp;
                    }
                    // ustawienie szerokości i górnego lewego rogu napisu "prosze czekać..."
                    FrmParagonyImienneResizeEnd(null, null);
                    key.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // zwolnienie obiektu
                dr = null;
                cmd = null;
            }
        }

        //-----------------------------------------
        // co będzie wykonane podczas zamykania programu
        //-----------------------------------------
        void FrmParagonyImienneFormClosed(object sender, FormClosedEventArgs e)
        {
            // zapis bierzących ustawień w rejestrze
            WriteToRegistry();
        }

        #endregion ---

        #region RESIZE event

        // ustawienie szerokości i górnego lewego rogu napisu "prosze czekać..."
        void FrmParagonyImienneResizeEnd(object sender, EventArgs e)
        {
            // Centres the wait label over the grid; with the designer sizes (grid 752x255 at top
            // 49, label 166x33) this gives Top 160 and Left 293.
            lWait.Top = myResultGrid.Top + (myResultGrid.Height - lWait.Height) / 2;
            lWait.Left = myResultGrid.Left + (myResultGrid.Width - lWait.Width) / 2;
        }

        #endregion ---

        #region MyResultGrid events

        void MyResultGridMouseClick(object sender, MouseEventArgs e)
        {
            // Clicks go through a hit test, so only clicks landing on a cell of the tick column
            // flip a row.
            CheckUnCheckRow(true, e.X, e.Y);
        }

        void MyResultGridKeyDown(object sender, KeyEventArgs e)
        {
            // Space toggles the current row whatever column the cell is in.
            if (e.KeyCode == Keys.Space)
                CheckUnCheckRow(false, 0, 0);
        }

        #endregion ---
 
        #region MnOdswiez event
       
        // odświeżenie danych, za odświeżeniem z ponownym filtrowaniem i uporządkowaniem
        void MnOdswiezClick(object sender, EventArgs e)
        {
            // Read before GetData because GetData resets SortedColumn to 1; subtracting one turns
            // the 1-based sort position into an index into mnUporzadkuj, whose order
            // mnId..mnWartosc matches the column order counted in SortList.
            int iNr = myResultGrid.SortedColumn - 1;

            // odświeżenie danych w tle
            if (m_bProcessing) return;

            // pobranie ewidencji na podstawie wybranych ustawień
            GetData();

            // filtrowanie danych na podstawie wybranych ustawień
            DoFilter();

            // posortowanie
            SortList(mnUporzadkuj.DropDownItems[iNr], null);
        }

        #endregion ---

        #region MnWystaw event

        // Wystawienie faktur na podstawie zaznaczonych paragonów
        void MnWystawClick(object sender, EventArgs e)
        {
            Cursor saveCursor = this.Cursor;
            bool bSel = false;
            int iRow = 0;

            // Ignored while a load or another issuing pass is running.
            if (m_bProcessing) return;

            // sprawdzenie czy są jakieś paragony zaznaczone
            for (int i = 0; i < myResultGrid.dataView.Count; i++)
            {
                // Only rows visible through the current RowFilter are checked; w_IsSelect is
                // compared as text since it holds 0 or 1. With nothing ticked the method returns
                // before any wait cursor or message.
                if (myResultGrid.dataView[i]["w_IsSelect"].ToString() == "1")
                {
                    bSel = true;
                    break;
                }
            }
            if (!bSel) return;

            // ustawienie kursora oczekiwania
            this.Cursor = Cursors.WaitCursor;

            // ustawienie flagi informującej o procesie czytania bazy danych
            m_bProcessing = true;
            // Refresh paints the wait label and cursor before the loop, which keeps the UI thread
            // busy until it ends.
            lWait.Visible = true;
            this.Refresh();
            
            // pętla wystawiająca Faktury
            for (int i = 0; i < myResultGrid.dataView.Count; i++)
            {
                // sprawdzenie czy dokument jest zaznaczony do wystawienia
                if (myResultGrid.dataView[i]["w_IsSelect"].ToString() != "1")
                    continue;

                // Each ticked row gets its own document object; a failure on one row is shown in a
                // message box and the loop moves on, so iRow counts only successful saves.
                SuDokument objDok = null;
                try
                {
                    // DodajFSd creates the new document, NaPodstawie receives this row's dok_Id,
                    // and Zapisz saves it, in that order.
                    int iDokId = (int)myResultGrid.dataView[i]["dok_Id"];

                    //Wystawienie faktury
                    objDok = m_SubiektGT.SuDokumentyManager.DodajFSd();

                    // Dodaj nagłówek na podstawie wybranego dokumentu
                    objDok.NaPodstawie(iDokId);

                    //Gdy mamy nazwę osoby to ją wpisujemy do faktury
                    if (!String.IsNullOrEmpty(myResultGrid.dataView[i]["dok_Wystawil"].ToString()))
                    {
                        // Wystawil is copied only when the row has a non-empty dok_Wystawil;
                        // otherwise the new document's field is left as it is.
                        objDok.Wystawil = myResultGrid.dataView[i]["dok_Wystawil"].ToString();
                    }

                    // zapisanie dokumentu
                    objDok.Zapisz();

                    NeedRefresh = true;
                    iRow++;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    if (objDok != null)
                    {
                        // Zamknij runs in finally, so the document object is closed whether Zapisz
                        // succeeded or threw.
                        objDok.Zamknij();
                        objDok = null;
                    }
                }
            }

            // zdjęcie flagi informującej o procesie czytania bazy danych
            m_bProcessing = false;
            lWait.Visible = false;

            // przywrócenie kursora systemowego
            this.Cursor = saveCursor;
            
            this.Refresh();

            // The summary is shown even for zero; the grid is reloaded only after at least one
            // save, keeping the current period, warehouse and sort column.
            MessageBox.Show(this, "Wystawiono faktur: " + iRow.ToString(), "Podsumowanie", MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (iRow > 0)
                MnOdswiezClick(null, null);
        }

        #endregion ---

        #region MnDeleteFilter event

        //------------------------------------------
        //  wyłączenie filtrowania
        //------------------------------------------
        void MnDeleteFilterClick(object sender, EventArgs e)
        {
            // Already off: nothing to do. MnFilterClick's cancel path unchecks this item first, so
            // it gets past this check.
            if (mnDeleteFilter.Checked)
                return;

            // Menu and toolbar items are kept in step, so only one of filter and no-filter shows
            // checked.
            mnFilter.Checked = false;
            mnDeleteFilter.Checked = true;
            tbFilter.Checked = false;
            tbDeleteFilter.Checked = true;

            // zniszczenie obiektu
            if (myFilter != null)
            {
                // Closing and dropping the dialog discards its text, so DoFilter falls back to its
                // base clause and the next filter starts empty.
                myFilter.Close();
                myFilter = null;
            }

            // odświeżenie danych zgodnie z zaznaczonym filtrowaniem
            DoFilter();

            // wyczyszczenie zaznaczenia
            MnOdznaczWszystkieClick(null, null);
        }

        #endregion ---

        #region MnFilter event

        //------------------------------------------
        //  włączenie filtrowania
        //------------------------------------------
        void MnFilterClick(object sender, EventArgs e)
        {
            // States are switched before the dialog opens, so on cancel MnDeleteFilterClick finds
            // mnDeleteFilter unchecked and tears the filter down.
            mnFilter.Checked = true;
            mnDeleteFilter.Checked = false;
            tbFilter.Checked = true;
            tbDeleteFilter.Checked = false;

            // tworzymy obiekt, jeżeli jeszcze nie istnieje
            if (myFilter == null)
            {
                // Created once and reused, so reopening shows the criteria entered before.
                myFilter = new frmFilterDokumenty();
            }

            // wyświetlenie okna filtrowania
            myFilter.ShowDialog(this);

            // jeżeli nie "Cancel" to pokazujemy uzyskane wyniki
            if (myFilter.DialogResult == DialogResult.OK)
            {
                // odświeżenie danych zgodnie z zaznaczonym filtrowaniem
                DoFilter();

                // wyczyszczenie zaznaczenia
                MnOdznaczWszystkieClick(null, null);
            }
            else
                MnDeleteFilterClick(null, null);
        }

        #endregion ---

        #region MnZaznaczWszystkie event

        //-----------------------------------------
        // Zaznaczenie wszystkich widocznych
        //-----------------------------------------
        void MnZaznaczWszystkieClick(object sender, EventArgs e)
        {
            // najpierw "wyczyszczenie" wszystkich zaznaczeń (takie zabezpieczenie)
            for (int i = 0; i < myResultGrid.dataView.Table.Rows.Count; i++)
            {
                // Clears every table row, including rows hidden by the filter, so afterwards only
                // visible rows are ticked and the counter equals dataView.Count.
                myResultGrid.dataView.Table.Rows[i]["w_IsSelect"] = 0;
            }
            // zaznaczenie tylko tych co są widoczne
            for (int i = 0; i < myResultGrid.dataView.Count; i++)
            {
                // Indexing dataView walks only rows that pass RowFilter.
                myResultGrid.dataView[i]["w_IsSelect"] = 1;
            }

            // odświeżenie gridu dla pokazania wyniku
            myResultGrid.Invalidate();

            // zliczenie ilości zaznaczonych i wypisanie na statusbar
            lIloscZaznaczonych.Text = myResultGrid.dataView.Count.ToString();
        }

        #endregion ---

        #region MnOdznaczWszystkie event

        //-----------------------------------------
        // Odznaczenie wszystkich
        //-----------------------------------------
        void MnOdznaczWszystkieClick(object sender, EventArgs e)
        {
            // Clears every row of the underlying table, not only visible ones, so the counter can
            // be reset to 0.
            for (int i = 0; i < myResultGrid.dataView.Table.Rows.Count; i++)
            {
                myResultGrid.dataView.Table.Rows[i]["w_IsSelect"] = 0;
            }
            // odświeżenie gridu dla pokazania wyniku
            myResultGrid.Invalidate();

            // zliczenie ilości zaznaczonych i wypisanie na statusbar
            lIloscZaznaczonych.Text = "0";
        }

        #endregion ---

        #region MnZakoncz event

        void MnZakonczClick(object sender, EventArgs e)
        {
            // Close raises FormClosed, which saves the window and row-height settings.
            Close();
        }

        #endregion ---

        #region TcmbOkres

        //-------------------------------------
        // wybór zakresu danych wyświetlanych w wyniku
        //-------------------------------------
        void TcmbOkresSelectedIndexChanged(object sender, EventArgs e)
        {
            // sprawdzenie czy obsługiwane ze event na skutek programu przy ładowaniu wartości
            if (m_bLoadForm) return;

            // odświeżenie danych w tle
            if (m_bProcessing) return;

            // ewentualne od razu wyłączone filtrowanie
            m_bNotSetDate = false;

            frmOkres myOkres;
            // Indices follow the tcmbOkres item order set in the designer; each case sets
            // inclusive bounds from today.
            switch (tcmbOkres.ComboBox.SelectedIndex)
            {
                case 0: // dzień bieżący
                    m_dtDateFrom = DateTime.Today;
                    m_dtDateTo = DateTime.Today;
                    break;
                case 1: // tydzień bieżący
                    // DayOfWeek counts Sunday as 0, so the week runs Sunday to Saturday: on a
                    // Wednesday (3) the range is 3 days back to 3 days ahead.
                    m_dtDateFrom = DateTime.Today.AddDays(-1 * Convert.ToInt32(DateTime.Today.DayOfWeek));
                    m_dtDateTo = DateTime.Today.AddDays(6 - Convert.ToInt32(DateTime.Today.DayOfWeek));
                    break;
                case 2: // miesiąc bieżący
                    // Moves back Day - 1 days and forward to the month's last day: on the 17th of
                    // a 30-day month, from is today - 16 and to is today + 13.
                    m_dtDateFrom = DateTime.Today.AddDays(-1 * DateTime.Today.Day + 1);
                    m_dtDateTo = DateTime.Today.AddDays(DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month) - DateTime.Today.Day);
                    break;
                case 3: // kwartał bieżący
                    // The quarter follows the month: month 5 gives day 1 of month 4 through day 30
                    // of month 6 of the current year.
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
                case 4: // rok bieżący
                    m_dtDateFrom = new DateTime(DateTime.Today.Year, 1, 1);
                    m_dtDateTo = new DateTime(DateTime.Today.Year, 12, 31);
                    break;
                case 5: // ostatnie 7 dni
                    // The range covers today and the seven days before it, eight calendar days in
                    // all.
                    m_dtDateFrom = DateTime.Today.AddDays(-7);
                    m_dtDateTo = DateTime.Today;
                    break;
                case 6: // ostatnie 30 dni
                    // Likewise today plus the thirty days before it.
                    m_dtDateFrom = DateTime.Today.AddDays(-30);
                    m_dtDateTo = DateTime.Today;
                    break;
                case 7: // określony przedział miesięczny
                    // The dialog opens with the current bounds and on OK its dates replace them;
                    // it is disposed on both paths.
                    myOkres = new frmOkres(true, m_dtDateFrom, m_dtDateTo);
                    if (myOkres.ShowDialog(this) == DialogResult.OK)
                    {
                        m_dtDateFrom = myOkres.GetDateFrom();
                        m_dtDateTo = myOkres.GetDateTo();
                        myOkres.Dispose();
                    }
                    else
                    {
                        myOkres.Dispose();
                        // On cancel the previous index is restored under m_bLoadForm so this
                        // handler is not re-entered, and the method returns with the bounds
                        // unchanged and no reload.
                        m_bLoadForm = true;
                        tcmbOkres.ComboBox.SelectedIndex = m_iLastSelected;
                        m_bLoadForm = false;
                        return;
                    }
                    break;
                case 8: // określony przedział dnia
                    // Same flow as case 7, with false as the first argument.
                    myOkres = new frmOkres(false, m_dtDateFrom, m_dtDateTo);
                    if (myOkres.ShowDialog(this) == DialogResult.OK)
                    {
                        m_dtDateFrom = myOkres.GetDateFrom();
                        m_dtDateTo = myOkres.GetDateTo();
                        myOkres.Dispose();
                    }
                    else
                    {
                        myOkres.Dispose();
                        m_bLoadForm = true;
                        tcmbOkres.ComboBox.SelectedIndex = m_iLastSelected;
                        m_bLoadForm = false;
                        return;
                    }
                    break;
                case 9: // okres nieokreślony - wszystko
                    // The dates are left untouched; only this flag drops the date condition from
                    // the query and blanks the period label.
                    m_bNotSetDate = true;
                    break;
                default:
                    break;
            }

            // pobranie danych dla określonego dnia
            GetData();

            // filtrowanie danych na podstawie wybranych ustawień
            DoFilter();

            // posortowanie
            SortList(mnUporzadkuj.DropDownItems[myResultGrid.SortedColumn - 1], null);

            // Recorded only after a successful load, so a later cancelled dialog falls back to the
            // last period actually shown.
            m_iLastSelected = tcmbOkres.ComboBox.SelectedIndex;

            // ustawienie napisu w statusstrip obok opisu "okresu"
            SetLabelValue();
        }

        #endregion ---

        #region Pobranie i ustawienie danych do gridview

        //--------------------------------------------------
        // pobranie danych do wyświetlenia w GRIDVIEW
        //--------------------------------------------------
        void GetData()
        {
            // odświeżenie danych w tle
            if (m_bProcessing) return;

            // ustawienie wyglądu i flagi (wyłączenie Forma do kliknięć, na czas czytania danych)
            m_bProcessing = true;
            // Saved so finally can put back whatever cursor was in use.
            Cursor saveCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            lWait.Visible = true;
            // Refresh paints the wait label before the blocking query.
            this.Refresh();

            try
            {
                // poszerzenie komendy SQL o dodatkowe możliwości
                string cSQL = "SELECT (0) AS w_IsSelect, dok_DataWyst, dok_NrPelny, adrh_Nazwa, dok_WartBrutto, dok_Wystawil, dok_Id FROM dok__Dokument";
                // The constant (0) AS w_IsSelect gives every row an unticked tick column; the
                // inner join drops documents whose dok_PlatnikAdreshId has no adr_Historia row and
                // supplies adrh_Nazwa.
                cSQL = cSQL + " INNER JOIN adr_Historia ON dok__Dokument.dok_PlatnikAdreshId = adr_Historia.adrh_Id";
                // Keeps dok_Typ 21 / dok_Podtyp 2 documents whose dok_NrPelny appears in no
                // dok_DoDokNrPelny of a dok_Typ 2 / dok_Podtyp 1 document.
                cSQL = cSQL + " WHERE (dok_Typ = 21) AND (dok_Podtyp = 2) AND (dok_NrPelny NOT IN (SELECT dok_DoDokNrPelny FROM dok__Dokument WHERE dok_Typ = 2 AND dok_Podtyp = 1))";

                // dla magazynu
                if ((int)((ComboItem)tcmbMagazyn.SelectedItem).Value > 0)
                    cSQL += string.Format(" AND dok_MagId = {0}", (int)((ComboItem)tcmbMagazyn.SelectedItem).Value);

                // dla okresu
                if (!m_bNotSetDate)
                {
                    // Both bounds are written as dd-MM-yyyy text inside quotes and are inclusive;
                    // period index 9 skips both.
                    cSQL += " AND (dok_DataWyst >= '" + m_dtDateFrom.ToString("dd-MM-yyyy") + "')";
                    cSQL += " AND (dok_DataWyst <= '" + m_dtDateTo.ToString("dd-MM-yyyy") + "')";
                }

                // A new DataView replaces the previous one and all ticks go with it, hence the
                // ticked counter reset to 0.
                DataView dataView = DataInterface.GetDataView(m_Connection, cSQL);

                // wyświetlenie w StatusStrip
                lPozycjeWszystkie.Text = dataView.Count.ToString();
                lIloscZaznaczonych.Text = "0";

                // ustawienie danych w DataGrid
                myResultGrid.DataSource = dataView;

                // formatowanie GridView
                FormatGrid(myResultGrid);

                // posortowanie rosnąco wg. pierwszej kolumny
                myResultGrid.SortAscent = true;
                // Sort is reset to ascending on the first position; callers that keep the user's
                // column read SortedColumn before calling, as MnOdswiezClick does.
                myResultGrid.SortedColumn = 1;
                myResultGrid.MakeSort();

                // ustawienie zaznaczenia całego GRIDU, żeby wyczyścić zaznaczenia
                this.ActiveControl = myResultGrid;
                // Focus on the grid so Space reaches MyResultGridKeyDown.
                myResultGrid.Focus();

                // odświeżenie obrazu 
                Application.DoEvents();
            }
            finally
            {
                // kursor przywrócenie, jednak po formatowaniu, gdyż na słabszym prockach trwa za długo
                this.Cursor = saveCursor;
                // Runs even if the query or formatting throws, so the cursor, wait label and
                // m_bProcessing are restored; a stuck flag would make every later reload return at
                // once.
                lWait.Visible = false;

                // zdjęcie flagi danych
                m_bProcessing = false;
            }

            // odświeżenie okna formy
            this.Refresh();

            // ustawienie kursora w GRID, ze względu na keyDown i inne
            myResultGrid.Focus();
        }

        #endregion ---

        #region Formatowanie GridView

        //--------------------------------------------------
        // wykonanie formatowania kolumn dla danych w GRIDVIEW
        // powinna być oddzielona od ustawienia danych, ze względu na
        // przekazanie i zmianę obiektu z GridView (przekazywane przez referencję)
        //--------------------------------------------------
        void FormatGrid(GridView gv)
        {
            int iTmp = 0;
            // A new table style is built on each load; the order columns are added here defines
            // the positions SortList counts.
            DataGridTableStyle ts1 = new DataGridTableStyle();

            // klucz rejestru
            gv.RegisterPrefsPath = DataInterface.AppRegistryPath + @"\ParagonyImienne"; 

            // Widths are read from the same key the form settings use, each under a value named by
            // its header text, such as "Numer"; missing values keep the defaults below.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(gv.RegisterPrefsPath);
            if (key == null) //nie ma klucza, to go tworzymy
                key = Registry.CurrentUser.CreateSubKey(gv.RegisterPrefsPath);

            // Tick column: a bool column on w_IsSelect with 1 and 0 as true and false and no null
            // state, matching what the tick handlers write; its empty header keeps it out of
            // SortList's count.
            DataGridColumnStyle cs0 = new DataGridBoolColumn();
            cs0.Width = m_MinColumnWidth;
            cs0.MappingName = "w_IsSelect";
            cs0.HeaderText = String.Empty;
            cs0.ReadOnly = false;
            ((DataGridBoolColumn)cs0).AllowNull = false;
            ((DataGridBoolColumn)cs0).TrueValue = 1;
            ((DataGridBoolColumn)cs0).FalseValue = 0;
            ts1.GridColumnStyles.Add(cs0);

            // identyfikator
            DataGridColumnStyle cs1 = new TextColumn(gv, gv.Font);
            ((TextColumn)cs1).ListNumber = gv.dataView.Table.Columns.IndexOf("dok_Id");
            cs1.MappingName = "dok_Id";
            cs1.HeaderText = "Id";
            cs1.ReadOnly = false;
            iTmp = 50;
            if (key != null) int.TryParse(key.GetValue(cs1.HeaderText, iTmp).ToString(), out iTmp);
            cs1.Width = iTmp;
            ts1.GridColumnStyles.Add(cs1);

            // data wystawienia
            DataGridColumnStyle cs3 = new DateColumn(gv, gv.Font);
            cs3.MappingName = "dok_DataWyst";
            ((DateColumn)cs3).ListNumber = gv.dataView.Table.Columns.IndexOf(cs3.MappingName);
            cs3.HeaderText = "Data";
            ((DateColumn)cs3).StringFormat = "yyyy-MM-dd";
            cs3.ReadOnly = false;
            iTmp = 100;
            if (key != null) int.TryParse(key.GetValue(cs3.HeaderText, iTmp).ToString(), out iTmp);
            cs3.Width = iTmp;
            ts1.GridColumnStyles.Add(cs3);

            // numer
            DataGridColumnStyle cs4 = new TextColumn(gv, gv.Font);
            cs4.MappingName = "dok_NrPelny"; 
            ((TextColumn)cs4).ListNumber = gv.dataView.Table.Columns.IndexOf(cs4.MappingName);
            cs4.HeaderText = "Numer";
            cs4.ReadOnly = false;
            iTmp = 160;
            if (key != null) int.TryParse(key.GetValue(cs4.HeaderText, iTmp).ToString(), out iTmp);
            cs4.Width = iTmp;
            ts1.GridColumnStyles.Add(cs4);

            // kontrahent
            DataGridColumnStyle cs5 = new TextColumn(gv, gv.Font);
            cs5.MappingName = "adrh_Nazwa"; 
            ((TextColumn)cs5).ListNumber = gv.dataView.Table.Columns.IndexOf(cs5.MappingName);
            cs5.HeaderText = "Kontrahent";
            cs5.ReadOnly = false;
            iTmp = 250;
            if (key != null) int.TryParse(key.GetValue(cs5.HeaderText, iTmp).ToString(), out iTmp);
            cs5.Width = iTmp;
            ts1.GridColumnStyles.Add(cs5);

            // wartosc
            DataGridColumnStyle cs6 = new TextColumn(gv, gv.Font);
            cs6.MappingName = "dok_WartBrutto"; 
            ((TextColumn)cs6).ListNumber = gv.dataView.Table.Columns.IndexOf(cs6.MappingName);
            cs6.HeaderText = "Wartość";
            // Right-aligned; the pattern below groups thousands and always shows two decimals.
            cs6.ReadOnly = false;
            ((TextColumn)cs6).StringAlignment = StringAlignment.Far;
            ((TextColumn)cs6).StringFormat = "{0:#,##0.00}";
            iTmp = 130;
            if (key != null) int.TryParse(key.GetValue(cs6.HeaderText, iTmp).ToString(), out iTmp);
            cs6.Width = iTmp;
            ts1.GridColumnStyles.Add(cs6);

            // wysokość wiersza w gridzie
            iTmp = (int)(this.Font.GetHeight() * 1.25) * gv.RowLines;
            // Default is the form font height times 1.25, truncated, times RowLines: a GetHeight
            // of 13.0 gives 16 pixels per line; a RowHeight saved by WriteToRegistry overrides it.
            int.TryParse(key.GetValue("RowHeight", iTmp).ToString(), out iTmp);
            key.Close();
            gv.RowHeight = iTmp;

            // standardowe ustawienia kolorów w tabeli stylu grida
            gv.TableStyles.Clear();
            ts1.AllowSorting = false;
            ts1.AlternatingBackColor = Color.FromArgb(240, 240, 240);
            ts1.BackColor = Color.White;
            ts1.ColumnHeadersVisible = true;
            ts1.DataGrid = gv;
            ts1.ForeColor = gv.ForeColor;
            ts1.GridLineColor = Color.FromArgb(231, 231, 234);
            ts1.HeaderBackColor = Color.Gray;
            ts1.HeaderForeColor = Color.FromArgb(255, 255, 255);
            // The style applies only when its MappingName equals the bound table's name, hence
            // copied from the DataView's table.
            ts1.MappingName = gv.dataView.Table.TableName;
            ts1.RowHeadersVisible = false;
            ts1.RowHeaderWidth = 0;
            ts1.SelectionBackColor = Color.FromArgb(12, 7, 169);
            ts1.SelectionForeColor = Color.FromArgb(255, 255, 255);
            // Old styles were cleared first, so this is the only style and the one GetColumnBounds
            // and SortList read as TableStyles[0].
            gv.TableStyles.Add(ts1);
        }

        #endregion ---

        #region DoFilter

        //---------------------------------------
        // ustawienie filtra dla DataView w GridView
        //---------------------------------------
        void DoFilter()
        {
            // na zwykłym filtrze
            string filter = "(dok_Id <> -1)";

            // na podstawie myFilter
            if (myFilter != null)
            {
                // The base clause (dok_Id <> -1) lets each optional condition start with AND. Text
                // is trimmed and single quotes doubled to stay inside the RowFilter literal, so
                // ab'c becomes ab''c, and LIKE '%...%' matches it anywhere in the field.
                if (myFilter.txtNumer.Text.Trim().Length > 0)
                    filter += " AND (dok_NrPelny LIKE '%" + myFilter.txtNumer.Text.Trim().Replace("'", "''") + "%')";
                if (myFilter.txtKontrahent.Text.Trim().Length > 0)
                    filter += " AND (adrh_Nazwa LIKE '%" + myFilter.txtKontrahent.Text.Trim().Replace("'", "''") + "%')";
            }
            // Setting RowFilter changes which rows are visible but leaves ticks on hidden rows as
            // they were; the filter handlers clear all ticks right after.
            myResultGrid.dataView.RowFilter = filter;

            // wypisanie ilości znalezionych
            lIloscWidoczne.Text = myResultGrid.dataView.Count.ToString();
        }

        #endregion ---
        
        #region GetColumnBounds

        //-------------------------------------------------
        // zwrócenie szerokości bierzącej kolumny w gridzie
        //-------------------------------------------------
        Rectangle GetColumnBounds(string name)
        {
            // Sums widths of the columns before the one with the given mapping name: with default
            // widths, "dok_NrPelny" gives x = 20 + 50 + 100 = 170 and w = 160. A name not found
            // yields x = total width and w = 0; y and height are always 0.
            int x = 0, w = 0;
            foreach (DataGridColumnStyle cs in myResultGrid.TableStyles[0].GridColumnStyles)
            {
                if (cs.MappingName == name)
                {
                    w = cs.Width;
                    break;
                }
                x += cs.Width;
            }

            return new Rectangle(x, 0, w, 0);
        }

        #endregion ---

        #region Uporządkowanie danych

        //------------------------------------------------
        // sortowanie z menu
        //------------------------------------------------
        void SortList(object sender, EventArgs arg)
        {
            // mnRosnaco and mnMalejaco switch direction and keep the column; any other sender is
            // expected to be a mnUporzadkuj item whose Tag holds a column mapping name.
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

            // jeżeli Item z menu "uporządkowanie"
            else
            {
                // Only columns with a header are counted, skipping the tick column, so Id is 1
                // through Wartość 5 in menu order and SortedColumn - 1 indexes mnUporzadkuj. A Tag
                // matching no column leaves position 0.
                int iTmp = 0;
                int position = 0;
                foreach (DataGridColumnStyle cs in myResultGrid.TableStyles[0].GridColumnStyles)
                {
                    if (cs.HeaderText.Length > 0)
                    {
                        iTmp++;
                        if (cs.MappingName == ((ToolStripMenuItem)sender).Tag.ToString())
                        {
                            ((ToolStripMenuItem)sender).Checked = true;
                            position = iTmp;
                        }
                    }
                }

                myResultGrid.SortedColumn = position;
            }

            // wykonanie posortowania
            myResultGrid.MakeSort();
        }

        //---------------------------------------------
        // Po wykonaniu sortowania - zmiana zaznaczenia w menu
        //---------------------------------------------
        void SortChanged(object sender, EventArgs arg)
        {
            // Handler subscribed in the Load event for the grid's SortChanged; it checks only the
            // menu item at SortedColumn - 1, so position 0 leaves none checked.
            for (int i = 0; i < mnUporzadkuj.DropDownItems.Count; i++)
            {
                if (i == myResultGrid.SortedColumn - 1)
                    ((ToolStripMenuItem)mnUporzadkuj.DropDownItems[i]).Checked = true;
                else
                    ((ToolStripMenuItem)mnUporzadkuj.DropDownItems[i]).Checked = false;
            }
            // The direction items mirror SortAscent.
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
        #endregion ---

        #region Zaznaczenie wiersza

        //------------------------------------------------
        // Sprawdzenie czy wartość kolumny jest zaznaczona
        //------------------------------------------------
        void CheckUnCheckRow(bool A_bHitTest, int A_x, int A_y)
        {
            if (A_bHitTest) // sprawdzenie poprzez hitest czy kliknięte jest w pole IsSelect
            {
                // Mouse path returns unless the point hits a cell, the grid has rows, and the
                // current cell is in column 0, the tick column.
                if (myResultGrid.HitTest(A_x, A_y).Type != DataGrid.HitTestType.Cell)
                    return;
                else if (myResultGrid.Count == 0 || myResultGrid.CurrentCell.ColumnNumber != 0)
                    return;
            }
            else // z poziomu klawisza spacja - obsługa spacji
            {
                // Keyboard path accepts any column; it needs only rows and a current row.
                if (myResultGrid.Count == 0 || myResultGrid.CurrentCell.RowNumber < 0)
                    return;
            }

            // ilość aktualnie zaznaczonych
            int iWybrane = 0;
            // The ticked count lives in the label text; a failed parse gives 0. Each toggle
            // adjusts it by one: "3" plus an unticked row becomes "4".
            int.TryParse(lIloscZaznaczonych.Text, out iWybrane);

            // zmiana zaznaczenia w kolumnie IsSelect
            if (myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"].ToString() == "1")
            {
                myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"] = 0;
                iWybrane -= 1;
            }
            else
            {
                myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_IsSelect"] = 1;
                iWybrane += 1;
            }

            // zliczenie ilości zaznaczonych i wypisanie na statusbar
            lIloscZaznaczonych.Text = iWybrane.ToString();

            // olanie gridu, dla odświeżenia jego wyglądu
            myResultGrid.Invalidate();
        }

        #endregion ---

        #region Ustawienie wartości do formy

        //------------------------------------------
        // wypisanie wartości w etykietach
        //------------------------------------------
        private void SetLabelValue()
        {
            // Empty for an unlimited period; otherwise both bounds shown as dd-MM-yyyy.
            lOkres.Text = m_bNotSetDate ? string.Empty : String.Format("od {0} do {1}", m_dtDateFrom.ToString("dd-MM-yyyy"), m_dtDateTo.ToString("dd-MM-yyyy"));
        }

        #endregion ---

        #region Zapis parametrów do rejestru

        //------------------------------------------
        // zapis parametrów do rejestru
        //------------------------------------------
        private void WriteToRegistry()
        {
            RegistryKey key = null;

            // ścieżka dostępu w rejestrze (specyficzne dla formy)
            string myRegPath = DataInterface.AppRegistryPath + @"\ParagonyImienne";

            // A minimized window gives no usable bounds, so state and position keep their last
            // saved values.
            if (this.WindowState != FormWindowState.Minimized)
            {
                // jeżeli okno jest zminimalizowane to nie można pobrać jego położenia
                key = Registry.CurrentUser.OpenSubKey(myRegPath, true);
                if (key == null) //nie ma klucza, to go tworzymy
                    key = Registry.CurrentUser.CreateSubKey(myRegPath);

                if (key != null)
                {
                    // minimalizacja lub powiększenie okna
                    key.SetValue("State", (int)this.WindowState);
                    // jeżeli normalne okno to zapamiętujemy wymiary
                    if (WindowState == FormWindowState.Normal)
                    {
                        // Position and size are saved only in Normal state, so after a maximized
                        // session the earlier normal bounds stay for the next start.
                        key.SetValue("X", this.Left);
                        key.SetValue("Y", this.Top);
                        key.SetValue("Width", this.Width);
                        key.SetValue("Height", this.Height);
                    }
                    key.Close();
                }
            }

            // RowHeight is saved in any window state, for FormatGrid to read back on the next
            // load.
            key = Registry.CurrentUser.OpenSubKey(myRegPath, true);
            if (key == null) //nie ma klucza, to go tworzymy
                key = Registry.CurrentUser.CreateSubKey(myRegPath);
            if (key != null)
            {
                key.SetValue("RowHeight", myResultGrid.RowHeight);
                key.Close();
            }
        }

        #endregion ---

        #region tcmbMagazyn SelectedIndex event

        //--------------------------------------------------------
        // filtrowanie danych na podstawie określonego magazynu
        //--------------------------------------------------------
        void TcmbSelectedIndexChanged(object sender, EventArgs e)
        {
            // sprawdzenie czy obsługiwane ze event na skutek programu przy ładowaniu wartości
            if (m_bLoadForm) return;

            // odświeżenie danych w tle
            if (m_bProcessing) return;

            // pobranie danych dla określonego dnia
            GetData();

            // filtrowanie danych na podstawie wybranych ustawień
            DoFilter();

            // posortowanie
            SortList(mnUporzadkuj.DropDownItems[myResultGrid.SortedColumn - 1], null);
        }

        #endregion ---

        #region Parametry

        //--------------------------------------------------------
        // pobranie parametrów do pracy
        //--------------------------------------------------------
        void ReadParameters()
        {
            // Reset first so a missing row or a NULL or non-numeric adr_Kod leaves 0, which
            // selects the "all" entry.
            _defaultMag = 0;

            using (OleDbCommand cmd = new OleDbCommand("", m_Connection))
            {
                //Wczytanie domyślnego magazynu
                cmd.CommandText = "SELECT adr_Kod FROM adr__Ewid WHERE (adr_Symbol LIKE ?)";
                // OleDb binds parameters by position to the ? marker, so the name is not used for
                // matching; the value is ControlTools.SymbolZest2 as a string.
                cmd.Parameters.AddWithValue("@Symbol", String.Format("{0}", ControlTools.SymbolZest2));

                OleDbDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    int iTmp = 0;
                    if (!Convert.IsDBNull(dr.GetValue(0)))
                        int.TryParse(dr.GetValue(0).ToString(), out iTmp);
                    _defaultMag = iTmp;
                }
                dr.Close();
            }
        }
        #endregion

        private void MyResultGridCurrentCellChanged(object sender, EventArgs e)
        {
            // Only with Shift as the sole modifier, moving the current cell toggles the newly
            // current row, so Shift with arrow keys ticks or unticks rows as the cursor passes.
            if (Control.ModifierKeys == Keys.Shift)
            {
                CheckUnCheckRow(false, 0, 0);
            }
        }
    }
}
