/*
 * Issues a series of sales documents through the Subiekt object model. The user chooses up to
 * three goods (slots T1 to T3) through feature and group filters, then chooses customers by
 * feature, group and type, and the grid gets one row of quantities per customer. The constructor
 * parses the ADO connection string it receives to start a Subiekt session and build an OleDb
 * connection. FrmMainLoad opens that connection, reads the stored parameters, checks the company
 * tax number and then calls WczytajDane, which caches goods, stock, customers and feature links in
 * DataViews that every later filter works on; m_bFirst silences the selection handlers while that
 * loading runs. CmdGenerateClick creates and saves one document per grid row with a positive total
 * quantity and decreases the cached stock. It then prints or emails each document, either right
 * after it is created or in a second pass, and records each one in m_dvHistoria for the history
 * dialog.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using InsERT;
using Microsoft.Win32;
using Sirius;

namespace FakturySeryjne
{
	public partial class frmMain : Form
	{
		#region Private variables
		
		/// <summary>
		/// Built in the constructor from the caller's connection string with a timeout and a
		/// language appended. FrmMainLoad opens it, FrmMainFormClosed closes and disposes it, and
		/// it is also handed to the parameter, history and mail dialogs.
		/// </summary>
		private OleDbConnection m_Connection = null;
		/// <summary>
		/// Session started in the constructor; null after a failed start, in which case FrmMainLoad
		/// never gets past its first check.
		/// </summary>
		private Subiekt m_SubiektGT = null;

		/// <summary>
		/// Cached goods that are neither deleted nor blocked. Methods that set RowFilter on it
		/// clear it again before they return, because SetT1Symbols to SetT3Symbols and
		/// GetStoreQuantity expect the full list when they start.
		/// </summary>
		private DataView m_dvTowary = null;
		/// <summary>
		/// Available stock per goods and warehouse, read once. DecreaseStoreQuantity lowers it in
		/// memory during a series, so later rows are checked against what is left; it is not
		/// re-read until the form is loaded again.
		/// </summary>
		private DataView m_dvTowaryStan = null;
		/// <summary>
		/// Customers joined with their address rows of type 1. It feeds SetKontrahent and is the
		/// source of the e-mail address used when documents are sent.
		/// </summary>
		private DataView m_dvKontrahenci = null;
		/// <summary>
		/// Links between goods and goods features; SetT*Symbols filter it once per goods row to
		/// test membership.
		/// </summary>
		private DataView m_dvCechyTw = null;
		/// <summary>
		/// Links between customers and customer features; SetKontrahent filters it per customer.
		/// </summary>
		private DataView m_dvCechyKh = null;
		/// <summary>
		/// In-memory list of documents issued in this session, with the columns from
		/// GetTableStructureHistory. CmdGenerateClick adds rows and sets their print and e-mail
		/// flags, and CmdHistoryClick passes it by ref to the history dialog.
		/// </summary>
		private DataView m_dvHistoria = null;
		
		/// <summary>
		/// Text of a quantity box at the moment it got focus; TxtIloscLeave compares against it so
		/// the grid is only rewritten when the user really changed the value.
		/// </summary>
		private string m_strTemp = string.Empty;
		/// <summary>
		/// Full path of FakturySeryjne.txt in the application directory, set in WczytajDane;
		/// CmdGenerateClick deletes the file after every run if it exists.
		/// </summary>
		private string m_strFile = string.Empty;
		
		/// <summary>
		/// Identifier passed in by the caller; WczytajDane matches it against uz_Identyfikator to
		/// preselect the issuing user.
		/// </summary>
		private string m_strPersonelIdentyfikator = string.Empty;
		
		/// <summary>
		/// Mail settings from m_strServer to m_strNadawca are filled by ReadParameters and passed
		/// unchanged to EmailTools and to the history dialog.
		/// </summary>
		private string m_strServer = string.Empty;
		private string m_strUser = string.Empty;
		private string m_strPassword = string.Empty;
		/// <summary>
		/// Default SMTP port, restored by ReadParameters before every read.
		/// </summary>
		private int m_nPort = 25;
		private string m_strMail = string.Empty;
		private string m_strMailBcc = string.Empty;
		private bool m_bSSL = false;
		private bool m_bEmailNotification = false;
		private string m_strNadawca = string.Empty;
		
		/// <summary>
		/// Set by the constructor when the session or the connection could not be built;
		/// FrmMainLoad then closes the form before touching the connection.
		/// </summary>
		private bool m_bLoadError = false;
		/// <summary>
		/// True while FrmMainLoad runs. Every selection handler returns at once while it is set, so
		/// the SelectedIndex assignments in WczytajDane do not rebuild symbol lists or the customer
		/// grid halfway through loading. The finally block of FrmMainLoad clears it even after an
		/// error.
		/// </summary>
		private bool m_bFirst = true;
		
		/// <summary>
		/// When set, printing is skipped per document and done for all collected document ids in a
		/// second pass after the series.
		/// </summary>
		private bool m_bPrintAfterSerie = false;
		/// <summary>
		/// Same as m_bPrintAfterSerie, but for sending e-mails.
		/// </summary>
		private bool m_bEmailAfterSerie = false;
		
		/// <summary>
		/// Column position in the customer query of CmdGenerateClick whose value overrides the
		/// price; positions 1 to 8 are kh_Pole1 to kh_Pole8, and 0 is kh_Symbol.
		/// </summary>
		private int m_nIdxPoleWlasne = 0;
		/// <summary>
		/// True means goods keep their own price; false makes CmdGenerateClick look up a
		/// per-customer price through m_nIdxPoleWlasne.
		/// </summary>
		private bool m_bCenaKartotekowa = true;
		
		/// <summary>
		/// Documents are computed from net prices, and override prices go into the net fields
		/// instead of the gross ones.
		/// </summary>
		private bool m_bNetto = false;
		
		/// <summary>
		/// Warehouse id from the caller; GetStoreQuantity and DecreaseStoreQuantity filter stock by
		/// it.
		/// </summary>
		private int m_MagId = 0;
		
		/// <summary>
		/// Keeps CmdSendEmailsClick from starting a second run while one is in progress; it is
		/// reset in that method's finally block.
		/// </summary>
		private bool m_bProcessing = false;
		/// <summary>
		/// Id of the user whose identifier matched m_strPersonelIdentyfikator; stays 0 when no
		/// active user matched.
		/// </summary>
		private int m_nPersonelId = 0;

		/// <summary>
		/// Seconds to pause after each issued document (m_nTimeWait) and before each e-mail
		/// (m_nMailWait); 0 means no pause.
		/// </summary>
		private int m_nTimeWait = 0;
		private int m_nMailWait = 0;
		
		/// <summary>
		/// Flags from the second parameter record: _debugMode goes to EmailTools, _restart
		/// relaunches the program on close, and _question shows the document type dialog instead of
		/// a yes/no prompt.
		/// </summary>
		private bool _debugMode = false;
		private bool _restart = false;
		private bool _question = false;

		/// <summary>
		/// Set in FrmMainLoad for two specific tax-number hashes. When it is set, CmdGenerateClick
		/// writes the gross value into dok_KwDoZaplaty after each document is saved.
		/// </summary>
		private bool bSyderen = false;

		#endregion

		#region Constructor

		/// <summary>
		/// Takes each setting from the ADO connection string as the text between its key and the
		/// next ';'. For example "Password=p1;User ID=u1;Initial Catalog=db1;Data Source=s1;" gives
		/// SQL authentication with login u1, database db1 and server s1. A key at the very end with
		/// no ';' after it yields an empty value. Any failure sets m_bLoadError instead of
		/// throwing, so the form can still be created and then closes itself on Load.
		/// </summary>
		public frmMain(ADODB.Connection A_Con, int A_MagId, string A_strPersonelIdentyfikator)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			GT GTObj = null;
			
			string strConnectionString = string.Empty;
			string strCatalog = "Initial Catalog=";
			string strPassword = "Password=";
			string strUser = "User ID=";
			string strDataSource = "Data Source=";
			
			bool bSQLAuthentication = false;
			
			string strDatabase = string.Empty;
			string strSQLPassword = string.Empty;
			string strSQLLogin = string.Empty;
			string strInstance = string.Empty;
			string strExcep = string.Empty;
			
			int nIndex = 0;
			int nLast = 0;
			
			try
			{
				// Ustal tryb autoryzacji SQL Server
				strConnectionString = A_Con.ConnectionString;
				// Only the presence of "Password=" decides the mode: mixed SQL authentication with
				// a login and password, or Windows authentication without one.
				nIndex = strConnectionString.IndexOf(strPassword);
				if (nIndex >= 0)
				{
					bSQLAuthentication = true;
					
					// Za słowem kluczowym hasła znajduje się hasło SQL Server
					// -> odczytaj hasło SQL Server
					nIndex += strPassword.Length;
					// The value ends at the next ';' after the key; without one the password stays
					// empty.
					nLast = strConnectionString.IndexOf(";", nIndex);
					if (nLast >= 0)
					{
						strSQLPassword = strConnectionString.Substring(nIndex, (nLast - nIndex));
						strSQLPassword.Trim();
					}
				}
				else
				{
					bSQLAuthentication = false;
				}
				
				// Jeżeli SQL Server - odczytaj użytkownika
				if (bSQLAuthentication == true)
				{
					// The login is read only in SQL mode, because the Windows mode needs no user
					// name.
					nIndex = strConnectionString.IndexOf(strUser);
					if (nIndex >= 0)
					{
						// Za słowem kluczowym użytkownika znajduje się login SQL Server
						// -> odczytaj login SQL Server
						nIndex += strUser.Length;
						nLast = strConnectionString.IndexOf(";", nIndex);
						if (nLast >= 0)
						{
							strSQLLogin = strConnectionString.Substring(nIndex, (nLast - nIndex));
							strSQLLogin.Trim();
						}
					}
				}
				
				// Odczytaj bazę
				nIndex = strConnectionString.IndexOf(strCatalog);
				// The database name, read the same way, becomes GTObj.Baza.
				if (nIndex >= 0)
				{
					// Za słowem kluczowym bazy znajdują się jej dane
					// -> wyodrębnij bazę
					nIndex += strCatalog.Length;
					nLast = strConnectionString.IndexOf(";", nIndex);
					if (nLast >= 0)
					{
						strDatabase = strConnectionString.Substring(nIndex, (nLast - nIndex));
						strDatabase.Trim();
					}
				}
				
				// Odczytaj instancję
				nIndex = strConnectionString.IndexOf(strDataSource);
				// The Data Source value (server, or server\instance) becomes GTObj.Serwer.
				if (nIndex >= 0)
				{
					// Za słowem kluczowym źródła danych znajduje się instancja
					// -> wyodrębnij instancję
					nIndex += strDataSource.Length;
					nLast = strConnectionString.IndexOf(";", nIndex);
					if (nLast >= 0)
					{
						strInstance = strConnectionString.Substring(nIndex, (nLast - nIndex));
						strInstance.Trim();
					}
				}
				
				//-----------------------------------------------------//
				
				// Utwórz obiekt
				GTObj = new GTClass();
				// strExcep is shown as the message text in the catch block; the thrown exception
				// itself carries no text.
				if (GTObj == null)
				{
					strExcep = "Nie udało się utworzyć obiektu GT.";
					throw new System.Exception();
				}
				
				// Testy na obiekcie GT
				Dodatki Dodatki = new DodatkiClass();
				
				// The password goes through Dodatki.Szyfruj before it is assigned, so the object
				// receives the encrypted form and not the plain text.
				if (bSQLAuthentication == true)
				{
					GTObj.Autentykacja = AutentykacjaEnum.gtaAutentykacjaMieszana;
					GTObj.Uzytkownik = strSQLLogin;
					GTObj.UzytkownikHaslo = Dodatki.Szyfruj(strSQLPassword);
				}
				else
				{
					GTObj.Autentykacja = AutentykacjaEnum.gtaAutentykacjaWindows;
				}
				
				// Server, database and product have to be set before Uruchom starts the session on
				// the next lines; its result is checked for null just below.
				GTObj.Serwer = strInstance;
				GTObj.Baza = strDatabase;
				GTObj.Produkt = ProduktEnum.gtaProduktSubiekt;
				
				// Uruchom
				m_SubiektGT = (Subiekt)GTObj.Uruchom(0, 0);
				
				// Sprawdz czy obiekt zostal utworzony
				if (m_SubiektGT == null)
				{
					strExcep = "Nie udało się utworzyć obiektu GT.";
					throw new System.Exception();
				}
					
				//-----------------------------------------------------//

				if (strConnectionString[(strConnectionString.Length - 1)].Equals(';') == false)
				{
					// Adds a ';' when the string ends without one, so that "…;Data Source=s1" plus
					// the appended keys stays one well-formed list.
					strConnectionString += ";";
				}
				
				// Gives a 100-second connection timeout and Polish as the server language for the
				// OleDb connection that all direct queries use.
				strConnectionString += "Connection Timeout=100;Current Language=Polish;";
				
				// Utworzenie połączenia
				m_Connection = new OleDbConnection(strConnectionString);
				
				// Stored only after everything above succeeded; after a failure they keep their
				// defaults, but the form closes anyway.
				m_MagId = A_MagId;
				m_strPersonelIdentyfikator = A_strPersonelIdentyfikator;
			}
			catch (System.Exception ex)
			{
				m_bLoadError = true;
				// The caption carries the exception text; the body is strExcep, which is empty
				// when the failure came from somewhere other than the two null checks.
				MessageBox.Show(this, strExcep, "Błąd uruchomienia: " + ex.Message);
			}
		}
		
		#endregion
		
		#region Form events

		/// <summary>
		/// Runs the startup in this order: open the connection, read the parameters, read the
		/// company tax number and the latest data dates, check the tax number, then load all data
		/// through WczytajDane. Any exception shows a message and closes the form.
		/// </summary>
		private void FrmMainLoad(object sender, EventArgs e)
		{
			// The constructor failed, and m_Connection may be null, so nothing else here may run.
			if (m_bLoadError)
			{
				Close();
				return;
			}
			
			System.Version Version = Assembly.GetExecutingAssembly().GetName().Version;
			// Appends major.minor of the executing assembly to the title, for example " - 2.5" for
			// version 2.5.x.x.
			Text += String.Format(" - {0}.{1}", Version.Major, Version.Minor);
			
			// Obiekty do połączenia
			OleDbCommand cmd = null;
			OleDbDataReader dr = null;
			
			System.Windows.Forms.Cursor Cursor = this.Cursor;
			
			// Starts at today and is raised below to the latest document or finance date, so the
			// check also looks at the dates stored in the data and not only at the clock.
			DateTime dtDateToCheck = DateTime.Today;
			// Cutoff after which the tax-number check below begins to refuse unlisted companies.
			DateTime dtLast = new DateTime(2021, 2, 1);
			// MD5 hashes of digit-only tax numbers that may always use the form; the computed hash
			// of this company is compared with them below.
			string[] ArrayNIP = { "e11170b8cbd2d74102651cb967fa28e5", "fbf09321614061e7185c8287f1942f7d", "cdf679a4d9b533b537fb0702676a824c", "a39f2ea6693414dc2640abebc92afc9c", 
				"00ec6c2213f1775b3f3cadb9ca68223b", "7bd712b8b542775718d5e2a32afcac91", "649b382e51a988cf7e827da88c7faa30", "d465bf1cd7ed55c0ffb4059ca27383ad", 
				"72a1672e7bddb00ae779a61aa9b6a0c0", "21264976adfd2f6b4bc1c03b130e839e", "4256871ebe80e937f71a09704936f142", "3f2d4a64b1d66795cd9970909d6c7f52", 
				"decf23ef61abc5c9b797dd38328af17e", "8ee1e573077a04f63358b7f8fd94bf13", "d3ed2eb23e439fe86d907d58d57c7e49", "8ec62c0796361c91431fe974cf0b6527",
				"c68781370e8edb415dc767c67d60bde9", "c7be7639a15573a8845fdf1af52c4f47", "666805858da342c16c584694e7d477f7", "c5647d0f7a6bf93be9e333a02eada682",
				"6f12fd386e8d48a0d935a4850948a8d4", "d4014ba954c5e2ad945691e3abcf8b1e", "73a52775016cf9e3078ff136279e49ee", "270b7c1f930824952fc2d573b2c50786" };
			
			string strNIP = string.Empty;
			string strPodmiotNIP = string.Empty;
			
			//------------------------------------------------------------------//
			
			string strSQL = string.Empty;
			
			object objVal = null;
			
			try
			{
				// Set again here so that the combo selections made in WczytajDane do not trigger
				// the filter handlers.
				m_bFirst = true;
				
				this.Cursor = Cursors.WaitCursor;
				lWait.Visible = true;
				this.Refresh();
				
				m_Connection.Open();
				
				// Has to follow Open, because ReadParameters queries the open connection.
				ReadParameters();
				
				using (cmd = new OleDbCommand())
				{
					cmd.Connection = m_Connection;
					
					// Wyniesienie wartosci numeru NIP do tytulu zestawienia (ewentualnie test do zabezpieczenia)
					strSQL = "SELECT adr_NIP, adr_NazwaPelna FROM adr__Ewid";
					strSQL += " WHERE (adr_TypAdresu = 8)";
					strSQL += " AND (adr_IdObiektu = 1)";
					cmd.CommandText = strSQL;
					dr = cmd.ExecuteReader();
					
					if (dr.Read())
					{
						objVal = dr.GetValue(0);
						if ((Convert.IsDBNull(objVal) == false) && (objVal.ToString().Length > 0))
						{
							strNIP = objVal.ToString();
						}
						
						string strPodmiot = string.Empty;
						string strPodmiot2 = string.Empty;
						
						objVal = dr.GetValue(1);
						if ((Convert.IsDBNull(objVal) == false) && (objVal.ToString().Length > 0))
						{
							strPodmiot = objVal.ToString();
						}
						
						// Turns line breaks in the full name into spaces so the title stays on one
						// line; "A\r\nB" becomes "A  B".
						for (int n = 0; n < strPodmiot.Length; n++)
						{
							if ((strPodmiot[n] == '\n') || (strPodmiot[n] == '\r'))
							{
								strPodmiot2 += " ";
							}
							else
							{
								strPodmiot2 += strPodmiot[n];
							}
						}
						
						if (strPodmiot2.Length > 0)
						{
							Text += " - " + strPodmiot2;
						}
					}
					
					dr.Close();
					
					DateTime dt1 = DateTime.Today;
					DateTime dt2 = DateTime.Today;

					// Latest document issue date; an empty table leaves dt1 at today.
					strSQL = "SELECT MAX(dok_DataWyst) FROM dok__Dokument";
					cmd.CommandText = strSQL;
					objVal = cmd.ExecuteScalar();
					if ((Convert.IsDBNull(objVal) == false) && (objVal.ToString().Length > 0))
					{
						dt1 = (DateTime)objVal;
					}
					
					// Latest finance entry date, handled the same way as dt1.
					strSQL = "SELECT MAX(nzf_Data) FROM nz__Finanse";
					cmd.CommandText = strSQL;
					objVal = cmd.ExecuteScalar();
					if ((Convert.IsDBNull(objVal) == false) && (objVal.ToString().Length > 0))
					{
						dt2 = (DateTime)objVal;
					}
					
					// dtDateToCheck ends up as the latest of today, dt1 and dt2.
					if (DateTime.Compare(dt1, dtDateToCheck) > 0)
					{
						dtDateToCheck = dt1;
					}
					
					if (DateTime.Compare(dt2, dtDateToCheck) > 0)
					{
						dtDateToCheck = dt2;
					}
				}
				
				// Keeps only the digits, so "123-45-67" becomes "1234567" before hashing and
				// separators do not change the result.
				for (int n = 0; n < strNIP.Length; n++)
				{
					if (Char.IsDigit(strNIP, n))
					{
						strPodmiotNIP += strNIP[n];
					}
				}
				
				if (strPodmiotNIP.Length > 0)
				{
					// An empty tax number is not hashed, so it cannot match any entry in the list.
					strPodmiotNIP = DataInterface.MD5(strPodmiotNIP);
				}
				
				// For a hash not in the list, the form still runs until today or the latest data
				// date passes the cutoff; after that it warns and closes.
				if (Array.FindIndex(ArrayNIP, delegate(string A_strNIP) { return (A_strNIP == strPodmiotNIP); }) == -1)
				{
					if ((DateTime.Today.CompareTo(dtLast) > 0) || (dtDateToCheck.CompareTo(dtLast) > 0))
					{
						MessageBox.Show(this, "Zestawienie nie jest przeznaczone do pracy z podmiotem o numerze NIP " + strNIP + ".", "Niepoprawny numer NIP", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						Close();
						return;
					}
				}

				// These two listed hashes also switch on the amount-due update in
				// CmdGenerateClick.
				if (strPodmiotNIP == "8ec62c0796361c91431fe974cf0b6527" || strPodmiotNIP == "fbf09321614061e7185c8287f1942f7d")
				{
					bSyderen = true;
				}

				// Reached only after the tax-number check has passed.
				WczytajDane();
			}
			catch (System.Exception ex)
			{
				// Any failure during startup, such as a connection or query error, closes the form
				// after the message.
				MessageBox.Show(this, "Wystąpił błąd.\n" + ex.Message, "Błąd uruchomienia", MessageBoxButtons.OK, MessageBoxIcon.Error);
				Close();
			}
			finally
			{
				// Restores the cursor and hides the waiting label even after an error, then lets
				// the handlers react to user input.
				this.Cursor = Cursor;
				lWait.Visible = false;
				this.Refresh();
				
				m_bFirst = false;
			}
		}
		
		/// <summary>
		/// Wczytanie danych zestawienia po sprawdzeniu podmiotu (część FrmMainLoad za kontrolą NIP).
		/// </summary>
		private void WczytajDane()
		{
			OleDbCommand cmd = null;
			OleDbDataReader dr = null;
			string strSQL = string.Empty;

			using (cmd = new OleDbCommand())
			{
				cmd.Connection = m_Connection;

				// Active users, sorted by name. Each combo item carries the display name and
				// uz_Id, and the user whose identifier matches the caller's becomes m_nPersonelId.
				strSQL = "SELECT uz_Id, uz_Identyfikator, uz_Imie, uz_Nazwisko FROM pd_Uzytkownik";
				strSQL += " WHERE (uz_Status = 1)";
				strSQL += " ORDER BY uz_Imie, uz_Nazwisko";
				cmd.CommandText = strSQL;
				dr = cmd.ExecuteReader();
				
				cmbWystawil.Items.Clear();
				while (dr.Read())
				{
					// Rows with a null id or identifier are not listed.
					if (!dr.IsDBNull(0) && !dr.IsDBNull(1))
					{
						string strImieNazwisko = dr.GetString(2).Trim() + " " + dr.GetString(3).Trim();
						
						cmbWystawil.Items.Add(new ComboItem(strImieNazwisko, dr.GetInt32(0)));
						
						if (dr.GetString(1).Trim() == m_strPersonelIdentyfikator)
						{
							m_nPersonelId = dr.GetInt32(0);
						}
					}
				}
				
				dr.Close();
				
				// Selects the issuing user in the combo; when no user matched, nothing is
				// selected.
				for (int n = 0; n < cmbWystawil.Items.Count; n++)
				{
					if (((ComboItem)cmbWystawil.Items[n]).Value.ToString() == m_nPersonelId.ToString())
					{
						cmbWystawil.SelectedIndex = n;
						break;
					}
				}
			}
			
			// Goods cache. tw_IdGrupa serves the group filter and tw_Rodzaj lets GetStoreQuantity
			// tell services from stocked goods.
			strSQL = "SELECT tw_Id, tw_Symbol, tw_Nazwa, tw_IdGrupa, tw_Rodzaj FROM tw__Towar";
			strSQL += " WHERE (tw_Usuniety = 0)";
			strSQL += " AND (tw_Zablokowany = 0)";
			m_dvTowary = DataInterface.GetDataView(m_Connection, strSQL);
			
			strSQL = "SELECT cht_IdTowar, cht_IdCecha FROM tw_CechaTw";
			m_dvCechyTw = DataInterface.GetDataView(m_Connection, strSQL);
			
			// Available quantity is stock minus reserved stock, computed by the server; 10 in
			// stock with 3 reserved gives 7.
			strSQL = "SELECT st_TowId, st_MagId, (st_Stan-st_StanRez) AS w_Stan FROM tw_Stan";
			m_dvTowaryStan = DataInterface.GetDataView(m_Connection, strSQL);
			
			// Customers with their type-1 address row; the address columns build the "Adres"
			// column in SetKontrahent.
			strSQL = "SELECT kh_Id, kh_Symbol, adr_Nazwa, adr_Adres, adr_Kod, adr_Miejscowosc, kh_IdGrupa, kh_EMail, kh_Osoba FROM kh__Kontrahent"
					+ " INNER JOIN adr__Ewid ON kh__Kontrahent.kh_Id=adr__Ewid.adr_IdObiektu";
			strSQL += " WHERE (kh_Zablokowany = 0)";
			strSQL += " AND (adr_TypAdresu = 1)";
			m_dvKontrahenci = DataInterface.GetDataView(m_Connection, strSQL);
			
			strSQL = "SELECT ck_IdKhnt, ck_IdCecha FROM kh_CechaKh";
			m_dvCechyKh = DataInterface.GetDataView(m_Connection, strSQL);
			
			using (cmd = new OleDbCommand())
			{
				cmd.Connection = m_Connection;
				
				strSQL = "SELECT ctw_Id, ctw_Nazwa FROM sl_CechaTw";
				strSQL += " ORDER BY ctw_Nazwa";
				cmd.CommandText = strSQL;
				dr = cmd.ExecuteReader();
				
				cmbCechaT1.Items.Clear();
				cmbCechaT2.Items.Clear();
				cmbCechaT3.Items.Clear();
				
				// Item 0 is an empty entry with value 0 that means "no feature". The handlers
				// recognize it by Text.Length == 0 rather than by its value.
				cmbCechaT1.Items.Add(new ComboItem(string.Empty, 0));
				cmbCechaT2.Items.Add(new ComboItem(string.Empty, 0));
				cmbCechaT3.Items.Add(new ComboItem(string.Empty, 0));
				
				while (dr.Read())
				{
					if (!dr.IsDBNull(0) && !dr.IsDBNull(1))
					{
						cmbCechaT1.Items.Add(new ComboItem(dr.GetString(1).Trim(), dr.GetInt32(0)));
						cmbCechaT2.Items.Add(new ComboItem(dr.GetString(1).Trim(), dr.GetInt32(0)));
						cmbCechaT3.Items.Add(new ComboItem(dr.GetString(1).Trim(), dr.GetInt32(0)));
					}
				}
				
				dr.Close();
				
				if (cmbCechaT1.Items.Count > 0)
				{
					cmbCechaT1.SelectedIndex = 0;
				}
				
				if (cmbCechaT2.Items.Count > 0)
				{
					cmbCechaT2.SelectedIndex = 0;
				}
				
				if (cmbCechaT3.Items.Count > 0)
				{
					cmbCechaT3.SelectedIndex = 0;
				}
				
				// The AND/OR choice is read back by its text, trimmed and compared with "i". The
				// leading spaces only affect how the item looks.
				cmbORANDT1.Items.Add(new ComboItem("  i", 0));
				cmbORANDT1.Items.Add(new ComboItem(" lub", 1));
				
				cmbORANDT2.Items.Add(new ComboItem("  i", 0));
				cmbORANDT2.Items.Add(new ComboItem(" lub", 1));
				
				cmbORANDT3.Items.Add(new ComboItem("  i", 0));
				cmbORANDT3.Items.Add(new ComboItem(" lub", 1));
				
				if (cmbORANDT1.Items.Count > 0)
				{
					cmbORANDT1.SelectedIndex = 0;
				}
				
				if (cmbORANDT2.Items.Count > 0)
				{
					cmbORANDT2.SelectedIndex = 0;
				}
				
				if (cmbORANDT3.Items.Count > 0)
				{
					cmbORANDT3.SelectedIndex = 0;
				}
				
				// Goods groups, set up like the features: an empty first item followed by the
				// names sorted alphabetically.
				strSQL = "SELECT grt_Id, grt_Nazwa FROM sl_GrupaTw";
				strSQL += " ORDER BY grt_Nazwa";
				cmd.CommandText = strSQL;
				dr = cmd.ExecuteReader();
				
				cmbGrupaT1.Items.Clear();
				cmbGrupaT2.Items.Clear();
				cmbGrupaT3.Items.Clear();
				
				cmbGrupaT1.Items.Add(new ComboItem(string.Empty, 0));
				cmbGrupaT2.Items.Add(new ComboItem(string.Empty, 0));
				cmbGrupaT3.Items.Add(new ComboItem(string.Empty, 0));
				
				while (dr.Read())
				{
					if (!dr.IsDBNull(0) && !dr.IsDBNull(1))
					{
						cmbGrupaT1.Items.Add(new ComboItem(dr.GetString(1).Trim(), dr.GetInt32(0)));
						cmbGrupaT2.Items.Add(new ComboItem(dr.GetString(1).Trim(), dr.GetInt32(0)));
						cmbGrupaT3.Items.Add(new ComboItem(dr.GetString(1).Trim(), dr.GetInt32(0)));
					}
				}
				
				dr.Close();
				
				if (cmbGrupaT1.Items.Count > 0)
				{
					cmbGrupaT1.SelectedIndex = 0;
				}
				
				if (cmbGrupaT2.Items.Count > 0)
				{
					cmbGrupaT2.SelectedIndex = 0;
				}
				
				if (cmbGrupaT3.Items.Count > 0)
				{
					cmbGrupaT3.SelectedIndex = 0;
				}
				
				strSQL = "SELECT ckh_Id, ckh_Nazwa FROM sl_CechaKh";
				strSQL += " ORDER BY ckh_Nazwa";
				cmd.CommandText = strSQL;
				dr = cmd.ExecuteReader();
				
				cmbCechaKh.Items.Clear();
				
				// Besides the empty item, "[dowolna]" has value -1. For the feature filter this
				// adds no feature condition, so any customer with at least one feature row
				// matches. For the group filter it matches any group in the combined modes and
				// removes the group filter in group-only mode.
				cmbCechaKh.Items.Add(new ComboItem(string.Empty, 0));
				cmbCechaKh.Items.Add(new ComboItem("[dowolna]", -1));
				while (dr.Read())
				{
					if (!dr.IsDBNull(0) && !dr.IsDBNull(1))
					{
						cmbCechaKh.Items.Add(new ComboItem(dr.GetString(1).Trim(), dr.GetInt32(0)));
					}
				}
				
				dr.Close();
				
				if (cmbCechaKh.Items.Count > 0)
				{
					cmbCechaKh.SelectedIndex = 0;
				}
				
				cmbORANDKh.Items.Add(new ComboItem("  i", 0));
				cmbORANDKh.Items.Add(new ComboItem(" lub", 1));
				
				if (cmbORANDKh.Items.Count > 0)
				{
					cmbORANDKh.SelectedIndex = 0;
				}
				
				strSQL = "SELECT grk_Id, grk_Nazwa FROM sl_GrupaKh";
				strSQL += " ORDER BY grk_Nazwa";
				cmd.CommandText = strSQL;
				dr = cmd.ExecuteReader();
				
				cmbGrupaKh.Items.Clear();
				
				cmbGrupaKh.Items.Add(new ComboItem(string.Empty, 0));
				cmbGrupaKh.Items.Add(new ComboItem("[dowolna]", -1));
				while (dr.Read())
				{
					if (!dr.IsDBNull(0) && !dr.IsDBNull(1))
					{
						cmbGrupaKh.Items.Add(new ComboItem(dr.GetString(1).Trim(), dr.GetInt32(0)));
					}
				}
				
				dr.Close();
				
				if (cmbGrupaKh.Items.Count > 0)
				{
					cmbGrupaKh.SelectedIndex = 0;
				}
			}
			
			// Runs while m_bFirst is still true, so SetKontrahent returns and the grid stays empty
			// until the user changes a filter.
			cmbTypKh.SelectedIndex = 0;
			
			//-------------------------------------------//
			
			m_strFile = AppDomain.CurrentDomain.BaseDirectory;
			if (m_strFile.Substring(m_strFile.Length - 1) != @"\")
			{
				m_strFile += @"\";
			}
			
			m_strFile += "FakturySeryjne.txt";
			
			//-------------------------------------------//
			
			m_dvHistoria = GetTableStructureHistory();
			
			// The grid is bound to an empty table before FormatujSiatke runs, because the
			// formatting maps column styles through gv.dataView.Table.
			myResultGrid.DataSource = GetTableStructure();
			FormatujSiatke(myResultGrid);
			
			// Sorts ascending by column 1, which is kh_Symbol in the grid table. SetKontrahent
			// repeats this after each rebind.
			myResultGrid.SortAscent = true;
			myResultGrid.SortedColumn = 1;
			myResultGrid.MakeSort();
			
			this.ActiveControl = myResultGrid;
			myResultGrid.Focus();
		}
		
		/// <summary>
		/// Closes the database connection. When _restart is set it starts a new copy of the
		/// executable first and then ends the Subiekt session; otherwise the session reference is
		/// only dropped.
		/// </summary>
		void FrmMainFormClosed(object sender, FormClosedEventArgs e)
		{
			if (m_Connection != null)
			{
				if (m_Connection.State == ConnectionState.Open)
				{
					m_Connection.Close();
				}
				
				m_Connection.Dispose();
			}

			// Sprawdz czy obiekt istnieje
			if (m_SubiektGT != null)
			{
				if (_restart)
				{
					// if changed in parameters
					Process.Start(Application.ExecutablePath);

					m_SubiektGT.Zakoncz();
				}
			}

			// Zwolnij obiekty instalek <- FINAL RELEASE
			m_SubiektGT = null;
		}

		/// <summary>
		/// Return opens the quantity dialog for the current grid row.
		/// </summary>
		void MyResultGridKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				ChangeIlosci();
			}
		}

		/// <summary>
		/// Only a left double-click on a data cell opens the quantity dialog; clicks on headers or
		/// empty space are ignored.
		/// </summary>
		void MyResultGridMouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			
			if (myResultGrid.HitTest(e.X, e.Y).Type == DataGrid.HitTestType.Cell)
			{
				ChangeIlosci();
			}
		}
		
		/// <summary>
		/// A right-click first makes the clicked row current, so the context menu entry
		/// (CmnChangeClick to ChangeIlosci) edits that row and not the one selected before.
		/// </summary>
		void MyResultGridMouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
			{
				return;
			}
			
			if (myResultGrid.HitTest(e.X, e.Y).Type == DataGrid.HitTestType.Cell)
			{
				myResultGrid.CurrentRowIndex = myResultGrid.HitTest(e.X, e.Y).Row;
				myContextMenu.Show(myResultGrid, e.X, e.Y);
			}
		}
		
		#endregion

		#region Events

		void MnZakonczClick(object sender, EventArgs e)
		{
			Close();
		}
		
		/// <summary>
		/// Fills slot T1 for the chosen goods. It shows the goods name, proposes a default quantity
		/// and writes that quantity into every grid row. The default comes from GetStoreQuantity,
		/// and any result below 0 or above 1 becomes 1: stock 7 gives 1, stock 0.5 gives 0.5, a
		/// service (-1) gives 1, and stock 0 gives 0. Per-row quantities already edited for T1 are
		/// overwritten.
		/// </summary>
		void CmbSymbolT1SelectedIndexChanged(object sender, EventArgs e)
		{
			double dValue = 0.0;
			
			if (m_bFirst)
			{
				return;
			}
			
			// The empty item was chosen: clear the name and quantity, lock the quantity box, and
			// set the T1 column to empty in every row below.
			if (cmbSymbolT1.Text.Length == 0)
			{
				txtNazwaT1.Text = string.Empty;
				
				txtIloscT1.Text = string.Empty;
				
				txtIloscT1.ReadOnly = true;
				txtIloscT1.TabStop = false;
			}
			else
			{
				txtNazwaT1.Text = string.Empty;
				
				// Looks up the name through a temporary id filter and clears the filter right
				// after, because other methods iterate m_dvTowary unfiltered.
				m_dvTowary.RowFilter = "tw_Id = " + ((ComboItem)cmbSymbolT1.Items[cmbSymbolT1.SelectedIndex]).Value.ToString();
				if (m_dvTowary.Count > 0)
				{
					txtNazwaT1.Text = m_dvTowary[0]["tw_Nazwa"].ToString();
				}
				
				m_dvTowary.RowFilter = string.Empty;
				
				// The ComboItem value of a symbol entry is the tw_Id of the goods.
				dValue = GetStoreQuantity(int.Parse(((ComboItem)cmbSymbolT1.Items[cmbSymbolT1.SelectedIndex]).Value.ToString()));
				if ((dValue < 0.0) || (dValue > 1.0))
				{
					dValue = 1.0;
				}
				
				txtIloscT1.Text = string.Format("{0:#,##0.000}", dValue);
				
				txtIloscT1.ReadOnly = false;
				txtIloscT1.TabStop = true;
			}
			
			// Every grid row gets the same value, or DBNull when no goods is chosen; DBNull cells
			// are not counted by CalculateCorrectedPositions.
			for (int n = 0; n < myResultGrid.dataView.Count; n++)
			{
				if (cmbSymbolT1.Text.Length == 0)
				{
					myResultGrid.dataView[n]["w_T1"] = DBNull.Value;
				}
				else
				{
					myResultGrid.dataView[n]["w_T1"] = dValue;
				}
			}
		}
		
		/// <summary>
		/// Same as CmbSymbolT1SelectedIndexChanged, for slot T2 and column w_T2.
		/// </summary>
		void CmbSymbolT2SelectedIndexChanged(object sender, EventArgs e)
		{
			double dValue = 0.0;
			
			if (m_bFirst)
			{
				return;
			}
			
			if (cmbSymbolT2.Text.Length == 0)
			{
				txtNazwaT2.Text = string.Empty;
				
				txtIloscT2.Text = string.Empty;
				
				txtIloscT2.ReadOnly = true;
				txtIloscT2.TabStop = false;
			}
			else
			{
				txtNazwaT2.Text = string.Empty;
				
				m_dvTowary.RowFilter = "tw_Id = " + ((ComboItem)cmbSymbolT2.Items[cmbSymbolT2.SelectedIndex]).Value.ToString();
				if (m_dvTowary.Count > 0)
				{
					txtNazwaT2.Text = m_dvTowary[0]["tw_Nazwa"].ToString();
				}
				
				m_dvTowary.RowFilter = string.Empty;
				
				dValue = GetStoreQuantity(int.Parse(((ComboItem)cmbSymbolT2.Items[cmbSymbolT2.SelectedIndex]).Value.ToString()));
				if ((dValue < 0.0) || (dValue > 1.0))
				{
					dValue = 1.0;
				}
				
				txtIloscT2.Text = string.Format("{0:#,##0.000}", dValue);
				
				txtIloscT2.ReadOnly = false;
				txtIloscT2.TabStop = true;
			}
			
			for (int n = 0; n < myResultGrid.dataView.Count; n++)
			{
				if (cmbSymbolT2.Text.Length == 0)
				{
					myResultGrid.dataView[n]["w_T2"] = DBNull.Value;
				}
				else
				{
					myResultGrid.dataView[n]["w_T2"] = dValue;
				}
			}
		}
		
		/// <summary>
		/// Same as CmbSymbolT1SelectedIndexChanged, for slot T3 and column w_T3.
		/// </summary>
		void CmbSymbolT3SelectedIndexChanged(object sender, EventArgs e)
		{
			double dValue = 0.0;
			
			if (m_bFirst)
			{
				return;
			}
			
			if (cmbSymbolT3.Text.Length == 0)
			{
				txtNazwaT3.Text = string.Empty;
				
				txtIloscT3.Text = string.Empty;
				
				txtIloscT3.ReadOnly = true;
				txtIloscT3.TabStop = false;
			}
			else
			{
				txtNazwaT3.Text = string.Empty;
				
				m_dvTowary.RowFilter = "tw_Id = " + ((ComboItem)cmbSymbolT3.Items[cmbSymbolT3.SelectedIndex]).Value.ToString();
				if (m_dvTowary.Count > 0)
				{
					txtNazwaT3.Text = m_dvTowary[0]["tw_Nazwa"].ToString();
				}
				
				m_dvTowary.RowFilter = string.Empty;
				
				dValue = GetStoreQuantity(int.Parse(((ComboItem)cmbSymbolT3.Items[cmbSymbolT3.SelectedIndex]).Value.ToString()));
				if ((dValue < 0.0) || (dValue > 1.0))
				{
					dValue = 1.0;
				}
				
				txtIloscT3.Text = string.Format("{0:#,##0.000}", dValue);
				
				txtIloscT3.ReadOnly = false;
				txtIloscT3.TabStop = true;
			}
			
			for (int n = 0; n < myResultGrid.dataView.Count; n++)
			{
				if (cmbSymbolT3.Text.Length == 0)
				{
					myResultGrid.dataView[n]["w_T3"] = DBNull.Value;
				}
				else
				{
					myResultGrid.dataView[n]["w_T3"] = dValue;
				}
			}
		}
		
		/// <summary>
		/// The AND/OR choice only matters when both a feature and a group are chosen, so in other
		/// cases the symbol list is not rebuilt.
		/// </summary>
		void CmbORANDT1SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bFirst)
			{
				return;
			}
			
			if ((cmbCechaT1.Text.Length > 0) && (cmbGrupaT1.Text.Length > 0))
			{
				SetT1Symbols(sender, e);
			}
		}
		
		void CmbORANDT2SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bFirst)
			{
				return;
			}
			
			if ((cmbCechaT2.Text.Length > 0) && (cmbGrupaT2.Text.Length > 0))
			{
				SetT2Symbols(sender, e);
			}
		}
		
		void CmbORANDT3SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bFirst)
			{
				return;
			}
			
			if ((cmbCechaT3.Text.Length > 0) && (cmbGrupaT3.Text.Length > 0))
			{
				SetT3Symbols(sender, e);
			}
		}
		
		/// <summary>
		/// Same rule for customers: SetKontrahent is rerun only when both a customer feature and a
		/// customer group are chosen.
		/// </summary>
		void CmbORANDKhSelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_bFirst)
			{
				return;
			}
			
			if ((cmbCechaKh.Text.Length > 0) && (cmbGrupaKh.Text.Length > 0))
			{
				SetKontrahent(sender, e);
			}
		}
		
		void CmnChangeClick(object sender, EventArgs e)
		{
			ChangeIlosci();
		}
		
		/// <summary>
		/// Issues the series. For each grid row with a positive total quantity it creates a
		/// document, adds the goods that still fit the remaining cached stock, applies price
		/// overrides and credit terms, saves it and logs it in m_dvHistoria. Printing and e-mail
		/// happen right after each document, or in a second pass over arrList when the after-series
		/// parameters are set. A summary shows how many documents were issued, printed and
		/// e-mailed.
		/// </summary>
		void CmdGenerateClick(object sender, EventArgs e)
		{
			SuDokument SubiektDoc = null;
			SuPozycja SubiektPos = null;
			
			Kontrahent Kontr = null;
			Uzytkownik User = null;
			
			DataView view = null;
			ArrayList arrList = new ArrayList();
			
			// One EmailTools with the current mail settings serves the whole run.
			EmailTools tools = new EmailTools(m_strServer, m_nPort, m_strUser, m_strPassword, m_strMail, m_bSSL, m_bEmailNotification, m_strMailBcc, m_strNadawca, _debugMode);
			
			System.Windows.Forms.Cursor Cursor = this.Cursor;
			
			object[] objRow = null;
			object objVal = null;

			string strMsg = string.Empty;
			string strSQL = string.Empty;
			string strUser = string.Empty;
			
			double dVal1 = 0.0;
			double dVal2 = 0.0;
			
			// Number of rows with any quantity filled; when it is 0 nothing is asked or created.
			int nAll = CalculateCorrectedPositions();
			
			int nParam = 0;
			
			int nAmount = 0;
			int nPrinted = 0;
			int nSent = 0;
			
			bool bPrinted = false;
			bool bTemplateChanged = false;
			
			bool bPAi = false;
			
			//------------------------------------------------//
			// Wyświetl komunikat informację o przygotowanych dokumentach
			//-- or
			// Wyświetl komunikat o braku dokumentów do wystawienia
			
			if (nAll == 0)
			{
				MessageBox.Show(this, "Nie przygotowano poprawnie żadnej pozycji.", "Wystawienie dokumentów", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			
			// With _question set, the type dialog decides between documents of type PAi and FS;
			// cancelling it aborts the run.
			if (_question)
			{
				using (frmWyborTypuDokumentu frmDocType = new frmWyborTypuDokumentu(nAll))
				{
					if (frmDocType.ShowDialog(this) != DialogResult.Yes)
						return;

					bPAi = frmDocType.IsPAi;
				}
			}
			else
			{
				// Polish plural of "pozycja": 1 gives "pozycję", 2 to 4 give "pozycje", anything
				// else (0, 5, 12, 22) gives "pozycji". No is the default button.
				string strForm = "pozycji";
				if (nAll == 1)
				{
					strForm = "pozycję";
				}
				else
				{
					if ((nAll > 1) && (nAll < 5))
					{
						strForm = "pozycje";
					}
				}
				
				if (MessageBox.Show(this, string.Format("Przygotowano {0} {1}. Czy wystawić serię dokumentów?", nAll, strForm), "Wystawienie dokumentów", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
				{
					return;
				}
			}

			//------------------------------------------------//
			
			strSQL = "SELECT kh_Symbol, kh_Pole1, kh_Pole2, kh_Pole3, kh_Pole4, kh_Pole5, kh_Pole6, kh_Pole7, kh_Pole8, kh_PodVATZarejestrowanyWUE FROM kh__Kontrahent";
			view = DataInterface.GetDataView(m_Connection, strSQL);
			
			Application.DoEvents();
			
			strSQL = "SELECT pa_Id, pa_Nazwa, pa_KodPanstwaUE, pa_CzlonekUE, pa_KodPanstwaISO FROM sl_Panstwo";
			DataInterface.GetDataView(m_Connection, strSQL);
			
			Application.DoEvents();
			
			try
			{
				this.Cursor = Cursors.WaitCursor;
				lWait.Visible = true;
				this.Refresh();

				//------------------------------------------------//

				// Wyodrębnij dane o operatorze
				if (myResultGrid.dataView.Count > 0)
				{
					User = (Uzytkownik)m_SubiektGT.Uzytkownicy.Wczytaj(m_nPersonelId);
					if (User != null)
					{
						strUser = User.Imie + " " + User.Nazwisko;
					}

					if (cmbWystawil.Items.Count > 0)
					{
						strUser = cmbWystawil.Text;
					}
				}
				
				//------------------------------------------------//
				
				for (int n = 0, iLen = myResultGrid.dataView.Count; n < iLen; n++)
				{
					// Flags and the quantity total are reset for each row, because the variables
					// are shared across loop passes.
					bTemplateChanged = false;
					dVal1 = 0.0;
					
					bPrinted = false;
					
					// Adds up the filled quantity cells of the row; for example T1 = 0 with T2 and
					// T3 empty gives 0, and the row is skipped.
					if (myResultGrid.dataView[n]["w_T1"].ToString().Length > 0)
					{
						dVal1 += double.Parse(myResultGrid.dataView[n]["w_T1"].ToString());
					}
					
					if (myResultGrid.dataView[n]["w_T2"].ToString().Length > 0)
					{
						dVal1 += double.Parse(myResultGrid.dataView[n]["w_T2"].ToString());
					}
					
					if (myResultGrid.dataView[n]["w_T3"].ToString().Length > 0)
					{
						dVal1 += double.Parse(myResultGrid.dataView[n]["w_T3"].ToString());
					}
					
					if (dVal1 > 0.0)
					{
						// Lets the window repaint between documents during a long series.
						Application.DoEvents();
						
						//---------------[ DODAWANIE FAKTURY ]---------------//
						
						// Dodaj fakture i wierszami jej wystawnienia
						SubiektDoc = (SuDokument)m_SubiektGT.Dokumenty.Dodaj(bPAi ? SubiektDokumentEnum.gtaSubiektDokumentPAi : SubiektDokumentEnum.gtaSubiektDokumentFS);
						// Automatic recalculation is off while positions are added; Przelicz after
						// the last position computes the totals once.
						SubiektDoc.AutoPrzeliczanie = false;
						
						// Wypełnij fakturę
						Kontr = (Kontrahent)m_SubiektGT.Kontrahenci.Wczytaj(myResultGrid.dataView[n]["kh_Symbol"].ToString());
						// The customer is loaded by symbol; when none is found, no customer is
						// assigned to the document and the credit block below is skipped.
						if (Kontr != null)
						{
							SubiektDoc.KontrahentId = Kontr.Identyfikator;
						}
						
						SubiektDoc.Wystawil = strUser.Trim();
						// The issuer name and the net or gross basis are set before positions are
						// added.
						SubiektDoc.LiczonyOdCenNetto = m_bNetto;
						
						//------------------------------------------------//
						
						// Nadpisanie przez pole dodatkowe
						
						decimal decOverride = -1;
						
						if (!m_bCenaKartotekowa)
						{
							// Single quotes in the symbol are doubled so the filter literal stays
							// valid.
							view.RowFilter = "kh_Symbol = '" + myResultGrid.dataView[n]["kh_Symbol"].ToString().Replace("'", "''") + "'";
							if (view.Count > 0)
							{
								objVal = view[0][m_nIdxPoleWlasne];
								if ((objVal != null) && (Convert.IsDBNull(objVal) == false) && (objVal.ToString().Length > 0))
								{
									decimal.TryParse(objVal.ToString(), out decOverride);
								}
							}
						}
						
						//------------------------------------------------//
						
						// Towar T1
						if (myResultGrid.dataView[n]["w_T1"].ToString().Length > 0 && cmbSymbolT1.Text.Length > 0)
						{
							// Compares against the remaining cached stock. A position is added
							// when the goods is a service or unknown (-1) or the quantity fits.
							// For example, with stock 5 and three rows asking for 2 each, rows 1
							// and 2 get the position, stock drops to 1, and row 3 is issued
							// without it.
							dVal1 = GetStoreQuantity(int.Parse(((ComboItem)cmbSymbolT1.Items[cmbSymbolT1.SelectedIndex]).Value.ToString()));
							dVal2 = double.Parse(myResultGrid.dataView[n]["w_T1"].ToString());
							
							if (dVal1 < 0.0 || dVal2 <= dVal1)
							{
								// The position is added by the symbol text shown in the combo.
								SubiektPos = (SuPozycja)SubiektDoc.Pozycje.Dodaj(cmbSymbolT1.Text);
								
								if (!m_bCenaKartotekowa && decOverride >= 0)
								{
									if (m_bNetto)
									{
										// The override price is written both before and after
										// discount, and the discount is set to 0 below, so the
										// final price equals the override.
										SubiektPos.CenaNettoPrzedRabatem = decOverride; // cena netto przed rabatem
										SubiektPos.CenaNettoPoRabacie = decOverride; // cena netto po rabacie
									}
									else
									{
										SubiektPos.CenaBruttoPrzedRabatem = decOverride; // cena brutto przed rabatem
										SubiektPos.CenaBruttoPoRabacie = decOverride; // cena brutto po rabacie
									}
								}
								
								SubiektPos.IloscJm = dVal2; // ilość
								// Lowers the cached stock right away so the next rows are checked
								// against what is left.
								DecreaseStoreQuantity(int.Parse(((ComboItem)cmbSymbolT1.Items[cmbSymbolT1.SelectedIndex]).Value.ToString()), dVal2);
								SubiektPos.RabatProcent = 0; // rabat - brak
							}
						}
						
						// Towar T2
						if (myResultGrid.dataView[n]["w_T2"].ToString().Length > 0 && cmbSymbolT2.Text.Length > 0)
						{
							// Slot T2 follows the same rules as T1: stock check, override and
							// stock decrease.
							dVal1 = GetStoreQuantity(int.Parse(((ComboItem)cmbSymbolT2.Items[cmbSymbolT2.SelectedIndex]).Value.ToString()));
							dVal2 = double.Parse(myResultGrid.dataView[n]["w_T2"].ToString());
							
							if (dVal1 < 0.0 || dVal2 <= dVal1)
							{
								SubiektPos = (SuPozycja)SubiektDoc.Pozycje.Dodaj(cmbSymbolT2.Text);
								
								if (!m_bCenaKartotekowa && decOverride >= 0)
								{
									if (m_bNetto)
									{
										SubiektPos.CenaNettoPrzedRabatem = decOverride; // cena netto przed rabatem
										SubiektPos.CenaNettoPoRabacie = decOverride; // cena netto po rabacie
									}
									else
									{
										SubiektPos.CenaBruttoPrzedRabatem = decOverride; // cena brutto przed rabatem
										SubiektPos.CenaBruttoPoRabacie = decOverride; // cena brutto po rabacie	
									}
								}
								
								SubiektPos.IloscJm = dVal2; // ilość
								DecreaseStoreQuantity(int.Parse(((ComboItem)cmbSymbolT2.Items[cmbSymbolT2.SelectedIndex]).Value.ToString()), dVal2);
								SubiektPos.RabatProcent = 0; // rabat - brak
							}
						}
						
						// Towar T3
						if (myResultGrid.dataView[n]["w_T3"].ToString().Length > 0 && cmbSymbolT3.Text.Length > 0)
						{
							// Slot T3 follows the same rules as T1.
							dVal1 = GetStoreQuantity(int.Parse(((ComboItem)cmbSymbolT3.Items[cmbSymbolT3.SelectedIndex]).Value.ToString()));
							dVal2 = double.Parse(myResultGrid.dataView[n]["w_T3"].ToString());
							
							if (dVal1 < 0.0 || dVal2 <= dVal1)
							{
								SubiektPos = (SuPozycja)SubiektDoc.Pozycje.Dodaj(cmbSymbolT3.Text);
								
								if (!m_bCenaKartotekowa && decOverride >= 0)
								{
									if (m_bNetto)
									{
										SubiektPos.CenaNettoPrzedRabatem = decOverride; // cena netto przed rabatem
										SubiektPos.CenaNettoPoRabacie = decOverride; // cena netto po rabacie	
									}
									else
									{
										SubiektPos.CenaBruttoPrzedRabatem = decOverride; // cena brutto przed rabatem
										SubiektPos.CenaBruttoPoRabacie = decOverride; // cena brutto po rabacie
									}
								}
								
								SubiektPos.IloscJm = dVal2; // ilość
								DecreaseStoreQuantity(int.Parse(((ComboItem)cmbSymbolT3.Items[cmbSymbolT3.SelectedIndex]).Value.ToString()), dVal2);
								SubiektPos.RabatProcent = 0; // rabat - brak
							}
						}
						
						//------------------------------------------------//
						
						SubiektDoc.Przelicz();
						
						// Płatność kredytowa wystawionego dokumentu
						if ((Kontr != null) && (bool)Kontr.KredytKupiecki)
						{
							// For customers with trade credit, the payment term id is read from
							// the customer record; 0 or an unparsable value leaves the default
							// payment.
							nParam = 0;
							if (Kontr.KredytKupieckiTerminId != null)
							{
								int.TryParse(Kontr.KredytKupieckiTerminId.ToString(), out nParam);
							}
							
							if (nParam > 0)
							{
								int days = -1;
								
								using (OleDbCommand paymentcmd = new OleDbCommand("", m_Connection))
								{
								
									// The term length in days comes from the payment form with
									// that id.
									paymentcmd.CommandText = string.Format("SELECT fp_Termin FROM sl_FormaPlatnosci WHERE fp_Id = {0}", nParam);
									objVal = paymentcmd.ExecuteScalar();
									if ((objVal != null) && (Convert.IsDBNull(objVal) == false))
									{
										int.TryParse(objVal.ToString(), out days);
									}
								}
								
								// -1 means no term row was found. Otherwise the whole amount due
								// goes to credit, due today plus the term; a 14-day term issued on
								// day D is due on D + 14.
								if (days > -1)
								{
									SubiektDoc.PlatnoscGotowkaKwota = 0;
									SubiektDoc.PlatnoscKredytKwota = SubiektDoc.KwotaDoZaplaty;
									SubiektDoc.PlatnoscKredytTermin = DateTime.Today.AddDays(days);
									SubiektDoc.PlatnoscKredytId = nParam;
								}
							}
						}
							
						// Zapisanie zmian wykonanych na dokumencie
						SubiektDoc.Zapisz();

						// Keeps the window responsive after the save.
						Application.DoEvents();

						// Overwrites the stored amount due with the gross value read after saving.
						// The decimal comma becomes a dot for SQL, so 1234,56 is written as
						// 1234.56.
						if (bSyderen == true)
						{
							// Zaktualizuj kwotę do zapłaty po zapisaniu dokumentu
							dVal2 = 0;
							if (SubiektDoc.WartoscBrutto != null)
							{
								double.TryParse(SubiektDoc.WartoscBrutto.ToString(), out dVal2);
							}

							OleDbCommand myCommand = new OleDbCommand();
							myCommand.Connection = m_Connection;

							strSQL = "UPDATE dok__Dokument SET dok_KwDoZaplaty=" + dVal2.ToString().Replace(",", ".");
							strSQL += " WHERE dok_Id = " + SubiektDoc.Identyfikator.ToString();

							myCommand.CommandText = strSQL;
							myCommand.ExecuteNonQuery();
							myCommand.Dispose();
						}

						
						// Counts every saved document, whether or not it is printed or e-mailed
						// later.
						nAmount++;
						
						nParam = 0;
						// A positive id is needed both for the immediate print or e-mail and for
						// the second pass, which gets its ids from arrList.
						int.TryParse(SubiektDoc.Identyfikator.ToString(), out nParam);

						if (nParam > 0)
						{
							arrList.Add(nParam);
						}

						// Uaktualnienie danych
						strMsg = string.Empty;
						
						// The customer's e-mail comes from the cache by kh_Id; an empty address
						// means no e-mail is sent for this document.
						m_dvKontrahenci.RowFilter = "kh_Id = " + myResultGrid.dataView[n]["kh_Id"].ToString();
						if (m_dvKontrahenci.Count > 0)
						{
							strMsg = m_dvKontrahenci[0]["kh_EMail"].ToString();
						}
						
						m_dvKontrahenci.RowFilter = string.Empty;
						
						//------------------------------------------------//
						
						m_dvHistoria.Table.BeginLoadData();
						
						// The value order has to match the columns of GetTableStructureHistory:
						// id, selected, number, date, customer name, gross, print flag, e-mail
						// flag, e-mail address, type.
						objRow = new object[]
						{
							SubiektDoc.Identyfikator,
							false,
							SubiektDoc.NumerPelny,
							SubiektDoc.DataWystawienia,
							myResultGrid.dataView[n]["adr_Nazwa"],
							SubiektDoc.WartoscBrutto,
							0,
							0,
							strMsg,
							SubiektDoc.Typ
						};
						
						m_dvHistoria.Table.Rows.Add(objRow);
						m_dvHistoria.Table.EndLoadData();
						
						//------------------------------------------------//
						
						// Zamknij utworzony dokument (jako zapisany) i przygotuj do wydrukowania
						SubiektDoc.Zamknij();
						
						// The document object is closed after saving, and each action below
						// reloads it by id; bPrinted records that it has been reloaded and must be
						// closed again.
						bPrinted = false;
						
						Application.DoEvents();
						
						//------------------------------------------------//
						
						if ((chPrint.Checked && nParam > 0 && m_bPrintAfterSerie == false) || (chEmail.Checked && strMsg.Length > 0 && nParam > 0 && m_bEmailAfterSerie == false))
						{
							// Before an immediate print or e-mail, print template 101 is switched
							// to the individual one, and it is switched back further down.
							bTemplateChanged = DataInterface.SetPrintTemplate(m_Connection, 101, true); // do druku Faktury VAT wymagane jest odczytanie indywidualnego szablonu
						}

						// Immediate printing is skipped when printing is postponed to the second
						// pass.
						if (chPrint.Checked && nParam > 0 && m_bPrintAfterSerie == false)
						{
							if (bPrinted == false)
							{
								// Reloads the saved document unless an earlier step of this row
								// already did.
								SubiektDoc = (SuDokument)m_SubiektGT.Dokumenty.Wczytaj(nParam);
							}
							
							if (SubiektDoc != null)
							{
								bPrinted = true;
								
								SubiektDoc.Drukuj(false);
								
								// Marks the history row as printed through a temporary filter on
								// w_Id.
								m_dvHistoria.RowFilter = "w_Id = " + SubiektDoc.Identyfikator;
								if (m_dvHistoria.Count > 0)
								{
									m_dvHistoria[0]["w_Print"] = 1;
								}
								
								m_dvHistoria.RowFilter = string.Empty;
								
								nPrinted++;
							}
						}

						Application.DoEvents();

						// Immediate e-mail needs a customer address and a positive id, and is
						// skipped when e-mailing is postponed.
						if (chEmail.Checked && strMsg.Length > 0 && nParam > 0 && m_bEmailAfterSerie == false)
						{
							if (bPrinted == false)
							{
								SubiektDoc = (SuDokument)m_SubiektGT.Dokumenty.Wczytaj(nParam);
							}
							
							if (SubiektDoc != null)
							{
								bPrinted = true;
								
								// Waits m_nMailWait seconds before each message; the whole UI
								// thread sleeps.
								if (m_nMailWait > 0)
								{
									System.Threading.Thread.Sleep(1000 * m_nMailWait);
								}
								
								DataView outstandingView = null;
								// With the outstanding option enabled and checked, the customer's
								// open settlements (fixed type codes, positive value) are sent
								// along with the message.
								if (chNal.Enabled && chNal.Checked)
								{
									strSQL = "SELECT dok_NrPelny, dok_DataWyst, nzf_TerminPlatnosci, DniSpoznienia, Wartosc FROM vwFinanseRozSplaty";
									strSQL += " INNER JOIN dok__Dokument ON vwFinanseRozSplaty.nzf_IdDokumentAuto = dok__Dokument.dok_Id";
									strSQL += " WHERE nzf_TypObiektu = 1 AND nzf_Typ = 39 AND Wartosc > 0";
									strSQL += " AND nzf_IdObiektu = " + SubiektDoc.KontrahentId;
									
									outstandingView = DataInterface.GetDataView(m_Connection, strSQL);
									
									Application.DoEvents();
								}
								
								// Only a successful send sets the e-mail flag in history and
								// counts toward the summary.
								if (tools.SendMail(strMsg, SubiektDoc, (chAttachment.Enabled && chAttachment.Checked), outstandingView))
								{
									m_dvHistoria.RowFilter = "w_Id = " + SubiektDoc.Identyfikator;
									if (m_dvHistoria.Count > 0)
									{
										m_dvHistoria[0]["w_Email"] = 1;
									}
									
									m_dvHistoria.RowFilter = string.Empty;
									
									nSent++;
								}
								
								this.Refresh();
							}
						}
						
						// Closes the reloaded document only when one of the steps above reloaded
						// it.
						if (bPrinted)
						{
							SubiektDoc.Zamknij();
						}

						Application.DoEvents();
						
						//------------------------------------------------//
						
						if (bTemplateChanged)
						{
							// Restores the template that was switched above, once per document.
							bTemplateChanged = DataInterface.SetPrintTemplate(m_Connection, 101, false); // w sesji wydruku należy przywrócić szablon wydruków globalny dla typu dokumentu z listy szablonów
						}
						
						//------------------------------------------------//
						
						if (m_nTimeWait > 0) // Drukowanie dla faktur blokuje GT, konieczność wprowadzenia przerwy (tzw. pauzy)
						{
							// Optional pause after each document, m_nTimeWait seconds long.
							System.Threading.Thread.Sleep(1000 * m_nTimeWait);
						}
					}
				}
				
				//------------------------------------------------//
				
				if (m_bPrintAfterSerie == true || m_bEmailAfterSerie == true)
				{
					// The second pass runs only when at least one action was postponed and its
					// check box is ticked; the template is switched once for the whole pass.
					if (chPrint.Checked == true || chEmail.Checked == true)
					{
						bTemplateChanged = DataInterface.SetPrintTemplate(m_Connection, 101, true); // do druku Faktury VAT wymagane jest odczytanie indywidualnego szablonu
						
						for (int n = 0; n < arrList.Count; n++)
						{
							// arrList holds only positive document ids from the first loop.
							if (Int32.TryParse(arrList[n].ToString(), out nParam) == true)
							{
								SubiektDoc = (SuDokument)m_SubiektGT.Dokumenty.Wczytaj(nParam);
								if (SubiektDoc != null)
								{
									Application.DoEvents();
									
									DataView outstandingView = null;
									
									// Prints only when printing was postponed; documents already
									// printed in the first loop are not printed here.
									if (chPrint.Checked && m_bPrintAfterSerie)
									{
										SubiektDoc.Drukuj(false);
									
										m_dvHistoria.RowFilter = "w_Id = " + SubiektDoc.Identyfikator;
										if (m_dvHistoria.Count > 0)
										{
											m_dvHistoria[0]["w_Print"] = 1;
										}
										
										m_dvHistoria.RowFilter = string.Empty;
										
										nPrinted++;
									}
									
									Application.DoEvents();
									
									// Sends only when e-mailing was postponed, with the address
									// looked up again through the document's customer id.
									if (chEmail.Checked && m_bEmailAfterSerie)
									{
										strMsg = string.Empty;
										
										m_dvKontrahenci.RowFilter = "kh_Id = " + SubiektDoc.KontrahentId;
										if (m_dvKontrahenci.Count > 0)
										{
											strMsg = m_dvKontrahenci[0]["kh_EMail"].ToString();
										}
										
										m_dvKontrahenci.RowFilter = string.Empty;
										
										//------------------------------------------------//
										
										if (strMsg.Length > 0)
										{
											if (m_nMailWait > 0)
											{
												System.Threading.Thread.Sleep(1000 * m_nMailWait);
											}
											
											if (chNal.Enabled && chNal.Checked)
											{
												strSQL = "SELECT dok_NrPelny, dok_DataWyst, nzf_TerminPlatnosci, DniSpoznienia, Wartosc FROM vwFinanseRozSplaty";
												strSQL += " INNER JOIN dok__Dokument ON vwFinanseRozSplaty.nzf_IdDokumentAuto = dok__Dokument.dok_Id";
												strSQL += " WHERE nzf_TypObiektu = 1 AND nzf_Typ = 39 AND Wartosc > 0";
												strSQL += " AND nzf_IdObiektu = " + SubiektDoc.KontrahentId;
												
												outstandingView = DataInterface.GetDataView(m_Connection, strSQL);
												
												Application.DoEvents();
											}
											
											if (tools.SendMail(strMsg, SubiektDoc, (chAttachment.Enabled && chAttachment.Checked), outstandingView))
											{
												m_dvHistoria.RowFilter = "w_Id = " + SubiektDoc.Identyfikator;
												if (m_dvHistoria.Count > 0)
												{
													m_dvHistoria[0]["w_Email"] = 1;
												}
												
												m_dvHistoria.RowFilter = string.Empty;
												
												nSent++;
											}
											
											this.Refresh();
										}
									}
									
									// Each document loaded in this pass is closed, whether or not
									// anything was done with it.
									SubiektDoc.Zamknij();
									
									Application.DoEvents();
								}
							}
						}
						
						// Restores the template switched before the second pass.
						if (bTemplateChanged == true)
						{
							bTemplateChanged = DataInterface.SetPrintTemplate(m_Connection, 101, false);
						}
					}
				}
				
				//------------------------------------------------//
				
				strMsg = "Wystawiono dokumentów: " + nAmount;
				// For example: 10 documents issued, 10 printed, 8 notifications sent.
				strMsg += "\nWydrukowano dokumentów: " + nPrinted;
				strMsg += "\nWysłano powiadomień: " + nSent;
				
				MessageBox.Show(this, strMsg, "Podsumowanie", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (System.Exception ex)
			{
				// Documents saved before the error stay saved and are already in the history list,
				// but the summary is not shown.
				MessageBox.Show(this, "Wystąpił błąd przy wystawianiu dokumentów: " + ex.Message, "Wystawienie dokumentów", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// The finally block removes FakturySeryjne.txt if it exists and releases the
				// customer view, on success and on error alike.
				if (File.Exists(m_strFile) == true)
				{
					File.Delete(m_strFile);
				}
				
				view.Dispose();
				
				this.Cursor = Cursor;
				lWait.Visible = false;
				this.Refresh();
			}
		}
		
		/// <summary>
		/// Opens the history of this session, passing the connection, the history list and the
		/// session by ref together with the current mail settings.
		/// </summary>
		void CmdHistoryClick(object sender, EventArgs e)
		{
			using (frmHistory historyform = new frmHistory(ref m_Connection, ref m_dvHistoria, ref m_SubiektGT))
			{
				System.Windows.Forms.Cursor Cursor = this.Cursor;
				this.Cursor = Cursors.WaitCursor;
				
				historyform.SetParameters(m_strServer, m_nPort, m_strUser, m_strPassword, m_strMail, m_bSSL, m_bEmailNotification, m_strMailBcc, m_strNadawca, _debugMode);
				
				historyform.ShowDialog(this);
				
				this.Cursor = Cursor;
			}
		}
		
		/// <summary>
		/// Parameters are read again only when the dialog closes with OK, so mail settings and
		/// flags such as _restart take effect without restarting the form.
		/// </summary>
		void CmdParametersClick(object sender, EventArgs e)
		{
			using (frmParametry frmParameters = new frmParametry(m_Connection))
			{
				System.Windows.Forms.Cursor Cursor = this.Cursor;
				this.Cursor = Cursors.WaitCursor;
				
				frmParameters.ShowDialog(this);
				if (frmParameters.DialogResult == DialogResult.OK)
				{
					ReadParameters();
				}
				
				this.Cursor = Cursor;
			}
		}
		
		/// <summary>
		/// Sends one free-form message, with subject and body from frmEmail, to each grid customer
		/// whose Subiekt record has an e-mail address. EmailTools is created only when the first
		/// address is found. The template switch is undone in finally even if a send throws.
		/// </summary>
		void CmdSendEmailsClick(object sender, EventArgs e)
		{
			Kontrahent Kontr = null;
			
			EmailTools tools = null;
			
			System.Windows.Forms.Cursor Cursor = this.Cursor;
			
			string strSubject = string.Empty;
			string strMessage = string.Empty;
			
			bool bTemplateChanged = false;
			
			long lAmount = 0;
			
			// Returns at once if a send run is already in progress.
			if (m_bProcessing == true)
			{
				return;
			}
			
			using (frmEmail frmEMail = new frmEmail())
			{
				frmEMail.ShowDialog(this);
				
				// Anything other than OK from the message dialog cancels the run before any state
				// changes.
				if (frmEMail.DialogResult != DialogResult.OK)
				{
					return;
				}
				
				strSubject = frmEMail.Subject;
				strMessage = frmEMail.Message;
			}
			
			//---------------------------------------------//
			
			m_bProcessing = true;
			
			this.Cursor = Cursors.WaitCursor;
			lWait.Visible = true;
			
			// The template is switched once before the loop; the finally block restores it only if
			// the switch reported a change.
			bTemplateChanged = DataInterface.SetPrintTemplate(m_Connection, 101, true);
			
			//---------------------------------------------//
			
			try
			{
				for (int n = 0; n < myResultGrid.dataView.Table.Rows.Count; n++)
				{
					string strEmail = string.Empty;
				
					// The address is read from the customer record in Subiekt, not from the cached
					// kh_EMail column.
					Kontr = (Kontrahent)m_SubiektGT.Kontrahenci.Wczytaj(myResultGrid.dataView[n]["kh_Symbol"].ToString());
					if (Kontr != null)
					{
						strEmail = Kontr.Email.ToString();
					}
				
					//------------------------------------------------//
				
					if (strEmail.Length > 0)
					{
						if (m_nMailWait > 0)
						{
							System.Threading.Thread.Sleep(1000 * m_nMailWait);
						}
					
						if (tools == null)
						{
							tools = new EmailTools(m_strServer, m_nPort, m_strUser, m_strPassword, m_strMail, m_bSSL, m_bEmailNotification, m_strMailBcc, m_strNadawca, _debugMode);
						}
					
						if (tools.SendMail(strEmail, strSubject, strMessage) == true)
						{
							lAmount++;
						}
					
						this.Refresh();
						this.Cursor = Cursors.WaitCursor;
					}
				}
			}
			finally
			{
				//------------------------------------------------//
			
				if (bTemplateChanged)
				{
					bTemplateChanged = DataInterface.SetPrintTemplate(m_Connection, 101, false);
				}
			
				//------------------------------------------------//
			
				this.Cursor = Cursor;
				lWait.Visible = false;
				m_bProcessing = false;
			}
		}
		
		/// <summary>
		/// Opens the document sending dialog with the connection string and the running session.
		/// </summary>
		void CmdSendDocumentsClick(object sender, EventArgs e)
		{
			using (frmWysylkaFV frmWysFV = new frmWysylkaFV(m_Connection.ConnectionString, m_SubiektGT))
			{
				System.Windows.Forms.Cursor Cursor = this.Cursor;
				this.Cursor = Cursors.WaitCursor;
				
				frmWysFV.ShowDialog(this);
				
				this.Cursor = Cursor;
			}
		}
		
		/// <summary>
		/// Opens the payment reminder dialog with the connection string only.
		/// </summary>
		void CmdSendNaleznosciClick(object sender, EventArgs e)
		{
			using (frmNaleznosci frmNal = new frmNaleznosci(m_Connection.ConnectionString))
			{
				System.Windows.Forms.Cursor Cursor = this.Cursor;
				this.Cursor = Cursors.WaitCursor;
				
				frmNal.ShowDialog(this);
				
				this.Cursor = Cursor;
			}
		}
		
		/// <summary>
		/// Ticking Email enables and ticks Attachments and Outstanding. Unticking disables both but
		/// keeps their Checked state, and CmdGenerateClick tests Enabled &amp;&amp; Checked, so
		/// disabled boxes have no effect. Image 0 is the e-mail icon and 1 the crossed-out one.
		/// </summary>
		void ChEmailCheckedChanged(object sender, EventArgs e)
		{
			if (chEmail.Checked)
			{
				chAttachment.Enabled = true;
				chAttachment.Checked = true;
				
				chNal.Enabled = true;
				chNal.Checked = true;
				
				chEmail.ImageIndex = 0;
			}
			else
			{
				chEmail.ImageIndex = 1;
				
				chAttachment.Enabled = false;
				
				chNal.Enabled = false;
			}
		}
		
		/// <summary>
		/// Image 4 is the PDF icon and 5 its crossed-out version.
		/// </summary>
		void ChAttachmentCheckedChanged(object sender, EventArgs e)
		{
			if (chAttachment.Checked)
			{
				chAttachment.ImageIndex = 4;
			}
			else
			{
				chAttachment.ImageIndex = 5;
			}
		}
		
		/// <summary>
		/// Image 2 is the print icon and 3 its crossed-out version.
		/// </summary>
		void ChPrintCheckedChanged(object sender, EventArgs e)
		{
			if (chPrint.Checked)
			{
				chPrint.ImageIndex = 2;
			}
			else
			{
				chPrint.ImageIndex = 3;
			}
		}
		
		/// <summary>
		/// Image 6 is the money icon and 7 its crossed-out version.
		/// </summary>
		void ChNalCheckedChanged(object sender, EventArgs e)
		{
			if (chNal.Checked)
			{
				chNal.ImageIndex = 6;
			}
			else
			{
				chNal.ImageIndex = 7;
			}
		}

		#endregion

		#region Methods
		
		/// <summary>
		/// Builds an empty grid table. SetKontrahent fills objRow by position, so the order kh_Id,
		/// kh_Symbol, adr_Nazwa, w_Adres, w_T1, w_T2, w_T3, kh_EMail must stay as it is. The T
		/// columns are double, so an empty cell is DBNull and a text quantity is converted when the
		/// row is added.
		/// </summary>
		DataView GetTableStructure()
		{
			DataView view = new DataView();
			DataColumn col = null;
			
			view.Table = new DataTable("tabela");
			
			view.Table.Columns.Add(new DataColumn("kh_Id", System.Type.GetType("System.Int32")));
			
			col = new DataColumn("kh_Symbol", System.Type.GetType("System.String"));
			col.Caption = "Symbol";
			view.Table.Columns.Add(col);
			
			col = new DataColumn("adr_Nazwa", System.Type.GetType("System.String"));
			col.Caption = "Nazwa";
			view.Table.Columns.Add(col);
			
			col = new DataColumn("w_Adres", System.Type.GetType("System.String"));
			col.Caption = "Adres";
			view.Table.Columns.Add(col);
			
			col = new DataColumn("w_T1", System.Type.GetType("System.Double"));
			col.Caption = "T1";
			view.Table.Columns.Add(col);
			
			col = new DataColumn("w_T2", System.Type.GetType("System.Double"));
			col.Caption = "T2";
			view.Table.Columns.Add(col);
			
			col = new DataColumn("w_T3", System.Type.GetType("System.Double"));
			col.Caption = "T3";
			view.Table.Columns.Add(col);
			
			col = new DataColumn("kh_EMail", System.Type.GetType("System.String"));
			col.Caption = "EMail";
			view.Table.Columns.Add(col);
			
			return view;
		}
		
		/// <summary>
		/// Builds the empty history table; CmdGenerateClick fills its rows by position, so the
		/// column order here fixes the order of that objRow.
		/// </summary>
		DataView GetTableStructureHistory()
		{
			DataView view = new DataView();
			DataColumn col = null;
			
			view.Table = new DataTable("tabela");
			
			view.Table.Columns.Add(new DataColumn("w_Id", System.Type.GetType("System.Int32")));
			
			col = new DataColumn("w_IsSelect", System.Type.GetType("System.Boolean"));
			col.Caption = "IsSelect";
			view.Table.Columns.Add(col);
			
			col = new DataColumn("w_Dokument", System.Type.GetType("System.String"));
			col.Caption = "Dokument";
			view.Table.Columns.Add(col);
			
			col = new DataColumn("w_Data", System.Type.GetType("System.DateTime"));
			col.Caption = "Data";
			view.Table.Columns.Add(col);
			
			col = new DataColumn("w_Kontrahent", System.Type.GetType("System.String"));
			col.Caption = "Kontrahent";
			view.Table.Columns.Add(col);
			
			col = new DataColumn("w_Wartosc", System.Type.GetType("System.Double"));
			col.Caption = "Wartość brutto";
			view.Table.Columns.Add(col);
			
			col = new DataColumn("w_Print", System.Type.GetType("System.Int16"));
			col.Caption = "Wydruk";
			view.Table.Columns.Add(col);
			
			col = new DataColumn("w_Email", System.Type.GetType("System.Int16"));
			col.Caption = "Email";
			view.Table.Columns.Add(col);
			
			col = new DataColumn("w_KontrahentEmail", System.Type.GetType("System.String"));
			col.Caption = "KontrahentEmail";
			view.Table.Columns.Add(col);
			
			view.Table.Columns.Add(new DataColumn("w_Typ", System.Type.GetType("System.Int32")));
			
			return view;
		}
		
		/// <summary>
		/// Builds one table style for the grid: an arrow column on kh_Id followed by text columns
		/// for symbol, name, address and the three quantities. Widths and the row height are read
		/// from the registry under AppRegistryPath\Lista, with Column1 to Column6 defaulting to
		/// 150, 220, 190, 80, 80 and 80. Any old styles are removed before the new one is added.
		/// </summary>
		void FormatujSiatke(GridView gv)
		{
			DataGridTableStyle ts = new DataGridTableStyle();
			
			DataGridColumnStyle col;
			
			RegistryKey regKey = null;
			
			int nWidth = 0;
			
			gv.RegisterPrefsPath = DataInterface.AppRegistryPath + @"\Lista";
			if ((gv.RegisterPrefsPath != null) && (gv.RegisterPrefsPath != string.Empty))
			{
				// CreateSubKey opens the key, or creates it when it is missing, so the default
				// widths apply on first use.
				regKey = Registry.CurrentUser.CreateSubKey(gv.RegisterPrefsPath);
			}

			//---------------------------//

			col = new ArrowColumn(gv);
			// Narrow arrow marker column bound to kh_Id, with no header text.
			col.Width = 20;
			((ArrowColumn)col).ListNumber = gv.dataView.Table.Columns.IndexOf("kh_Id");
			col.MappingName = "kh_Id";
			col.HeaderText = string.Empty;
			ts.GridColumnStyles.Add(col);
			
			//---------------------------//
			
			col = new TextColumn(gv, gv.Font);
			if (regKey != null)
			{
				// A stored width replaces the default only when it parses as an integer; otherwise
				// the column keeps its own width.
				if (Int32.TryParse(regKey.GetValue("Column1", 150).ToString(), out nWidth) == true)
				{
					col.Width = nWidth;
				}
			}
			((TextColumn)col).ListNumber = gv.dataView.Table.Columns.IndexOf("kh_Symbol");
			col.MappingName = "kh_Symbol";
			col.HeaderText = "Symbol";
			ts.GridColumnStyles.Add(col);
			
			//---------------------------//
			
			col = new TextColumn(gv, gv.Font);
			if (regKey != null)
			{
				if (Int32.TryParse(regKey.GetValue("Column2", 220).ToString(), out nWidth) == true)
				{
					col.Width = nWidth;
				}
			}
			((TextColumn)col).ListNumber = gv.dataView.Table.Columns.IndexOf("adr_Nazwa");
			col.MappingName = "adr_Nazwa";
			col.HeaderText = "Nazwa";
			ts.GridColumnStyles.Add(col);
			
			//---------------------------//
			
			col = new TextColumn(gv, gv.Font);
			if (regKey != null)
			{
				if (Int32.TryParse(regKey.GetValue("Column3", 190).ToString(), out nWidth) == true)
				{
					col.Width = nWidth;
				}
			}
			((TextColumn)col).ListNumber = gv.dataView.Table.Columns.IndexOf("w_Adres");
			col.MappingName = "w_Adres";
			col.HeaderText = "Adres";
			ts.GridColumnStyles.Add(col);
			
			//---------------------------//
			
			col = new TextColumn(gv, gv.Font);
			if (regKey != null)
			{
				if (Int32.TryParse(regKey.GetValue("Column4", 80).ToString(), out nWidth) == true)
				{
					col.Width = nWidth;
				}
			}
			((TextColumn)col).ListNumber = gv.dataView.Table.Columns.IndexOf("w_T1");
			col.MappingName = "w_T1";
			col.HeaderText = "T1";
			((TextColumn)col).StringAlignment = StringAlignment.Center;
			((TextColumn)col).StringFormat = "{0:#,##0.000}";
			// The quantity columns are centred and shown with three decimals, for example 1234.5
			// as 1,234.500 in the current culture.
			ts.GridColumnStyles.Add(col);
			
			//---------------------------//
			
			col = new TextColumn(gv, gv.Font);
			if (regKey != null)
			{
				if (Int32.TryParse(regKey.GetValue("Column5", 80).ToString(), out nWidth) == true)
				{
					col.Width = nWidth;
				}
			}
			((TextColumn)col).ListNumber = gv.dataView.Table.Columns.IndexOf("w_T2");
			col.MappingName = "w_T2";
			col.HeaderText = "T2";
			((TextColumn)col).StringAlignment = StringAlignment.Center;
			((TextColumn)col).StringFormat = "{0:#,##0.000}";
			ts.GridColumnStyles.Add(col);
			
			//---------------------------//
			
			col = new TextColumn(gv, gv.Font);
			if (regKey != null)
			{
				if (Int32.TryParse(regKey.GetValue("Column6", 80).ToString(), out nWidth) == true)
				{
					col.Width = nWidth;
				}
			}
			((TextColumn)col).ListNumber = gv.dataView.Table.Columns.IndexOf("w_T3");
			col.MappingName = "w_T3";
			col.HeaderText = "T3";
			((TextColumn)col).StringAlignment = StringAlignment.Center;
			((TextColumn)col).StringFormat = "{0:#,##0.000}";
			ts.GridColumnStyles.Add(col);
			
			//---------------------------//
			
			if (Int32.TryParse(regKey.GetValue("RowHeight", (int)(this.Font.GetHeight() * 1.25) * gv.RowLines).ToString(), out nWidth) == true)
			{
				gv.RowHeight = nWidth;
			}
			
			//---------------------------//
			
			gv.TableStyles.Clear();
			
			// The mapping name must equal the table name ("tabela") for the grid to apply this
			// style.
			ts.AllowSorting = false;
			ts.AlternatingBackColor = Color.FromArgb(240, 240, 240);
			ts.BackColor = Color.White;
			ts.ColumnHeadersVisible = true;
			ts.DataGrid = gv;
			ts.ForeColor = gv.ForeColor;
			ts.GridLineColor = Color.FromArgb(231, 231, 234);
			ts.HeaderBackColor = Color.Gray;
			ts.HeaderForeColor = Color.FromArgb(255, 255, 255);
			ts.MappingName = gv.dataView.Table.TableName;
			ts.ReadOnly = true;
			ts.RowHeadersVisible = false;
			ts.RowHeaderWidth = 0;
			ts.SelectionBackColor = Color.FromArgb(12, 7, 169);
			ts.SelectionForeColor = Color.FromArgb(255, 255, 255);
			gv.TableStyles.Add(ts);
		}
		
		/// <summary>
		/// Edits the quantities of the current grid row in frmChange. Slots with no goods chosen
		/// are read-only. After OK an empty value clears the cell, and a value above known stock is
		/// cut to the stock with a warning: with stock 4, entering 6 stores 4. Services and unknown
		/// goods (-1) are not capped.
		/// </summary>
		void ChangeIlosci()
		{
			frmChange frmChg = null;
			string strVal = string.Empty;
			
			double dStore = 0.0;
			double dVal = 0.0;
			
			// With an empty grid there is no current row to edit.
			if (myResultGrid.dataView.Count <= 0)
			{
				return;
			}
			
			frmChg = new frmChange();
			
			if (cmbSymbolT1.Text.Length == 0)
			{
				frmChg.bReadOnly1 = true;
				frmChg.strIloscT1 = string.Empty;
			}
			else
			{
				frmChg.bReadOnly1 = false;
				
				// The cell value is shown with three decimals; an empty cell stays empty.
				strVal = myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_T1"].ToString();
				if (strVal.Length == 0)
				{
					frmChg.strIloscT1 = strVal;
				}
				else
				{
					frmChg.strIloscT1 = string.Format("{0:#,##0.000}", double.Parse(strVal));
				}
			}
			
			if (cmbSymbolT2.Text.Length == 0)
			{
				frmChg.bReadOnly2 = true;
				frmChg.strIloscT2 = string.Empty;
			}
			else
			{
				frmChg.bReadOnly2 = false;
				
				strVal = myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_T2"].ToString();
				if (strVal.Length == 0)
				{
					frmChg.strIloscT2 = strVal;
				}
				else
				{
					frmChg.strIloscT2 = string.Format("{0:#,##0.000}", double.Parse(strVal));
				}
			}
			
			if (cmbSymbolT3.Text.Length == 0)
			{
				frmChg.bReadOnly3 = true;
				frmChg.strIloscT3 = string.Empty;
			}
			else
			{
				frmChg.bReadOnly3 = false;
				
				strVal = myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_T3"].ToString();
				if (strVal.Length == 0)
				{
					frmChg.strIloscT3 = strVal;
				}
				else
				{
					frmChg.strIloscT3 = string.Format("{0:#,##0.000}", double.Parse(strVal));
				}
			}
			
			frmChg.ShowDialog(this);
			
			// Changes are written to the grid only after OK; cancelling leaves the row as it was.
			if (frmChg.DialogResult == DialogResult.OK)
			{
				if (frmChg.bReadOnly1 == false)
				{
					if (frmChg.strIloscT1.Length == 0)
					{
						myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_T1"] = DBNull.Value;
					}
					else
					{
						dStore = GetStoreQuantity(int.Parse(((ComboItem)cmbSymbolT1.Items[cmbSymbolT1.SelectedIndex]).Value.ToString()));
						dVal = double.Parse(frmChg.strIloscT1);
						// A stock of -1 means a service or unknown goods, so there is no upper
						// limit.
						if (dStore >= 0.0 && dVal > dStore)
						{
							MessageBox.Show(this, "Wybrana ilość towaru [" + cmbSymbolT1.Text + "] jest większa od stanu w magazynie.", "Kontrola stanów magazynowych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							dVal = dStore;
						}
						
						myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_T1"] = dVal;
					}
				}
				
				if (frmChg.bReadOnly2 == false)
				{
					if (frmChg.strIloscT2.Length == 0)
					{
						myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_T2"] = DBNull.Value;
					}
					else
					{
						dStore = GetStoreQuantity(int.Parse(((ComboItem)cmbSymbolT2.Items[cmbSymbolT2.SelectedIndex]).Value.ToString()));
						dVal = double.Parse(frmChg.strIloscT2);
						if (dStore >= 0.0 && dVal > dStore)
						{
							MessageBox.Show(this, "Wybrana ilość towaru [" + cmbSymbolT2.Text + "] jest większa od stanu w magazynie.", "Kontrola stanów magazynowych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							dVal = dStore;
						}
						
						myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_T2"] = dVal;
					}
				}
				
				if (frmChg.bReadOnly3 == false)
				{
					if (frmChg.strIloscT3.Length == 0)
					{
						myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_T3"] = DBNull.Value;
					}
					else
					{
						dStore = GetStoreQuantity(int.Parse(((ComboItem)cmbSymbolT3.Items[cmbSymbolT3.SelectedIndex]).Value.ToString()));
						dVal = double.Parse(frmChg.strIloscT3);
						if (dStore >= 0.0 && dVal > dStore)
						{
							MessageBox.Show(this, "Wybrana ilość towaru [" + cmbSymbolT3.Text + "] jest większa od stanu w magazynie.", "Kontrola stanów magazynowych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							dVal = dStore;
						}
						
						myResultGrid.dataView[myResultGrid.CurrentRowIndex]["w_T3"] = dVal;
					}
				}
				
				// Repaints the grid so the new values show at once.
				myResultGrid.Refresh();
			}
		}
		
		/// <summary>
		/// Counts rows with at least one filled quantity cell. A stored 0 counts, because only
		/// DBNull converts to an empty string: rows (1, -, -), (-, -, -) and (0, -, -) give 2.
		/// CmdGenerateClick still skips rows whose total is not positive.
		/// </summary>
		int CalculateCorrectedPositions()
		{
			int nAll = 0;
			int nLen = 0;
			
			nLen = myResultGrid.dataView.Count;
			
			for (int n = 0; n < nLen; n++)
			{
				if (myResultGrid.dataView[n]["w_T1"].ToString().Length > 0 ||
					myResultGrid.dataView[n]["w_T2"].ToString().Length > 0 ||
					myResultGrid.dataView[n]["w_T3"].ToString().Length > 0)
				{
					nAll++;
				}
			}
			
			return nAll;
		}
		
		/// <summary>
		/// Returns the available stock of a goods in warehouse m_MagId: -1 for a service (tw_Rodzaj
		/// 2) or an id missing from the goods cache, 0 when no stock row exists, otherwise the
		/// cached value, which may already be lowered during a series. Both filters are cleared
		/// before returning.
		/// </summary>
		double GetStoreQuantity(int A_Id)
		{
			double dStore = -1.0;
			
			// Sprawdz czy towar nie jest usługą
			m_dvTowary.RowFilter = "tw_Id=" + A_Id.ToString();
			if (m_dvTowary.Count > 0)
			{
				// -1 tells every caller that no stock limit applies.
				if (m_dvTowary[0]["tw_Rodzaj"].ToString() == "2")
				{
					m_dvTowary.RowFilter = string.Empty;
					return dStore;
				}
			}
			else
			{
				m_dvTowary.RowFilter = string.Empty;
				return dStore;
			}
				
			m_dvTowary.RowFilter = string.Empty;

			// Na podstawie parametrów magId i towId wydobądź informacje o stanie magazynu
			m_dvTowaryStan.RowFilter = "(st_TowId=" + A_Id.ToString() + ") AND (st_MagId=" + m_MagId.ToString() + ")";
			// No stock row for this warehouse counts as zero stock, so any positive quantity is
			// over the limit.
			if (m_dvTowaryStan.Count == 0)
			{
				// Ustaw stan towaru jako 0
				dStore = 0.0;
			}
			else
			{
				// A value that fails to parse also gives 0.
				double.TryParse(m_dvTowaryStan[0]["w_Stan"].ToString(), out dStore);
			}
			
			m_dvTowaryStan.RowFilter = string.Empty;
			
			return dStore;
		}
		
		/// <summary>
		/// Lowers the cached available stock of a goods in m_MagId by the issued quantity; 7 minus
		/// 2 leaves 5. Goods without a stock row, such as services, are left unchanged. The
		/// database is not touched.
		/// </summary>
		void DecreaseStoreQuantity(int A_Id, double A_Quantity)
		{
			// Pomniejsz wczytany stan magazynu o ilość wydaną w serii (kolejne wiersze serii sprawdzane są z pozostałym stanem)
			m_dvTowaryStan.RowFilter = "(st_TowId=" + A_Id.ToString() + ") AND (st_MagId=" + m_MagId.ToString() + ")";
			if (m_dvTowaryStan.Count > 0)
			{
				// The change is written to the underlying row, so it remains after the filter is
				// cleared.
				m_dvTowaryStan[0].Row["w_Stan"] = double.Parse(m_dvTowaryStan[0]["w_Stan"].ToString()) - A_Quantity;
			}
			
			m_dvTowaryStan.RowFilter = string.Empty;
		}
		
		/// <summary>
		/// Resets every setting to its default and then reads two address records, selected by
		/// ControlTools.SymbolZest and SymbolZest2, whose columns hold the settings. A missing
		/// record leaves the defaults. Finally each print template id is kept only if it names an
		/// existing, unblocked template of the expected type; otherwise it becomes 0.
		/// </summary>
		void ReadParameters()
		{
			m_strServer = string.Empty;
			m_strUser = string.Empty;
			m_strPassword = string.Empty;
			m_strMail = string.Empty;
			m_strMailBcc = string.Empty;
			m_nPort = 25;
			
			m_bSSL = false;
			m_bEmailNotification = false;
			m_bPrintAfterSerie = false;
			m_bEmailAfterSerie = false;
			
			_debugMode = false;
			_restart = false;
			_question = false;
			
			m_nTimeWait = 0;
			m_nMailWait = 0;
			
			m_bCenaKartotekowa = true;
			m_nIdxPoleWlasne = 0;
			
			DataInterface.IdWzorcaWydruku = 0;
			DataInterface.IdWzorcaWydrukuKFS = 0;
			DataInterface.IdWzorcaWydrukuPAi = 0;
			
			m_bNetto = false;
			
			using (OleDbCommand cmd = m_Connection.CreateCommand())
			{
				// The column order sets the objRow indices below: name is the server, address type
				// the port, phone the login, fax the password, post office the sender address, and
				// the following columns hold the flags, pauses, field index, price mode, SSL,
				// template ids, notification flag and net marker.
				cmd.CommandText = "SELECT adr_Nazwa, adr_TypAdresu, adr_Telefon, adr_Faks, adr_Poczta, adr_Gmina, adr_Powiat, adr_Skrytka, adr_NrDomu, adr_NrLokalu, adr_Miejscowosc, adr_Kod, adr_Ulica, adr_NIP, adr_NazwaPelna FROM adr__Ewid";
				cmd.CommandText += " WHERE (adr_Symbol LIKE '" + ControlTools.SymbolZest + "')";
	
				OleDbDataReader reader = cmd.ExecuteReader();
				
				object[] objRow = new object[reader.FieldCount];
				
				if (reader.Read())
				{
					reader.GetValues(objRow);
					
					if (Convert.IsDBNull(objRow[0]) == false)
					{
						m_strServer = Convert.ToString(objRow[0]);
					}
					
					// The port stays 25 when the column is null; a non-null value that fails to
					// parse gives 0, because TryParse sets its out argument to 0.
					int n = 25;
					if (Convert.IsDBNull(objRow[1]) == false)
					{
						Int32.TryParse(objRow[1].ToString(), out n);
					}
					
					m_nPort = n;
					
					if (Convert.IsDBNull(objRow[2]) == false)
					{
						m_strUser = Convert.ToString(objRow[2]);
					}
					
					if (Convert.IsDBNull(objRow[3]) == false)
					{
						// The password is stored as Base64 and decoded as UTF-8 text here.
						m_strPassword = new System.Text.UTF8Encoding().GetString(Convert.FromBase64String(Convert.ToString(objRow[3])));
					}
					
					if (Convert.IsDBNull(objRow[4]) == false)
					{
						m_strMail = Convert.ToString(objRow[4]);
					}
					
					n = 0;
					if (Convert.IsDBNull(objRow[5]) == false)
					{
						Int32.TryParse(objRow[5].ToString(), out n);
					}
					
					// Any non-zero number enables printing after the series.
					if (n == 0)
					{
						m_bPrintAfterSerie = false;
					}
					else
					{
						m_bPrintAfterSerie = true;
					}
					
					n = 0;
					if (Convert.IsDBNull(objRow[6]) == false)
					{
						Int32.TryParse(objRow[6].ToString(), out n);
					}
					
					if (n == 0)
					{
						m_bEmailAfterSerie = false;
					}
					else
					{
						m_bEmailAfterSerie = true;
					}
					
					n = 0;
					if (Convert.IsDBNull(objRow[7]) == false)
					{
						Int32.TryParse(objRow[7].ToString(), out n);
					}
					
					m_nTimeWait = n;
					
					n = 0;
					if (Convert.IsDBNull(objRow[8]) == false)
					{
						Int32.TryParse(objRow[8].ToString(), out n);
					}
					
					m_nMailWait = n;
					
					// The field index is read straight from the reader and assigned to
					// m_nIdxPoleWlasne only when the value is non-empty.
					object objField = reader.GetValue(9);
					if ((objField != null) && (Convert.IsDBNull(objField) == false) && (objField.ToString().Length > 0))
					{
						Int32.TryParse(objField.ToString(), out m_nIdxPoleWlasne);
					}
					
					// The default of 1 keeps the goods' own prices when the column is empty; only
					// an explicit 0 enables the customer field override.
					n = 1;
					if (Convert.IsDBNull(objRow[10]) == false && objRow[10].ToString().Length > 0)
					{
						Int32.TryParse(objRow[10].ToString(), out n);
					}
					
					m_bCenaKartotekowa = (n != 0);
					
					n = 0;
					if (Convert.IsDBNull(objRow[11]) == false && objRow[11].ToString().Length > 0)
					{
						Int32.TryParse(objRow[11].ToString(), out n);
					}
					
					// SSL is on only for exactly 1.
					m_bSSL = (n == 1);
					
					if (reader.IsDBNull(12) == false)
					{
						// A comma list such as "12,34" sets the FS template to 12 and the KFS
						// template to 34; a single value sets only the first.
						string[] arr = reader.GetString(12).Split(new char[] { ',' });
						if (arr.Length > 0)
						{
							Int32.TryParse(arr[0], out DataInterface.IdWzorcaWydruku);
						}
						
						if (arr.Length > 1)
						{
							Int32.TryParse(arr[1], out DataInterface.IdWzorcaWydrukuKFS);
						}
					}
					
					n = 0;
					if (Convert.IsDBNull(objRow[13]) == false && objRow[13].ToString().Length > 0)
					{
						Int32.TryParse(objRow[13].ToString(), out n);
					}
					
					m_bEmailNotification = (n == 1);
					
					// The net basis is chosen by the marker "<netto>" anywhere in the full name
					// column.
					if (Convert.IsDBNull(objRow[14]) == false && objRow[14].ToString().Contains("<netto>"))
					{
						m_bNetto = true;
					}
				}
				
				reader.Close();
				
				
				// The second record holds the BCC address, the debug, restart and question flags
				// (each on only for 1) and the sender name.
				cmd.CommandText = "SELECT adr_Poczta, adr_Gmina, adr_NrLokalu, adr_NrDomu, adr_Nazwa FROM adr__Ewid WHERE (adr_Symbol LIKE '" + ControlTools.SymbolZest2 + "')";
				
				reader = cmd.ExecuteReader();
				
				objRow = new object[reader.FieldCount];
				
				if (reader.Read())
				{
					reader.GetValues(objRow);
					
					if (Convert.IsDBNull(objRow[0]) == false)
					{
						m_strMailBcc = Convert.ToString(objRow[0]);
					}
					
					int n = 0;
					if (Convert.IsDBNull(objRow[1]) == false && objRow[1].ToString().Length > 0)
					{
						Int32.TryParse(objRow[1].ToString(), out n);
					}
					
					_debugMode = (n == 1);
					
					n = 0;
					if (Convert.IsDBNull(objRow[2]) == false && objRow[2].ToString().Length > 0)
					{
						Int32.TryParse(objRow[2].ToString(), out n);
					}
					
					_restart = (n == 1);
					
					n = 0;
					if (Convert.IsDBNull(objRow[3]) == false && objRow[3].ToString().Length > 0)
					{
						Int32.TryParse(objRow[3].ToString(), out n);
					}
					
					_question = (n == 1);
					
					m_strNadawca = Convert.IsDBNull(objRow[4]) ? string.Empty : Convert.ToString(objRow[4]);
				}
				
				reader.Close();
				
				//-----------------------------------------------------//
				
				cmd.CommandText = "SELECT wzw_Id FROM wy_Wzorzec";
				// A template id survives only when an unblocked template of type 101 with that id
				// exists; 0 makes the code fall back to the default template.
				cmd.CommandText += string.Format(" WHERE (wzw_TypPliku = 0) AND (wzw_Typ = 101) AND (wzw_Zablokowany = 0) AND (wzw_Id = {0})", DataInterface.IdWzorcaWydruku);
				
				object objRes = cmd.ExecuteScalar();
				
				if ((objRes == null) || (Convert.IsDBNull(objRes) == true))
				{
					DataInterface.IdWzorcaWydruku = 0;
				}
				
				cmd.CommandText = "SELECT wzw_Id FROM wy_Wzorzec";
				// The same check for the KFS template id, with type 107.
				cmd.CommandText += string.Format(" WHERE (wzw_TypPliku = 0) AND (wzw_Typ = 107) AND (wzw_Zablokowany = 0) AND (wzw_Id = {0})", DataInterface.IdWzorcaWydrukuKFS);
				
				objRes = cmd.ExecuteScalar();
				
				if ((objRes == null) || (Convert.IsDBNull(objRes) == true))
				{
					DataInterface.IdWzorcaWydrukuKFS = 0;
				}
				
				cmd.CommandText = "SELECT wzw_Id FROM wy_Wzorzec";
				// The same check for the PAi template id, with type 104.
				cmd.CommandText += string.Format(" WHERE (wzw_TypPliku = 0) AND (wzw_Typ = 104) AND (wzw_Zablokowany = 0) AND (wzw_Id = {0})", DataInterface.IdWzorcaWydrukuPAi);
				
				objRes = cmd.ExecuteScalar();
				
				if ((objRes == null) || (Convert.IsDBNull(objRes) == true))
				{
					DataInterface.IdWzorcaWydrukuPAi = 0;
				}
			}
		}
		
		#endregion

		#region Custom events

		/// <summary>
		/// Remembers the text before editing and then applies the shared enter handling.
		/// </summary>
		void TxtIloscEnter(object sender, EventArgs e)
		{
			m_strTemp = ((TextBox)sender).Text;
			
			ControlTools.TextBox_Enter(sender, e);
		}
		
		/// <summary>
		/// Applies the shared numeric leave handling first, so the comparison sees its result. When
		/// the text changed, the value is cut to known stock with a warning and written to every
		/// grid row. For example, with stock 3, entering 5 shows 3.000 and sets 3 in every row. An
		/// empty box or a value of 0 or less clears the column.
		/// </summary>
		void TxtIloscLeave(object sender, EventArgs e)
		{
			double dStore = 0.0;
			double dValue = 0.0;
			
			ControlTools.Double_Leave(sender, e);
			
			if (m_strTemp != ((TextBox)sender).Text)
			{
				// The box is identified by its control name, which decides the goods slot and the
				// column.
				switch (((TextBox)sender).Name)
				{
					case "txtIloscT1":
						dStore = GetStoreQuantity(int.Parse(((ComboItem)cmbSymbolT1.Items[cmbSymbolT1.SelectedIndex]).Value.ToString()));
						
						if (txtIloscT1.Text.Length > 0)
						{
							dValue = double.Parse(txtIloscT1.Text);
						}
						
						if (dStore >= 0.0 && dValue > dStore)
						{
							MessageBox.Show(this, "Wybrana ilość towaru [" + cmbSymbolT1.Text + "] jest większa od stanu w magazynie.", "Kontrola stanów magazynowych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							dValue = dStore;
							
							txtIloscT1.Text = string.Format("{0:#,##0.000}", dValue);
						}
						
						for (int n = 0; n < myResultGrid.dataView.Count; n++)
						{
							if (dValue > 0.0)
							{
								myResultGrid.dataView[n]["w_T1"] = dValue;
							}
							else
							{
								myResultGrid.dataView[n]["w_T1"] = DBNull.Value;
							}
						}
						break;

					case "txtIloscT2":
						dStore = GetStoreQuantity(int.Parse(((ComboItem)cmbSymbolT2.Items[cmbSymbolT2.SelectedIndex]).Value.ToString()));
						
						if (txtIloscT2.Text.Length > 0)
						{
							dValue = double.Parse(txtIloscT2.Text);
						}
						
						if (dStore >= 0.0 && dValue > dStore)
						{
							MessageBox.Show(this, "Wybrana ilość towaru [" + cmbSymbolT2.Text + "] jest większa od stanu w magazynie.", "Kontrola stanów magazynowych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							dValue = dStore;
							
							txtIloscT2.Text = string.Format("{0:#,##0.000}", dValue);
						}
						
						for (int n = 0; n < myResultGrid.dataView.Count; n++)
						{
							if (dValue > 0.0)
							{
								myResultGrid.dataView[n]["w_T2"] = dValue;
							}
							else
							{
								myResultGrid.dataView[n]["w_T2"] = DBNull.Value;
							}
						}
						break;

					case "txtIloscT3":
						dStore = GetStoreQuantity(int.Parse(((ComboItem)cmbSymbolT3.Items[cmbSymbolT3.SelectedIndex]).Value.ToString()));
						
						if (txtIloscT3.Text.Length > 0)
						{
							dValue = double.Parse(txtIloscT3.Text);
						}
						
						if (dStore >= 0.0 && dValue > dStore)
						{
							MessageBox.Show(this, "Wybrana ilość towaru [" + cmbSymbolT3.Text + "] jest większa od stanu w magazynie.", "Kontrola stanów magazynowych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							dValue = dStore;
							
							txtIloscT3.Text = string.Format("{0:#,##0.000}", dValue);
						}
						
						for (int n = 0; n < myResultGrid.dataView.Count; n++)
						{
							if (dValue > 0.0)
							{
								myResultGrid.dataView[n]["w_T3"] = dValue;
							}
							else
							{
								myResultGrid.dataView[n]["w_T3"] = DBNull.Value;
							}
						}
						break;
				}
			}
		}
		
		/// <summary>
		/// Key filtering for numeric input is left to ControlTools.Double_KeyPress.
		/// </summary>
		void TxtIloscKeyPress(object sender, KeyPressEventArgs e)
		{
			ControlTools.Double_KeyPress(sender, e);
		}
		
		/// <summary>
		/// Rebuilds the T1 symbol list from the cached goods. It covers four cases: feature only,
		/// group only, feature and group combined with AND, or with OR. With neither chosen, only
		/// the empty item is left. Selecting index 0 at the end raises
		/// CmbSymbolT1SelectedIndexChanged, which clears the T1 name, quantity and grid column.
		/// </summary>
		void SetT1Symbols(object sender, System.EventArgs e)
		{
			if (m_bFirst)
			{
				return;
			}
			
			System.Windows.Forms.Cursor Cursor = this.Cursor;
			
			int n = 0;
			int i = 0;
			
			bool bFound = false;
			
			// The waiting label stays up while every goods row is tested against the link table.
			this.Cursor = Cursors.WaitCursor;
			lWait.Visible = true;
			this.Refresh();
			
			cmbSymbolT1.Items.Clear();
			// The empty first item stands for "no goods" in the symbol handlers.
			cmbSymbolT1.Items.Add(new ComboItem(string.Empty, 0));
			
			if (cmbCechaT1.Text.Length > 0 && cmbGrupaT1.Text.Length == 0)
			{
				for (n = 0; n < m_dvTowary.Count; n++)
				{
					// One filter per goods row: the goods passes when it has a link row with the
					// chosen feature.
					m_dvCechyTw.RowFilter = "(cht_IdTowar = " + m_dvTowary[n]["tw_Id"].ToString() + ") AND (cht_IdCecha=" + ((ComboItem)cmbCechaT1.Items[cmbCechaT1.SelectedIndex]).Value.ToString() + ")";
					
					if (m_dvCechyTw.Count > 0)
					{
						cmbSymbolT1.Items.Add(new ComboItem(m_dvTowary[n]["tw_Symbol"].ToString(), int.Parse(m_dvTowary[n]["tw_Id"].ToString())));
					}
				}
			}
			else if (cmbCechaT1.Text.Length == 0 && cmbGrupaT1.Text.Length > 0)
			{
				// Group only: filtering m_dvTowary itself is enough, and the filter is cleared
				// below.
				m_dvTowary.RowFilter = "tw_IdGrupa = " + ((ComboItem)cmbGrupaT1.Items[cmbGrupaT1.SelectedIndex]).Value.ToString();
				
				for (n = 0; n < m_dvTowary.Count; n++)
				{
					cmbSymbolT1.Items.Add(new ComboItem(m_dvTowary[n]["tw_Symbol"].ToString(), int.Parse(m_dvTowary[n]["tw_Id"].ToString())));
				}
			}
			else if (cmbCechaT1.Text.Length > 0 && cmbGrupaT1.Text.Length > 0)
			{
				// The trimmed text "i" means AND; anything else means OR.
				if (((ComboItem)cmbORANDT1.Items[cmbORANDT1.SelectedIndex]).Text.Trim() == "i")
				{
					for (n = 0; n < m_dvTowary.Count; n++)
					{
						m_dvCechyTw.RowFilter = "(cht_IdTowar = " + m_dvTowary[n]["tw_Id"].ToString() + ") AND (cht_IdCecha=" + ((ComboItem)cmbCechaT1.Items[cmbCechaT1.SelectedIndex]).Value.ToString() + ")";
						
						// AND: the goods needs the feature link and the chosen group id.
						if (m_dvCechyTw.Count > 0 && ((ComboItem)cmbGrupaT1.Items[cmbGrupaT1.SelectedIndex]).Value.ToString() == m_dvTowary[n]["tw_IdGrupa"].ToString())
						{
							cmbSymbolT1.Items.Add(new ComboItem(m_dvTowary[n]["tw_Symbol"].ToString(), int.Parse(m_dvTowary[n]["tw_Id"].ToString())));
						}
					}
				}
				else
				{
					for (n = 0; n < m_dvTowary.Count; n++)
					{
						m_dvCechyTw.RowFilter = "(cht_IdTowar = " + m_dvTowary[n]["tw_Id"].ToString() + ") AND (cht_IdCecha=" + ((ComboItem)cmbCechaT1.Items[cmbCechaT1.SelectedIndex]).Value.ToString() + ")";
						
						// OR: the feature link or the chosen group is enough; the inner loop
						// checks that the id is not already listed.
						if (m_dvCechyTw.Count > 0 || ((ComboItem)cmbGrupaT1.Items[cmbGrupaT1.SelectedIndex]).Value.ToString() == m_dvTowary[n]["tw_IdGrupa"].ToString())
						{
							bFound = false;
							
							for (i = 0; i < cmbSymbolT1.Items.Count; i++)
							{
								if (m_dvTowary[n]["tw_Id"].ToString() == ((ComboItem)cmbSymbolT1.Items[i]).Value.ToString())
								{
									bFound = true;
									break;
								}
							}
							
							if (bFound == false)
							{
								cmbSymbolT1.Items.Add(new ComboItem(m_dvTowary[n]["tw_Symbol"].ToString(), int.Parse(m_dvTowary[n]["tw_Id"].ToString())));
							}
						}
					}
				}
			}
			
			// Both filters are cleared so later methods see the full caches.
			m_dvCechyTw.RowFilter = string.Empty;
			m_dvTowary.RowFilter = string.Empty;
			
			if (cmbSymbolT1.Items.Count > 0)
			{
				cmbSymbolT1.SelectedIndex = 0;
			}
			
			this.Cursor = Cursor;
			lWait.Visible = false;
			this.Refresh();
		}
		
		/// <summary>
		/// Same as SetT1Symbols, for slot T2 with its own feature, group and AND/OR combos.
		/// </summary>
		void SetT2Symbols(object sender, System.EventArgs e)
		{
			if (m_bFirst)
			{
				return;
			}
			
			System.Windows.Forms.Cursor Cursor = this.Cursor;
			
			int n = 0;
			int i = 0;
			
			bool bFound = false;
			
			this.Cursor = Cursors.WaitCursor;
			lWait.Visible = true;
			this.Refresh();
			
			cmbSymbolT2.Items.Clear();
			cmbSymbolT2.Items.Add(new ComboItem(string.Empty, 0));
			
			if (cmbCechaT2.Text.Length > 0 && cmbGrupaT2.Text.Length == 0)
			{
				for (n = 0; n < m_dvTowary.Count; n++)
				{
					m_dvCechyTw.RowFilter = "(cht_IdTowar = " + m_dvTowary[n]["tw_Id"].ToString() + ") AND (cht_IdCecha=" + ((ComboItem)cmbCechaT2.Items[cmbCechaT2.SelectedIndex]).Value.ToString() + ")";
					
					if (m_dvCechyTw.Count > 0)
					{
						cmbSymbolT2.Items.Add(new ComboItem(m_dvTowary[n]["tw_Symbol"].ToString(), int.Parse(m_dvTowary[n]["tw_Id"].ToString())));
					}
				}
			}
			else if (cmbCechaT2.Text.Length == 0 && cmbGrupaT2.Text.Length > 0)
			{
				m_dvTowary.RowFilter = "tw_IdGrupa = " + ((ComboItem)cmbGrupaT2.Items[cmbGrupaT2.SelectedIndex]).Value.ToString();
				
				for (n = 0; n < m_dvTowary.Count; n++)
				{
					cmbSymbolT2.Items.Add(new ComboItem(m_dvTowary[n]["tw_Symbol"].ToString(), int.Parse(m_dvTowary[n]["tw_Id"].ToString())));
				}
			}
			else if (cmbCechaT2.Text.Length > 0 && cmbGrupaT2.Text.Length > 0)
			{
				if (((ComboItem)cmbORANDT2.Items[cmbORANDT2.SelectedIndex]).Text.Trim() == "i")
				{
					for (n = 0; n < m_dvTowary.Count; n++)
					{
						m_dvCechyTw.RowFilter = "(cht_IdTowar = " + m_dvTowary[n]["tw_Id"].ToString() + ") AND (cht_IdCecha=" + ((ComboItem)cmbCechaT2.Items[cmbCechaT2.SelectedIndex]).Value.ToString() + ")";
						
						if (m_dvCechyTw.Count > 0 && ((ComboItem)cmbGrupaT2.Items[cmbGrupaT2.SelectedIndex]).Value.ToString() == m_dvTowary[n]["tw_IdGrupa"].ToString())
						{
							cmbSymbolT2.Items.Add(new ComboItem(m_dvTowary[n]["tw_Symbol"].ToString(), int.Parse(m_dvTowary[n]["tw_Id"].ToString())));
						}
					}
				}
				else
				{
					for (n = 0; n < m_dvTowary.Count; n++)
					{
						m_dvCechyTw.RowFilter = "(cht_IdTowar = " + m_dvTowary[n]["tw_Id"].ToString() + ") AND (cht_IdCecha=" + ((ComboItem)cmbCechaT2.Items[cmbCechaT2.SelectedIndex]).Value.ToString() + ")";
						
						if (m_dvCechyTw.Count > 0 || ((ComboItem)cmbGrupaT2.Items[cmbGrupaT2.SelectedIndex]).Value.ToString() == m_dvTowary[n]["tw_IdGrupa"].ToString())
						{
							bFound = false;
							
							for (i = 0; i < cmbSymbolT2.Items.Count; i++)
							{
								if (m_dvTowary[n]["tw_Id"].ToString() == ((ComboItem)cmbSymbolT2.Items[i]).Value.ToString())
								{
									bFound = true;
									break;
								}
							}
							
							if (bFound == false)
							{
								cmbSymbolT2.Items.Add(new ComboItem(m_dvTowary[n]["tw_Symbol"].ToString(), int.Parse(m_dvTowary[n]["tw_Id"].ToString())));
							}
						}
					}
				}
			}
			
			m_dvCechyTw.RowFilter = string.Empty;
			m_dvTowary.RowFilter = string.Empty;
			
			if (cmbSymbolT2.Items.Count > 0)
			{
				cmbSymbolT2.SelectedIndex = 0;
			}
			
			this.Cursor = Cursor;
			lWait.Visible = false;
			this.Refresh();
		}
		
		/// <summary>
		/// Same as SetT1Symbols, for slot T3 with its own feature, group and AND/OR combos.
		/// </summary>
		void SetT3Symbols(object sender, System.EventArgs e)
		{
			if (m_bFirst)
			{
				return;
			}
			
			System.Windows.Forms.Cursor Cursor = this.Cursor;
			
			int n = 0;
			int i = 0;
			
			bool bFound = false;
			
			this.Cursor = Cursors.WaitCursor;
			lWait.Visible = true;
			this.Refresh();
			
			cmbSymbolT3.Items.Clear();
			cmbSymbolT3.Items.Add(new ComboItem(string.Empty, 0));
			
			if (cmbCechaT3.Text.Length > 0 && cmbGrupaT3.Text.Length == 0)
			{
				for (n = 0; n < m_dvTowary.Count; n++)
				{
					m_dvCechyTw.RowFilter = "(cht_IdTowar = " + m_dvTowary[n]["tw_Id"].ToString() + ") AND (cht_IdCecha=" + ((ComboItem)cmbCechaT3.Items[cmbCechaT3.SelectedIndex]).Value.ToString() + ")";
					
					if (m_dvCechyTw.Count > 0)
					{
						cmbSymbolT3.Items.Add(new ComboItem(m_dvTowary[n]["tw_Symbol"].ToString(), int.Parse(m_dvTowary[n]["tw_Id"].ToString())));
					}
				}
			}
			else if (cmbCechaT3.Text.Length == 0 && cmbGrupaT3.Text.Length > 0)
			{
				m_dvTowary.RowFilter = "tw_IdGrupa = " + ((ComboItem)cmbGrupaT3.Items[cmbGrupaT3.SelectedIndex]).Value.ToString();
				
				for (n = 0; n < m_dvTowary.Count; n++)
				{
					cmbSymbolT3.Items.Add(new ComboItem(m_dvTowary[n]["tw_Symbol"].ToString(), int.Parse(m_dvTowary[n]["tw_Id"].ToString())));
				}
			}
			else if (cmbCechaT3.Text.Length > 0 && cmbGrupaT3.Text.Length > 0)
			{
				if (((ComboItem)cmbORANDT3.Items[cmbORANDT3.SelectedIndex]).Text.Trim() == "i")
				{
					for (n = 0; n < m_dvTowary.Count; n++)
					{
						m_dvCechyTw.RowFilter = "(cht_IdTowar = " + m_dvTowary[n]["tw_Id"].ToString() + ") AND (cht_IdCecha=" + ((ComboItem)cmbCechaT3.Items[cmbCechaT3.SelectedIndex]).Value.ToString() + ")";
						
						if (m_dvCechyTw.Count > 0 && ((ComboItem)cmbGrupaT3.Items[cmbGrupaT3.SelectedIndex]).Value.ToString() == m_dvTowary[n]["tw_IdGrupa"].ToString())
						{
							cmbSymbolT3.Items.Add(new ComboItem(m_dvTowary[n]["tw_Symbol"].ToString(), int.Parse(m_dvTowary[n]["tw_Id"].ToString())));
						}
					}
				}
				else
				{
					for (n = 0; n < m_dvTowary.Count; n++)
					{
						m_dvCechyTw.RowFilter = "(cht_IdTowar = " + m_dvTowary[n]["tw_Id"].ToString() + ") AND (cht_IdCecha=" + ((ComboItem)cmbCechaT3.Items[cmbCechaT3.SelectedIndex]).Value.ToString() + ")";
						
						if (m_dvCechyTw.Count > 0 || ((ComboItem)cmbGrupaT3.Items[cmbGrupaT3.SelectedIndex]).Value.ToString() == m_dvTowary[n]["tw_IdGrupa"].ToString())
						{
							bFound = false;
							
							for (i = 0; i < cmbSymbolT3.Items.Count; i++)
							{
								if (m_dvTowary[n]["tw_Id"].ToString() == ((ComboItem)cmbSymbolT3.Items[i]).Value.ToString())
								{
									bFound = true;
									break;
								}
							}
							
							if (bFound == false)
							{
								cmbSymbolT3.Items.Add(new ComboItem(m_dvTowary[n]["tw_Symbol"].ToString(), int.Parse(m_dvTowary[n]["tw_Id"].ToString())));
							}
						}
					}
				}
			}
			
			m_dvCechyTw.RowFilter = string.Empty;
			m_dvTowary.RowFilter = string.Empty;
			
			if (cmbSymbolT3.Items.Count > 0)
			{
				cmbSymbolT3.SelectedIndex = 0;
			}
			
			this.Cursor = Cursor;
			lWait.Visible = false;
			this.Refresh();
		}
		
		/// <summary>
		/// Rebuilds the customer grid from the cached customers, using the feature, group, AND/OR
		/// and type filters, into a new table each time, so any per-row quantity edits are lost.
		/// Each row takes its starting T1 to T3 values from the quantity boxes for slots whose
		/// goods is chosen. The type combo filters kh_Osoba: index 1 keeps 0, index 2 keeps 1, and
		/// index 0 keeps all.
		/// </summary>
		void SetKontrahent(object sender, System.EventArgs e)
		{
			if (m_bFirst)
			{
				return;
			}
			
			DataView view = null;
			
			System.Windows.Forms.Cursor Cursor = this.Cursor;

			object[] objRow = null;
			
			string strRowFilter = string.Empty;
			string strAdres = string.Empty;
			
			bool bFound = false;
			
			int n = 0;
			int i = 0;
			
			//--------------------------------------------//
			
			view = GetTableStructure();
			
			this.Cursor = Cursors.WaitCursor;
			lWait.Visible = true;
			this.Refresh();
			
			//--------------------------------------------//
			
			if (cmbCechaKh.Text.Length > 0 && cmbGrupaKh.Text.Length == 0)
			{
				if (cmbTypKh.SelectedIndex > 0)
				{
					// Index 1 maps to kh_Osoba = 0 and index 2 to kh_Osoba = 1.
					m_dvKontrahenci.RowFilter = string.Format("kh_Osoba = {0}", (cmbTypKh.SelectedIndex == 1) ? 0 : 1);
				}
				else
				{
					m_dvKontrahenci.RowFilter = string.Empty;
				}
				
				for (n = 0; n < m_dvKontrahenci.Count; n++)
				{
					// The customer must have a feature row. The chosen feature id is added only
					// when it is positive, so "[dowolna]" (-1) accepts any feature.
					strRowFilter = "(ck_IdKhnt = " + m_dvKontrahenci[n]["kh_Id"].ToString() + ")";
					
					i = 0;
					Int32.TryParse(((ComboItem)cmbCechaKh.Items[cmbCechaKh.SelectedIndex]).Value.ToString(), out i);
					
					if (i > 0)
					{
						strRowFilter += " AND (ck_IdCecha = " + i.ToString() + ")";
					}

					m_dvCechyKh.RowFilter = strRowFilter;
					
					if (m_dvCechyKh.Count > 0)
					{
						// BeginLoadData and EndLoadData wrap each single row insert.
						view.Table.BeginLoadData();
						
						objRow = new object[view.Table.Columns.Count];
						
						objRow[0] = m_dvKontrahenci[n]["kh_Id"];
						objRow[1] = m_dvKontrahenci[n]["kh_Symbol"];
						objRow[2] = m_dvKontrahenci[n]["adr_Nazwa"];
						
						//--------------------//
						
						strAdres = m_dvKontrahenci[n]["adr_Adres"].ToString();
						// The address is built as street, then ", " when a postal code or town
						// exists, then "code town", trimmed. Street A with code K and town M gives
						// "A, K M"; street A alone gives "A".
						if (strAdres.Length > 0)
						{
							if (m_dvKontrahenci[n]["adr_Kod"].ToString().Length > 0 || m_dvKontrahenci[n]["adr_Miejscowosc"].ToString().Length > 0)
							{
								strAdres += ", ";
							}
						}
						
						strAdres += m_dvKontrahenci[n]["adr_Kod"].ToString();
						strAdres += " ";
						strAdres += m_dvKontrahenci[n]["adr_Miejscowosc"].ToString();
						objRow[3] = strAdres.Trim();
						
						//--------------------//
						
						if (cmbSymbolT1.Text.Length > 0 && txtIloscT1.Text.Length > 0)
						{
							// The box text is stored in a double column, so the table converts it
							// when the row is added.
							objRow[4] = txtIloscT1.Text;
						}
						
						if (cmbSymbolT2.Text.Length > 0 && txtIloscT2.Text.Length > 0)
						{
							objRow[5] = txtIloscT2.Text;
						}
						
						if (cmbSymbolT3.Text.Length > 0 && txtIloscT3.Text.Length > 0)
						{
							objRow[6] = txtIloscT3.Text;
						}
						
						// The e-mail address is copied to the grid as well.
						objRow[7] = m_dvKontrahenci[n]["kh_EMail"];
						
						view.Table.Rows.Add(objRow);
						view.Table.EndLoadData();
					}
				}
			}
			else if (cmbCechaKh.Text.Length == 0 && cmbGrupaKh.Text.Length > 0)
			{
				// Group only: a positive id filters by group; "[dowolna]" (-1) and the empty item
				// leave all customers.
				i = 0;
				Int32.TryParse(((ComboItem)cmbGrupaKh.Items[cmbGrupaKh.SelectedIndex]).Value.ToString(), out i);
				
				if (i > 0)
				{
					m_dvKontrahenci.RowFilter = "kh_IdGrupa = " + i.ToString();
				}
				else
				{
					m_dvKontrahenci.RowFilter = string.Empty;
				}
				
				// The type condition is joined with AND to any group filter already set.
				if (cmbTypKh.SelectedIndex > 0)
				{
					strRowFilter = m_dvKontrahenci.RowFilter;
					
					if (!string.IsNullOrEmpty(strRowFilter))
					{
						strRowFilter += " AND ";
					}
					
					strRowFilter += string.Format("kh_Osoba = {0}", (cmbTypKh.SelectedIndex == 1) ? 0 : 1);
					
					m_dvKontrahenci.RowFilter = strRowFilter;
				}
				
				for (n = 0; n < m_dvKontrahenci.Count; n++)
				{
					view.Table.BeginLoadData();
					
					objRow = new object[view.Table.Columns.Count];
					
					objRow[0] = m_dvKontrahenci[n]["kh_Id"];
					objRow[1] = m_dvKontrahenci[n]["kh_Symbol"];
					objRow[2] = m_dvKontrahenci[n]["adr_Nazwa"];
					
					//--------------------//
					
					strAdres = m_dvKontrahenci[n]["adr_Adres"].ToString();
					if (strAdres.Length > 0)
					{
						if (m_dvKontrahenci[n]["adr_Kod"].ToString().Length > 0 || m_dvKontrahenci[n]["adr_Miejscowosc"].ToString().Length > 0)
						{
							strAdres += ", ";
						}
					}
					
					strAdres += m_dvKontrahenci[n]["adr_Kod"].ToString();
					strAdres += " ";
					strAdres += m_dvKontrahenci[n]["adr_Miejscowosc"].ToString();
					objRow[3] = strAdres.Trim();
					
					//--------------------//
					
					if (cmbSymbolT1.Text.Length > 0 && txtIloscT1.Text.Length > 0)
					{
						objRow[4] = txtIloscT1.Text;
					}
					
					if (cmbSymbolT2.Text.Length > 0 && txtIloscT2.Text.Length > 0)
					{
						objRow[5] = txtIloscT2.Text;
					}
					
					if (cmbSymbolT3.Text.Length > 0 && txtIloscT3.Text.Length > 0)
					{
						objRow[6] = txtIloscT3.Text;
					}
					
					objRow[7] = m_dvKontrahenci[n]["kh_EMail"];
					
					view.Table.Rows.Add(objRow);
					view.Table.EndLoadData();
				}
			}
			else if (cmbCechaKh.Text.Length > 0 && cmbGrupaKh.Text.Length > 0)
			{
				if (cmbTypKh.SelectedIndex > 0)
				{
					m_dvKontrahenci.RowFilter = string.Format("kh_Osoba = {0}", (cmbTypKh.SelectedIndex == 1) ? 0 : 1);
				}
				else
				{
					m_dvKontrahenci.RowFilter = string.Empty;
				}
				
				// AND: the customer needs the feature match and either "[dowolna]" (-1) as group
				// or the same group id.
				if (((ComboItem)cmbORANDKh.Items[cmbORANDKh.SelectedIndex]).Text.Trim() == "i")
				{
					for (n = 0; n < m_dvKontrahenci.Count; n++)
					{
						strRowFilter = "(ck_IdKhnt = " + m_dvKontrahenci[n]["kh_Id"].ToString() + ")";
						
						i = 0;
						Int32.TryParse(((ComboItem)cmbCechaKh.Items[cmbCechaKh.SelectedIndex]).Value.ToString(), out i);
						
						if (i > 0)
						{
							strRowFilter += " AND (ck_IdCecha = " + i.ToString() + ")";
						}
							
						m_dvCechyKh.RowFilter = strRowFilter;
						
						i = 0;
						Int32.TryParse(((ComboItem)cmbGrupaKh.Items[cmbGrupaKh.SelectedIndex]).Value.ToString(), out i);
						
						if (m_dvCechyKh.Count > 0 && (i == -1 || i.ToString() == m_dvKontrahenci[n]["kh_IdGrupa"].ToString()))
						{
							view.Table.BeginLoadData();
							
							objRow = new object[view.Table.Columns.Count];
							
							objRow[0] = m_dvKontrahenci[n]["kh_Id"];
							objRow[1] = m_dvKontrahenci[n]["kh_Symbol"];
							objRow[2] = m_dvKontrahenci[n]["adr_Nazwa"];
							
							//--------------------//
							
							strAdres = m_dvKontrahenci[n]["adr_Adres"].ToString();
							if (strAdres.Length > 0)
							{
								if (m_dvKontrahenci[n]["adr_Kod"].ToString().Length > 0 || m_dvKontrahenci[n]["adr_Miejscowosc"].ToString().Length > 0)
								{
									strAdres += ", ";
								}
							}
							
							strAdres += m_dvKontrahenci[n]["adr_Kod"].ToString();
							strAdres += " ";
							strAdres += m_dvKontrahenci[n]["adr_Miejscowosc"].ToString();
							objRow[3] = strAdres.Trim();
							
							//--------------------//
							
							if (cmbSymbolT1.Text.Length > 0 && txtIloscT1.Text.Length > 0)
							{
								objRow[4] = txtIloscT1.Text;
							}
							
							if (cmbSymbolT2.Text.Length > 0 && txtIloscT2.Text.Length > 0)
							{
								objRow[5] = txtIloscT2.Text;
							}
							
							if (cmbSymbolT3.Text.Length > 0 && txtIloscT3.Text.Length > 0)
							{
								objRow[6] = txtIloscT3.Text;
							}
							
							objRow[7] = m_dvKontrahenci[n]["kh_EMail"];
							
							view.Table.Rows.Add(objRow);
							view.Table.EndLoadData();
						}
					}
				}
				else
				{
					for (n = 0; n < m_dvKontrahenci.Count; n++)
					{
						strRowFilter = "(ck_IdKhnt = " + m_dvKontrahenci[n]["kh_Id"].ToString() + ")";
						
						i = 0;
						Int32.TryParse(((ComboItem)cmbCechaKh.Items[cmbCechaKh.SelectedIndex]).Value.ToString(), out i);
						
						if (i > 0)
						{
							strRowFilter += " AND (ck_IdCecha = " + i.ToString() + ")";
						}
							
						m_dvCechyKh.RowFilter = strRowFilter;
						
						i = 0;
						Int32.TryParse(((ComboItem)cmbGrupaKh.Items[cmbGrupaKh.SelectedIndex]).Value.ToString(), out i);
						
						// OR: the feature match, "[dowolna]" as group, or the same group id each
						// let the customer in. Since the group choice is the same for every
						// customer, "[dowolna]" lets every customer through.
						if (m_dvCechyKh.Count > 0 || i == -1 || i.ToString() == m_dvKontrahenci[n]["kh_IdGrupa"].ToString())
						{
							//--------------------//
							
							view.RowFilter = "kh_Id=" + m_dvKontrahenci[n]["kh_Id"].ToString();
							if (view.Count == 0)
							{
								bFound = false;
							}
							else
							{
								bFound = true;
							}
							
							view.RowFilter = string.Empty;
							
							//--------------------//
							
							if (bFound == false)
							{
								view.Table.BeginLoadData();
								
								objRow = new object[view.Table.Columns.Count];
								
								objRow[0] = m_dvKontrahenci[n]["kh_Id"];
								objRow[1] = m_dvKontrahenci[n]["kh_Symbol"];
								objRow[2] = m_dvKontrahenci[n]["adr_Nazwa"];
								
								//--------------------//
								
								strAdres = m_dvKontrahenci[n]["adr_Adres"].ToString();
								if (strAdres.Length > 0)
								{
									if (m_dvKontrahenci[n]["adr_Kod"].ToString().Length > 0 || m_dvKontrahenci[n]["adr_Miejscowosc"].ToString().Length > 0)
									{
										strAdres += ", ";
									}
								}
								
								strAdres += m_dvKontrahenci[n]["adr_Kod"].ToString();
								strAdres += " ";
								strAdres += m_dvKontrahenci[n]["adr_Miejscowosc"].ToString();
								objRow[3] = strAdres.Trim();
								
								//--------------------//
								
								if (cmbSymbolT1.Text.Length > 0 && txtIloscT1.Text.Length > 0)
								{
									objRow[4] = txtIloscT1.Text;
								}
								
								if (cmbSymbolT2.Text.Length > 0 && txtIloscT2.Text.Length > 0)
								{
									objRow[5] = txtIloscT2.Text;
								}
								
								if (cmbSymbolT3.Text.Length > 0 && txtIloscT3.Text.Length > 0)
								{
									objRow[6] = txtIloscT3.Text;
								}

								objRow[7] = m_dvKontrahenci[n]["kh_EMail"];
								
								view.Table.Rows.Add(objRow);
								view.Table.EndLoadData();
							}
						}
					}
				}
			}
			
			//--------------------------------------------//
			
			m_dvCechyKh.RowFilter = string.Empty;
			// Both cache filters are cleared so later lookups see every customer.
			m_dvKontrahenci.RowFilter = string.Empty;
			
			// Binds the new table and sorts it by symbol, as WczytajDane does on startup.
			myResultGrid.DataSource = view;
			
			myResultGrid.SortAscent = true;
			myResultGrid.SortedColumn = 1;
			myResultGrid.MakeSort();
			
			this.ActiveControl = myResultGrid;
			myResultGrid.Focus();
			
			// The bulk e-mail button is shown only when the grid has customers.
			if (myResultGrid.Count > 0)
			{
				cmdSendEmails.Visible = true;
			}
			else
			{
				cmdSendEmails.Visible = false;
			}
			
			//--------------------------------------------//
			
			this.Cursor = Cursor;
			lWait.Visible = false;
			this.Refresh();
		}

		#endregion
	}
}
