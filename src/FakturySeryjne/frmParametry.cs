/*
 * Edits the program settings kept in two adr__Ewid rows, found by ControlTools.SymbolZest and
 * SymbolZest2, whose address columns are reused to hold mail, document and run settings, plus one
 * registry value naming the mail body file. The Load handler fills the lookup lists first (price
 * source, FS and KFS templates, warehouses) and then reads both rows, because selecting a stored
 * template or warehouse needs those items to be present. OK writes both rows back through
 * ZapiszWiersz and then saves the registry value.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace FakturySeryjne
{
    /// <summary>
    /// Parametry programu: wiersze FAKTURY_SERYJNE i FAKTURY_SERYJNE2 tabeli adr__Ewid
    /// oraz plik z treścią wiadomości e-mail (rejestr, wartość EmailFile).
    /// </summary>
    public class frmParametry : Form
    {
        private OleDbConnection m_myConnection;
        private IContainer components;
        private Button cmdCancel;
        private Button cmdOK;
        private GroupBox gbEmail;
        private GroupBox gbDokumenty;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private TextBox txtServer;
        private TextBox txtPort;
        private CheckBox chSSL;
        private TextBox txtUser;
        private TextBox txtPassword;
        private TextBox txtMail;
        private TextBox txtNadawca;
        private TextBox txtMailBcc;
        private TextBox txtMailWait;
        private CheckBox chEmailNotification;
        private TextBox txtEmailFile;
        private Button cmdEmailFile;
        private ComboBox cmbCena;
        private CheckBox chNetto;
        private ComboBox cmbWzorzecFS;
        private ComboBox cmbWzorzecKFS;
        private ComboBox cmbMagazyn;
        private TextBox txtTimeWait;
        private CheckBox chPrintAfterSerie;
        private CheckBox chEmailAfterSerie;
        private CheckBox chQuestion;
        private CheckBox chDebug;
        private CheckBox chRestart;

        public frmParametry(OleDbConnection A_OleDbConnection)
        {
            this.InitializeComponent();
            this.m_myConnection = A_OleDbConnection;
        }

        /// <summary>
        /// Turns a cell or text into an int. DBNull or empty text gives A_nDomyslna, and parseable
        /// text gives its value. Text that does not parse gives 0, because TryParse overwrites n on
        /// failure: for example, Liczba("abc", 25) is 0 while Liczba("", 25) is 25.
        /// </summary>
        private static int Liczba(object A_objWartosc, int A_nDomyslna)
        {
            int n = A_nDomyslna;
            if (!Convert.IsDBNull(A_objWartosc) && A_objWartosc.ToString().Length > 0)
            {
                int.TryParse(A_objWartosc.ToString(), out n);
            }
            return n;
        }

        /// <summary>
        /// Selects the first item whose ComboItem value, unboxed as int, equals A_nWartosc. If no
        /// item matches, the current selection stays, which after WczytajWzorce or the warehouse
        /// load is index 0.
        /// </summary>
        private static void UstawPozycje(ComboBox A_cmb, int A_nWartosc)
        {
            for (int i = 0; i < A_cmb.Items.Count; i++)
            {
                if (A_nWartosc == (int)((ComboItem)A_cmb.Items[i]).Value)
                {
                    A_cmb.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Fills a template list with a leading default item of value 0, followed by the unlocked
        /// templates of type A_nTyp sorted by name, and selects the default; a stored 0 or an
        /// unknown id therefore shows the default.
        /// </summary>
        private void WczytajWzorce(ComboBox A_cmb, int A_nTyp)
        {
            DataView dv = DataInterface.GetDataView(this.m_myConnection, "SELECT wzw_Id, wzw_Nazwa FROM wy_Wzorzec" +
                string.Format(" WHERE (wzw_TypPliku = 0) AND (wzw_Typ = {0}) AND (wzw_Zablokowany = 0) ORDER BY wzw_Nazwa", A_nTyp));
            A_cmb.Items.Clear();
            A_cmb.Items.Add(new ComboItem("Wzorzec domyślny", 0));
            for (int i = 0; i < dv.Count; i++)
            {
                A_cmb.Items.Add(new ComboItem(dv[i]["wzw_Nazwa"].ToString(), Convert.ToInt32(dv[i]["wzw_Id"])));
            }
            A_cmb.SelectedIndex = 0;
        }

        private void FrmParametryLoad(object sender, EventArgs e)
        {
            // Items get values 0 to 8 at indexes 0 to 8, which lets the load code below set
            // SelectedIndex straight from the stored field number.
            this.cmbCena.Items.Clear();
            this.cmbCena.Items.Add(new ComboItem("Cena kartotekowa", 0));
            for (int i = 1; i <= 8; i++)
            {
                this.cmbCena.Items.Add(new ComboItem(string.Format("Pole własne kontrahenta {0} (kh_Pole{0})", i), i));
            }
            this.cmbCena.SelectedIndex = 0;
            this.WczytajWzorce(this.cmbWzorzecFS, 101);
            this.WczytajWzorce(this.cmbWzorzecKFS, 107);
            // Preset so the port shows 25 when no row matches SymbolZest.
            this.txtPort.Text = "25";
            using (OleDbCommand oleDbCommand = this.m_myConnection.CreateCommand())
            {
                oleDbCommand.CommandText = "SELECT mag_Id, (mag_Symbol + ' - ' + mag_Nazwa) AS w_Nazwa FROM sl_Magazyn WHERE mag_Status = 1 ORDER BY mag_Symbol";
                OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
                this.cmbMagazyn.Items.Clear();
                this.cmbMagazyn.Items.Add(new ComboItem("", 0));
                while (oleDbDataReader.Read())
                {
                    this.cmbMagazyn.Items.Add(new ComboItem(oleDbDataReader.GetString(1), oleDbDataReader.GetInt32(0)));
                }
                oleDbDataReader.Close();
                this.cmbMagazyn.SelectedIndex = 0;
                // The column order here matches the column array in CmdOKClick, so objRow[i] holds
                // the setting saved from position i there.
                oleDbCommand.CommandText = "SELECT adr_Nazwa, adr_TypAdresu, adr_Telefon, adr_Faks, adr_Poczta, adr_Gmina, adr_Powiat, adr_Skrytka, adr_NrDomu, adr_NrLokalu, adr_Miejscowosc, adr_Kod, adr_Ulica, adr_NIP, adr_NazwaPelna FROM adr__Ewid WHERE (adr_Symbol LIKE ?)";
                oleDbCommand.Parameters.AddWithValue("@symbol", ControlTools.SymbolZest);
                oleDbDataReader = oleDbCommand.ExecuteReader();
                if (oleDbDataReader.Read())
                {
                    object[] objRow = new object[oleDbDataReader.FieldCount];
                    oleDbDataReader.GetValues(objRow);
                    this.txtServer.Text = Convert.ToString(objRow[0]);
                    // adr_TypAdresu holds the port; a missing value falls back to 25.
                    this.txtPort.Text = Liczba(objRow[1], 25).ToString();
                    this.txtUser.Text = Convert.ToString(objRow[2]);
                    // The column holds Base64 of the UTF-8 bytes, the reverse of the encoding in
                    // CmdOKClick; a null leaves the box empty.
                    if (!Convert.IsDBNull(objRow[3]))
                    {
                        this.txtPassword.Text = new UTF8Encoding().GetString(Convert.FromBase64String(Convert.ToString(objRow[3])));
                    }
                    this.txtMail.Text = Convert.ToString(objRow[4]);
                    this.chPrintAfterSerie.Checked = Liczba(objRow[5], 0) != 0;
                    this.chEmailAfterSerie.Checked = Liczba(objRow[6], 0) != 0;
                    this.txtTimeWait.Text = Liczba(objRow[7], 0).ToString();
                    this.txtMailWait.Text = Liczba(objRow[8], 0).ToString();
                    int nPole = Liczba(objRow[9], 0);
                    // adr_Miejscowosc is saved as 1 for the list price and 0 for a contractor
                    // field, and a missing flag defaults to 1. Only a flag of 0 with a field
                    // number from 1 to 8 selects that field: for example, flag 0 and number 3
                    // selects index 3.
                    if (Liczba(objRow[10], 1) == 0 && nPole >= 1 && nPole <= 8)
                    {
                        this.cmbCena.SelectedIndex = nPole;
                    }
                    this.chSSL.Checked = Liczba(objRow[11], 0) == 1;
                    if (!oleDbDataReader.IsDBNull(12))
                    {
                        // adr_Ulica holds "FS id,KFS id" as written in CmdOKClick. For example,
                        // "12,0" selects the FS item with value 12 and the KFS default; a value
                        // with no comma sets only the FS list.
                        string[] arr = oleDbDataReader.GetString(12).Split(new char[] { ',' });
                        UstawPozycje(this.cmbWzorzecFS, Liczba(arr[0], 0));
                        if (arr.Length > 1)
                        {
                            UstawPozycje(this.cmbWzorzecKFS, Liczba(arr[1], 0));
                        }
                    }
                    this.chEmailNotification.Checked = Liczba(objRow[13], 0) == 1;
                    // Net pricing is on when the full-name column contains the "<netto>" marker.
                    this.chNetto.Checked = !Convert.IsDBNull(objRow[14]) && objRow[14].ToString().Contains("<netto>");
                }
                oleDbDataReader.Close();
                oleDbCommand.CommandText = "SELECT adr_Poczta, adr_Gmina, adr_NrLokalu, adr_NrDomu, adr_Nazwa, adr_Kod FROM adr__Ewid WHERE (adr_Symbol LIKE ?)";
                // The command still holds the first query's parameter; without Clear, a second
                // parameter would be bound to a query with only one placeholder.
                oleDbCommand.Parameters.Clear();
                oleDbCommand.Parameters.AddWithValue("@symbol", ControlTools.SymbolZest2);
                oleDbDataReader = oleDbCommand.ExecuteReader();
                if (oleDbDataReader.Read())
                {
                    this.txtMailBcc.Text = Convert.ToString(oleDbDataReader.GetValue(0));
                    this.chDebug.Checked = Liczba(oleDbDataReader.GetValue(1), 0) == 1;
                    this.chRestart.Checked = Liczba(oleDbDataReader.GetValue(2), 0) == 1;
                    this.chQuestion.Checked = Liczba(oleDbDataReader.GetValue(3), 0) == 1;
                    this.txtNadawca.Text = Convert.ToString(oleDbDataReader.GetValue(4));
                    // adr_Kod holds the warehouse id; an id not found among the active warehouses
                    // leaves the blank item selected.
                    UstawPozycje(this.cmbMagazyn, Liczba(oleDbDataReader.GetValue(5), 0));
                }
                oleDbDataReader.Close();
            }
            // OpenSubKey returns null when the key has never been written, and the file box then
            // stays empty.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(DataInterface.AppRegistryPath + "\\Parametry");
            if (key != null)
            {
                this.txtEmailFile.Text = key.GetValue("EmailFile", "").ToString();
                key.Close();
            }
        }

        private void CmdEmailFileClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Pliki HTML (*.htm;*.html)|*.htm;*.html|Pliki tekstowe (*.txt)|*.txt|Wszystkie pliki (*.*)|*.*";
                dlg.FileName = this.txtEmailFile.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtEmailFile.Text = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// Writes one settings row. If any adr__Ewid row matches A_strSymbol, it updates the listed
        /// columns on every matching row; otherwise it inserts a new row. Names and values are
        /// parallel arrays of equal length, because OleDb binds each ? by the order of Parameters,
        /// not by name.
        /// </summary>
        private void ZapiszWiersz(OleDbCommand A_cmd, string A_strSymbol, string[] A_arrKolumny, object[] A_arrWartosci)
        {
            A_cmd.CommandText = "SELECT COUNT(*) FROM adr__Ewid WHERE (adr_Symbol LIKE ?)";
            A_cmd.Parameters.Clear();
            A_cmd.Parameters.AddWithValue("@symbol", A_strSymbol);
            object objWynik = A_cmd.ExecuteScalar();
            A_cmd.Parameters.Clear();
            if (!Convert.IsDBNull(objWynik) && Convert.ToInt64(objWynik) > 0L)
            {
                // For columns a and b this builds "UPDATE adr__Ewid SET a = ?, b = ? WHERE
                // (adr_Symbol LIKE ?)", and the symbol parameter is added last to match the final
                // placeholder.
                A_cmd.CommandText = "UPDATE adr__Ewid SET " + string.Join(" = ?, ", A_arrKolumny) + " = ? WHERE (adr_Symbol LIKE ?)";
                for (int i = 0; i < A_arrKolumny.Length; i++)
                {
                    A_cmd.Parameters.AddWithValue("@" + A_arrKolumny[i], A_arrWartosci[i]);
                }
                A_cmd.Parameters.AddWithValue("@symbol", A_strSymbol);
            }
            else
            {
                int nIdEwid = 0;
                A_cmd.CommandText = "SELECT MIN(adr_Id) AS w_Id FROM adr__Ewid";
                objWynik = A_cmd.ExecuteScalar();
                if (!Convert.IsDBNull(objWynik))
                {
                    int.TryParse(objWynik.ToString(), out nIdEwid);
                }
                // The new id is one below the smallest existing id, capped so it is always
                // negative: MIN 5 gives -1, MIN -3 gives -4, and an empty table (NULL) gives -1.
                if (nIdEwid > 0)
                {
                    nIdEwid = 0;
                }
                nIdEwid--;
                // adr_TypAdresu wiersza FAKTURY_SERYJNE przechowuje port SMTP
                bool bTyp = Array.IndexOf(A_arrKolumny, "adr_TypAdresu") < 0;
                // When the caller does not pass adr_TypAdresu, as for the second row, the new id
                // is written there too. With that row's six columns this gives 2 + 1 + 1 + 6 = 10
                // placeholders, since StringBuilder.Insert repeats ",?" once per column.
                A_cmd.CommandText = "INSERT adr__Ewid (adr_Id, adr_IdObiektu, " + (bTyp ? "adr_TypAdresu, " : "") + "adr_Symbol, " +
                    string.Join(", ", A_arrKolumny) + ") VALUES(?,?," + (bTyp ? "?," : "") + "?" + new StringBuilder().Insert(0, ",?", A_arrKolumny.Length) + ")";
                A_cmd.Parameters.AddWithValue("@id", nIdEwid);
                A_cmd.Parameters.AddWithValue("@idObiektu", nIdEwid);
                if (bTyp)
                {
                    A_cmd.Parameters.AddWithValue("@typAdresu", nIdEwid);
                }
                A_cmd.Parameters.AddWithValue("@symbol", A_strSymbol);
                for (int i = 0; i < A_arrKolumny.Length; i++)
                {
                    A_cmd.Parameters.AddWithValue("@" + A_arrKolumny[i], A_arrWartosci[i]);
                }
            }
            A_cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Runs on the OK click, before the dialog closes with OK, and saves the form in the column
        /// layout the Load handler reads.
        /// </summary>
        private void CmdOKClick(object sender, EventArgs e)
        {
            int nPort = 25;
            // Port text that does not parse, for example empty text, is saved as 25.
            if (!int.TryParse(this.txtPort.Text, out nPort))
            {
                nPort = 25;
            }
            int nPole = (int)((ComboItem)this.cmbCena.SelectedItem).Value;
            // Stored as "FS,KFS", for example "12,0", which the Load handler splits on the comma.
            string strWzorce = string.Format("{0},{1}", ((ComboItem)this.cmbWzorzecFS.SelectedItem).Value, ((ComboItem)this.cmbWzorzecKFS.SelectedItem).Value);
            using (OleDbCommand oleDbCommand = new OleDbCommand("", this.m_myConnection))
            {
                // Values line up with the column names by position. Flags are saved as the text
                // "1" or "0", and the list-price flag is "1" only when nPole is 0, the pair that
                // Load decodes.
                this.ZapiszWiersz(oleDbCommand, ControlTools.SymbolZest,
                    new string[] { "adr_Nazwa", "adr_TypAdresu", "adr_Telefon", "adr_Faks", "adr_Poczta", "adr_Gmina", "adr_Powiat", "adr_Skrytka", "adr_NrDomu", "adr_NrLokalu", "adr_Miejscowosc", "adr_Kod", "adr_Ulica", "adr_NIP", "adr_NazwaPelna" },
                    new object[] { this.txtServer.Text.Trim(), nPort, this.txtUser.Text.Trim(), Convert.ToBase64String(new UTF8Encoding().GetBytes(this.txtPassword.Text)), this.txtMail.Text.Trim(),
                        this.chPrintAfterSerie.Checked ? "1" : "0", this.chEmailAfterSerie.Checked ? "1" : "0", Liczba(this.txtTimeWait.Text, 0).ToString(), Liczba(this.txtMailWait.Text, 0).ToString(),
                        nPole.ToString(), nPole == 0 ? "1" : "0", this.chSSL.Checked ? "1" : "0", strWzorce, this.chEmailNotification.Checked ? "1" : "0", this.chNetto.Checked ? "<netto>" : "" });
                // Second row: BCC address, log, restart and question flags, sender name, and the
                // warehouse id as text.
                this.ZapiszWiersz(oleDbCommand, ControlTools.SymbolZest2,
                    new string[] { "adr_Poczta", "adr_Gmina", "adr_NrLokalu", "adr_NrDomu", "adr_Nazwa", "adr_Kod" },
                    new object[] { this.txtMailBcc.Text.Trim(), this.chDebug.Checked ? "1" : "0", this.chRestart.Checked ? "1" : "0", this.chQuestion.Checked ? "1" : "0",
                        this.txtNadawca.Text.Trim(), ((ComboItem)this.cmbMagazyn.SelectedItem).Value.ToString() });
            }
            // CreateSubKey opens or creates the key, so the path is saved even on first use.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(DataInterface.AppRegistryPath + "\\Parametry");
            if (key != null)
            {
                key.SetValue("EmailFile", this.txtEmailFile.Text.Trim());
                key.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmdCancel = new Button();
            this.cmdOK = new Button();
            this.gbEmail = new GroupBox();
            this.gbDokumenty = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.label11 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.txtServer = new TextBox();
            this.txtPort = new TextBox();
            this.chSSL = new CheckBox();
            this.txtUser = new TextBox();
            this.txtPassword = new TextBox();
            this.txtMail = new TextBox();
            this.txtNadawca = new TextBox();
            this.txtMailBcc = new TextBox();
            this.txtMailWait = new TextBox();
            this.chEmailNotification = new CheckBox();
            this.txtEmailFile = new TextBox();
            this.cmdEmailFile = new Button();
            this.cmbCena = new ComboBox();
            this.chNetto = new CheckBox();
            this.cmbWzorzecFS = new ComboBox();
            this.cmbWzorzecKFS = new ComboBox();
            this.cmbMagazyn = new ComboBox();
            this.txtTimeWait = new TextBox();
            this.chPrintAfterSerie = new CheckBox();
            this.chEmailAfterSerie = new CheckBox();
            this.chQuestion = new CheckBox();
            this.chDebug = new CheckBox();
            this.chRestart = new CheckBox();
            this.gbEmail.SuspendLayout();
            this.gbDokumenty.SuspendLayout();
            this.SuspendLayout();
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new Point(467, 12);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(75, 23);
            this.cmdOK.TabIndex = 4;
            this.cmdOK.Text = "&OK";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new EventHandler(this.CmdOKClick);
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(467, 41);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(75, 23);
            this.cmdCancel.TabIndex = 5;
            this.cmdCancel.Text = "&Anuluj";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 23);
            this.label1.Name = "label1";
            this.label1.Text = "Serwer SMTP:";
            this.txtServer.Location = new Point(190, 20);
            this.txtServer.MaxLength = 50;
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new Size(250, 20);
            this.txtServer.TabIndex = 0;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 50);
            this.label2.Name = "label2";
            this.label2.Text = "Port:";
            this.txtPort.Location = new Point(190, 47);
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new Size(60, 20);
            this.txtPort.TabIndex = 1;
            this.txtPort.Enter += new EventHandler(ControlTools.TextBox_Enter);
            this.txtPort.KeyPress += new KeyPressEventHandler(ControlTools.Long_KeyPress);
            this.txtPort.Leave += new EventHandler(ControlTools.Long_Leave);
            this.chSSL.AutoSize = true;
            this.chSSL.Location = new Point(270, 49);
            this.chSSL.Name = "chSSL";
            this.chSSL.TabIndex = 2;
            this.chSSL.Text = "Połączenie SSL";
            this.chSSL.UseVisualStyleBackColor = true;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 77);
            this.label3.Name = "label3";
            this.label3.Text = "Użytkownik:";
            this.txtUser.Location = new Point(190, 74);
            this.txtUser.MaxLength = 50;
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new Size(250, 20);
            this.txtUser.TabIndex = 3;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(8, 104);
            this.label4.Name = "label4";
            this.label4.Text = "Hasło:";
            this.txtPassword.Location = new Point(190, 101);
            this.txtPassword.MaxLength = 36;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(250, 20);
            this.txtPassword.TabIndex = 4;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(8, 131);
            this.label5.Name = "label5";
            this.label5.Text = "Adres e-mail nadawcy:";
            this.txtMail.Location = new Point(190, 128);
            this.txtMail.MaxLength = 60;
            this.txtMail.Name = "txtMail";
            this.txtMail.Size = new Size(250, 20);
            this.txtMail.TabIndex = 5;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(8, 158);
            this.label6.Name = "label6";
            this.label6.Text = "Nazwa nadawcy:";
            this.txtNadawca.Location = new Point(190, 155);
            this.txtNadawca.MaxLength = 50;
            this.txtNadawca.Name = "txtNadawca";
            this.txtNadawca.Size = new Size(250, 20);
            this.txtNadawca.TabIndex = 6;
            this.label7.AutoSize = true;
            this.label7.Location = new Point(8, 185);
            this.label7.Name = "label7";
            this.label7.Text = "Kopia ukryta (UDW) na adres:";
            this.txtMailBcc.Location = new Point(190, 182);
            this.txtMailBcc.MaxLength = 60;
            this.txtMailBcc.Name = "txtMailBcc";
            this.txtMailBcc.Size = new Size(250, 20);
            this.txtMailBcc.TabIndex = 7;
            this.label8.AutoSize = true;
            this.label8.Location = new Point(8, 212);
            this.label8.Name = "label8";
            this.label8.Text = "Przerwa przed każdym e-mailem [s]:";
            this.txtMailWait.Location = new Point(190, 209);
            this.txtMailWait.Name = "txtMailWait";
            this.txtMailWait.Size = new Size(60, 20);
            this.txtMailWait.TabIndex = 8;
            this.txtMailWait.Enter += new EventHandler(ControlTools.TextBox_Enter);
            this.txtMailWait.KeyPress += new KeyPressEventHandler(ControlTools.Long_KeyPress);
            this.txtMailWait.Leave += new EventHandler(ControlTools.Long_Leave);
            this.chEmailNotification.AutoSize = true;
            this.chEmailNotification.Location = new Point(11, 236);
            this.chEmailNotification.Name = "chEmailNotification";
            this.chEmailNotification.TabIndex = 9;
            this.chEmailNotification.Text = "Żądanie potwierdzenia przeczytania wiadomości";
            this.chEmailNotification.UseVisualStyleBackColor = true;
            this.label9.AutoSize = true;
            this.label9.Location = new Point(8, 266);
            this.label9.Name = "label9";
            this.label9.Text = "Plik z treścią e-maila (Wysyłka):";
            this.txtEmailFile.Location = new Point(190, 263);
            this.txtEmailFile.Name = "txtEmailFile";
            this.txtEmailFile.Size = new Size(215, 20);
            this.txtEmailFile.TabIndex = 10;
            this.cmdEmailFile.Location = new Point(410, 262);
            this.cmdEmailFile.Name = "cmdEmailFile";
            this.cmdEmailFile.Size = new Size(30, 22);
            this.cmdEmailFile.TabIndex = 11;
            this.cmdEmailFile.Text = "...";
            this.cmdEmailFile.UseVisualStyleBackColor = true;
            this.cmdEmailFile.Click += new EventHandler(this.CmdEmailFileClick);
            this.gbEmail.Controls.Add(this.label1);
            this.gbEmail.Controls.Add(this.txtServer);
            this.gbEmail.Controls.Add(this.label2);
            this.gbEmail.Controls.Add(this.txtPort);
            this.gbEmail.Controls.Add(this.chSSL);
            this.gbEmail.Controls.Add(this.label3);
            this.gbEmail.Controls.Add(this.txtUser);
            this.gbEmail.Controls.Add(this.label4);
            this.gbEmail.Controls.Add(this.txtPassword);
            this.gbEmail.Controls.Add(this.label5);
            this.gbEmail.Controls.Add(this.txtMail);
            this.gbEmail.Controls.Add(this.label6);
            this.gbEmail.Controls.Add(this.txtNadawca);
            this.gbEmail.Controls.Add(this.label7);
            this.gbEmail.Controls.Add(this.txtMailBcc);
            this.gbEmail.Controls.Add(this.label8);
            this.gbEmail.Controls.Add(this.txtMailWait);
            this.gbEmail.Controls.Add(this.chEmailNotification);
            this.gbEmail.Controls.Add(this.label9);
            this.gbEmail.Controls.Add(this.txtEmailFile);
            this.gbEmail.Controls.Add(this.cmdEmailFile);
            this.gbEmail.Location = new Point(8, 5);
            this.gbEmail.Name = "gbEmail";
            this.gbEmail.Size = new Size(450, 295);
            this.gbEmail.TabIndex = 0;
            this.gbEmail.TabStop = false;
            this.gbEmail.Text = "Poczta e-mail";
            this.label10.AutoSize = true;
            this.label10.Location = new Point(8, 23);
            this.label10.Name = "label10";
            this.label10.Text = "Cena na dokumencie:";
            this.cmbCena.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbCena.FormattingEnabled = true;
            this.cmbCena.Location = new Point(190, 20);
            this.cmbCena.Name = "cmbCena";
            this.cmbCena.Size = new Size(250, 21);
            this.cmbCena.TabIndex = 0;
            this.chNetto.AutoSize = true;
            this.chNetto.Location = new Point(11, 49);
            this.chNetto.Name = "chNetto";
            this.chNetto.TabIndex = 1;
            this.chNetto.Text = "Dokumenty liczone od cen netto";
            this.chNetto.UseVisualStyleBackColor = true;
            this.label11.AutoSize = true;
            this.label11.Location = new Point(8, 77);
            this.label11.Name = "label11";
            this.label11.Text = "Wzorzec wydruku FS:";
            this.cmbWzorzecFS.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbWzorzecFS.FormattingEnabled = true;
            this.cmbWzorzecFS.Location = new Point(190, 74);
            this.cmbWzorzecFS.Name = "cmbWzorzecFS";
            this.cmbWzorzecFS.Size = new Size(250, 21);
            this.cmbWzorzecFS.TabIndex = 2;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(8, 104);
            this.label12.Name = "label12";
            this.label12.Text = "Wzorzec wydruku KFS:";
            this.cmbWzorzecKFS.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbWzorzecKFS.FormattingEnabled = true;
            this.cmbWzorzecKFS.Location = new Point(190, 101);
            this.cmbWzorzecKFS.Name = "cmbWzorzecKFS";
            this.cmbWzorzecKFS.Size = new Size(250, 21);
            this.cmbWzorzecKFS.TabIndex = 3;
            this.label13.AutoSize = true;
            this.label13.Location = new Point(8, 131);
            this.label13.Name = "label13";
            this.label13.Text = "Magazyn domyślny:";
            this.cmbMagazyn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMagazyn.FormattingEnabled = true;
            this.cmbMagazyn.Location = new Point(190, 128);
            this.cmbMagazyn.Name = "cmbMagazyn";
            this.cmbMagazyn.Size = new Size(250, 21);
            this.cmbMagazyn.TabIndex = 4;
            this.label14.AutoSize = true;
            this.label14.Location = new Point(8, 158);
            this.label14.Name = "label14";
            this.label14.Text = "Przerwa po każdym dokumencie [s]:";
            this.txtTimeWait.Location = new Point(190, 155);
            this.txtTimeWait.Name = "txtTimeWait";
            this.txtTimeWait.Size = new Size(60, 20);
            this.txtTimeWait.TabIndex = 5;
            this.txtTimeWait.Enter += new EventHandler(ControlTools.TextBox_Enter);
            this.txtTimeWait.KeyPress += new KeyPressEventHandler(ControlTools.Long_KeyPress);
            this.txtTimeWait.Leave += new EventHandler(ControlTools.Long_Leave);
            this.chPrintAfterSerie.AutoSize = true;
            this.chPrintAfterSerie.Location = new Point(11, 182);
            this.chPrintAfterSerie.Name = "chPrintAfterSerie";
            this.chPrintAfterSerie.TabIndex = 6;
            this.chPrintAfterSerie.Text = "Wydruk dokumentów po wystawieniu całej serii";
            this.chPrintAfterSerie.UseVisualStyleBackColor = true;
            this.chEmailAfterSerie.AutoSize = true;
            this.chEmailAfterSerie.Location = new Point(11, 205);
            this.chEmailAfterSerie.Name = "chEmailAfterSerie";
            this.chEmailAfterSerie.TabIndex = 7;
            this.chEmailAfterSerie.Text = "Wysyłka e-mail po wystawieniu całej serii";
            this.chEmailAfterSerie.UseVisualStyleBackColor = true;
            this.chQuestion.AutoSize = true;
            this.chQuestion.Location = new Point(11, 228);
            this.chQuestion.Name = "chQuestion";
            this.chQuestion.TabIndex = 8;
            this.chQuestion.Text = "Pytanie o typ wystawianego dokumentu";
            this.chQuestion.UseVisualStyleBackColor = true;
            this.gbDokumenty.Controls.Add(this.label10);
            this.gbDokumenty.Controls.Add(this.cmbCena);
            this.gbDokumenty.Controls.Add(this.chNetto);
            this.gbDokumenty.Controls.Add(this.label11);
            this.gbDokumenty.Controls.Add(this.cmbWzorzecFS);
            this.gbDokumenty.Controls.Add(this.label12);
            this.gbDokumenty.Controls.Add(this.cmbWzorzecKFS);
            this.gbDokumenty.Controls.Add(this.label13);
            this.gbDokumenty.Controls.Add(this.cmbMagazyn);
            this.gbDokumenty.Controls.Add(this.label14);
            this.gbDokumenty.Controls.Add(this.txtTimeWait);
            this.gbDokumenty.Controls.Add(this.chPrintAfterSerie);
            this.gbDokumenty.Controls.Add(this.chEmailAfterSerie);
            this.gbDokumenty.Controls.Add(this.chQuestion);
            this.gbDokumenty.Location = new Point(8, 306);
            this.gbDokumenty.Name = "gbDokumenty";
            this.gbDokumenty.Size = new Size(450, 255);
            this.gbDokumenty.TabIndex = 1;
            this.gbDokumenty.TabStop = false;
            this.gbDokumenty.Text = "Wystawianie dokumentów";
            this.chDebug.AutoSize = true;
            this.chDebug.Location = new Point(19, 570);
            this.chDebug.Name = "chDebug";
            this.chDebug.TabIndex = 2;
            this.chDebug.Text = "Zapis dziennika diagnostycznego (log)";
            this.chDebug.UseVisualStyleBackColor = true;
            this.chRestart.AutoSize = true;
            this.chRestart.Location = new Point(19, 593);
            this.chRestart.Name = "chRestart";
            this.chRestart.TabIndex = 3;
            this.chRestart.Text = "Ponowne uruchomienie programu po jego zamknięciu";
            this.chRestart.UseVisualStyleBackColor = true;
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(554, 620);
            this.Controls.Add(this.gbEmail);
            this.Controls.Add(this.gbDokumenty);
            this.Controls.Add(this.chDebug);
            this.Controls.Add(this.chRestart);
            this.Controls.Add(this.cmdOK);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmParametry";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Parametry";
            this.Load += new EventHandler(this.FrmParametryLoad);
            this.gbEmail.ResumeLayout(false);
            this.gbEmail.PerformLayout();
            this.gbDokumenty.ResumeLayout(false);
            this.gbDokumenty.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
