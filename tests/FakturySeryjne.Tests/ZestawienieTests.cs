/*
 * Every test works on its own fresh DemoDatabase, opens the main window past the NIP check through
 * Zestawienie.Otworz, and drives it the way a user would: it selects combo items with Wybierz and
 * calls private handlers by name with Kliknij. Uzytkownik collects message boxes in Komunikaty and
 * answers dialogs through handlers registered with W<T> and answers queued with Odpowiedz, so
 * these must be set up before the click that raises them. Results are checked in three places:
 * combo and grid contents, rows read back with SQL from the database, and prints and mail captured
 * by Zestawienie.Wydruki and by SerwerPoczty from a marker taken before sending. The database is
 * disposed last, after the user and the window that use it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FakturySeryjne;
using Xunit;
using static FakturySeryjne.Tests.Uzytkownik;

namespace FakturySeryjne.Tests
{
    /// <summary>Prace okna głównego (frmMain) za kontrolą NIP, na kopii bazy demo.</summary>
    [Collection("Okna")]
    public class ZestawienieTests
    {
        static string Pozycje(Control f, string cmb)
        {
            // Joins every combo item's text with commas, so the empty first entry of a symbol list
            // shows up as a leading comma, e.g. ",KALKULATOR".
            return string.Join(",", Kontrolka<ComboBox>(f, cmb).Items.Cast<object>().Select(o => o.ToString()));
        }

        // Wpisanie ilości w pole nagłówka: wejście, tekst, wyjście z pola
        static void Wpisz(frmMain f, string txt, string tekst)
        {
            // Quantity checks happen in the leave handler, so the text has to be set between the
            // enter and leave calls; writing only Text would skip the stock clamp and the "1,000"
            // formatting.
            TextBox t = Kontrolka<TextBox>(f, txt);
            Kliknij(f, "TxtIloscEnter", t, EventArgs.Empty);
            t.Text = tekst;
            Kliknij(f, "TxtIloscLeave", t, EventArgs.Empty);
        }

        /// <summary>
        /// Product filters work per header row: feature and group narrow each symbol list, joined
        /// by "and" unless the row's operator combo says "lub".
        /// </summary>
        [Fact]
        public void Towary_WedlugCechyIGrupy_NazwaIIloscObcietaDoStanu()
        {
            using (var db = new DemoDatabase())
            using (frmMain f = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            {
                Wybierz(f, "cmbCechaT1", "Promocja");
                // Promocja alone gives two symbols; adding the Elektronika group with the default
                // operator leaves only their common item, KALKULATOR.
                Assert.Equal(",PAPIER-A4,KALKULATOR", Pozycje(f, "cmbSymbolT1"));
                Wybierz(f, "cmbGrupaT1", "Elektronika");
                Assert.Equal(",KALKULATOR", Pozycje(f, "cmbSymbolT1"));
                Wybierz(f, "cmbORANDT1", "lub");
                // With "lub" the sets are united: Promocja {PAPIER-A4, KALKULATOR} plus
                // Elektronika {TONER-HP, KALKULATOR} gives three symbols.
                Assert.Equal(",PAPIER-A4,TONER-HP,KALKULATOR", Pozycje(f, "cmbSymbolT1"));
                Wybierz(f, "cmbGrupaT2", "Usługi");
                // Row 2 has its own filters, so row 1's choices do not affect its list.
                Assert.Equal(",SERWIS", Pozycje(f, "cmbSymbolT2"));

                Wybierz(f, "cmbSymbolT1", "TONER-HP");
                Assert.Equal("Toner HP 85A", Kontrolka<TextBox>(f, "txtNazwaT1").Text);
                // Choosing a symbol fills the name and sets a default quantity of 1, shown with
                // three decimals.
                Assert.Equal("1,000", Kontrolka<TextBox>(f, "txtIloscT1").Text);
                Wpisz(f, "txtIloscT1", "5");
                // 5 toners are asked for but the stock is 2, so the leave handler cuts the value
                // to 2,000 and raises one warning message.
                Assert.Equal("2,000", Kontrolka<TextBox>(f, "txtIloscT1").Text);
                Assert.Contains("jest większa od stanu w magazynie", Assert.Single(u.Komunikaty));

                Wybierz(f, "cmbCechaT3", "Nowość");
                Wybierz(f, "cmbGrupaT3", "Usługi");
                Assert.Equal(",SERWIS", Pozycje(f, "cmbSymbolT3"));
                Wybierz(f, "cmbSymbolT3", "SERWIS");
                Wpisz(f, "txtIloscT3", "40");
                // SERWIS keeps the typed "40" unformatted and unclamped, and no second message is
                // added to the one from row 1.
                Assert.Equal("40", Kontrolka<TextBox>(f, "txtIloscT3").Text);
                Assert.Single(u.Komunikaty);
            }
        }

        /// <summary>
        /// Contractor filters refill the grid, which also shows the current header quantities in
        /// its w_T1..w_T3 columns.
        /// </summary>
        [Fact]
        public void Kontrahenci_WedlugTypuCechyIGrupy_ZBiezacymiIlosciami()
        {
            using (var db = new DemoDatabase())
            using (frmMain f = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            {
                Wybierz(f, "cmbGrupaT1", "Artykuły biurowe");
                Wybierz(f, "cmbSymbolT1", "PAPIER-A4");
                Wpisz(f, "txtIloscT1", "3");

                Wybierz(f, "cmbTypKh", "Firmy");
                // With a type but no group chosen the grid stays empty; picking "[dowolna]" is
                // what fills it.
                Assert.Empty(Lista.Siatka(f).dataView);
                Wybierz(f, "cmbGrupaKh", "[dowolna]");
                // Each row lists symbol and the three quantity columns separated by spaces, so
                // empty T2 and T3 leave two trailing spaces after the 3 typed for row 1.
                Assert.Equal("ALFA 3  |BETA 3  |BRIT 3  |DELTA 3  |GAMMA 3  ", Lista.Wiersze(f, "kh_Symbol,w_T1,w_T2,w_T3"));
                Assert.Equal("Alfa Sp. z o.o.|ul. Długa 5, 31-147 Kraków|biuro@alfa.example.pl", string.Join("|", new[] { "adr_Nazwa", "w_Adres", "kh_EMail" }.Select(k => Lista.Siatka(f).dataView[0][k])));
                Wybierz(f, "cmbTypKh", "Osoby");
                Assert.Equal("KOWALSKI|NOWAK", Lista.Wiersze(f, "kh_Symbol"));

                Wybierz(f, "cmbTypKh", "Kontrahenci");
                Wybierz(f, "cmbGrupaKh", "");
                Wybierz(f, "cmbCechaKh", "[dowolna]");
                // With the Kontrahenci type and any feature, five contractors match; BRIT and
                // NOWAK drop out.
                Assert.Equal("ALFA|BETA|DELTA|GAMMA|KOWALSKI", Lista.Wiersze(f, "kh_Symbol"));
                Wybierz(f, "cmbCechaKh", "VIP");
                Assert.Equal("ALFA|GAMMA", Lista.Wiersze(f, "kh_Symbol"));
                Wybierz(f, "cmbGrupaKh", "Hurt");
                Assert.Equal("ALFA", Lista.Wiersze(f, "kh_Symbol"));
                Wybierz(f, "cmbORANDKh", "lub");
                // VIP gives {ALFA, GAMMA} and Hurt alone must be {ALFA, BETA, DELTA}: "and" keeps
                // ALFA, "lub" yields the union of four.
                Assert.Equal("ALFA|BETA|DELTA|GAMMA", Lista.Wiersze(f, "kh_Symbol"));
                Assert.Empty(u.Komunikaty);
            }
        }

        /// <summary>
        /// Return on the grid opens frmChange for the current row only, and its new quantities go
        /// through the same stock clamp as the header.
        /// </summary>
        [Fact]
        public void ZmianaIlosci_JednegoWiersza_ObcietaDoStanu()
        {
            using (var db = new DemoDatabase())
            using (frmMain f = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            {
                Wybierz(f, "cmbGrupaT1", "Elektronika");
                Wybierz(f, "cmbSymbolT1", "TONER-HP");
                Wybierz(f, "cmbGrupaT2", "Artykuły biurowe");
                Wybierz(f, "cmbSymbolT2", "PAPIER-A4");
                Wybierz(f, "cmbTypKh", "Firmy");
                Wybierz(f, "cmbGrupaKh", "Hurt");
                Sirius.GridView lista = Lista.Siatka(f);
                IntPtr uchwyt = lista.Handle; // lista na ekranie
                // Rows come sorted ALFA, BETA, DELTA, so index 1 selects BETA.
                lista.CurrentRowIndex = 1;

                u.W<frmChange>(d =>
                {
                    // The dialog starts with the header quantities; row 3 has no product, so its
                    // field is empty and disabled.
                    Assert.Equal("1,000|1,000|", Kontrolka<TextBox>(d, "txtIloscT1").Text + "|" + Kontrolka<TextBox>(d, "txtIloscT2").Text + "|" + Kontrolka<TextBox>(d, "txtIloscT3").Text);
                    Assert.False(Kontrolka<TextBox>(d, "txtIloscT3").Enabled);
                    Kontrolka<TextBox>(d, "txtIloscT1").Text = "5";
                    // An empty quantity removes that product from BETA's row instead of keeping
                    // the previous value.
                    Kontrolka<TextBox>(d, "txtIloscT2").Text = "";
                    d.AcceptButton.PerformClick();
                });
                // The key handler is invoked directly with a null sender, and the registered
                // frmChange handler answers the dialog it opens.
                Kliknij(f, "MyResultGridKeyDown", null, new KeyEventArgs(Keys.Return));

                // Only BETA changes: its 5 toners are cut to the stock of 2 and its T2 becomes
                // empty, while ALFA and DELTA keep 1 and 1.
                Assert.Equal("ALFA 1 1 |BETA 2  |DELTA 1 1 ", Lista.Wiersze(f, "kh_Symbol,w_T1,w_T2,w_T3"));
                Assert.Contains("[TONER-HP] jest większa od stanu", Assert.Single(u.Komunikaty));
            }
        }

        static string Historia(frmMain f)
        {
            // Reads the table behind the history view and joins document, contractor, value, print
            // and email flags, contractor email and type per row.
            return Lista.Wiersze(Pole<DataView>(f, "m_dvHistoria").Table, "w_Dokument,w_Kontrahent,w_Wartosc,w_Print,w_Email,w_KontrahentEmail,w_Typ");
        }

        /// <summary>
        /// One series for the three Hurt firms with print and email on, then a second series that
        /// checks stock is consumed between invoices.
        /// </summary>
        [Fact]
        public void Seria_FakturyZCenaZPolaKredytemWydrukiemIEmailemPoKazdej()
        {
            using (var db = new DemoDatabase())
            {
                // cena z pola własnego 1 kontrahenta (ALFA: 16,50 brutto)
                db.Execute("UPDATE adr__Ewid SET adr_NrLokalu = '1', adr_Miejscowosc = '0' WHERE adr_Symbol = 'FAKTURY_SERYJNE'");
                using (frmMain f = Zestawienie.Otworz(db))
                using (var u = new Uzytkownik())
                {
                    Wybierz(f, "cmbGrupaT1", "Artykuły biurowe");
                    Wybierz(f, "cmbSymbolT1", "PAPIER-A4");
                    // Two sheets of paper for every contractor in the series.
                    Wpisz(f, "txtIloscT1", "2");
                    Wybierz(f, "cmbGrupaT2", "Usługi");
                    Wybierz(f, "cmbSymbolT2", "SERWIS");
                    Wybierz(f, "cmbTypKh", "Firmy");
                    Wybierz(f, "cmbGrupaKh", "Hurt");
                    Kontrolka<CheckBox>(f, "chPrint").Checked = true;
                    Kontrolka<CheckBox>(f, "chEmail").Checked = true;

                    var znacznik = SerwerPoczty.Znacznik();
                    // Two Yes answers are queued for the message boxes that come before the email
                    // body window; the handler then fills the extra text and confirms.
                    u.Odpowiedz(DialogResult.Yes, DialogResult.Yes).W<frmEmailBody>(d =>
                    {
                        Kontrolka<TextBox>(d, "txtTresc").Text = "Dziękujemy za zakupy.";
                        Kontrolka<Button>(d, "cmdOK").PerformClick();
                    });
                    // Generation runs inside Wydruki so the print files it writes are collected
                    // before the folder is removed.
                    string[] wydruki = Zestawienie.Wydruki(() => Kliknij(f, "CmdGenerateClick"));

                    // Document numbers carry the current year, so the expected strings are built
                    // from it.
                    int nRok = DateTime.Today.Year;
                    // ALFA uses the price from its own field: 2 × 16.50 + 1 × 16.50 = 49.50; BETA
                    // and DELTA use list prices: 2 × 22.14 + 147.60 = 191.88. BETA has no credit
                    // and no payment term, while ALFA and DELTA get their full value on credit
                    // with a 14-day term.
                    Assert.Equal(string.Format("FS 7/{0} ALFA 49.50 49.50 14 3|FS 8/{0} BETA 191.88 0.00 0|FS 9/{0} DELTA 191.88 191.88 14 3", nRok),
                        db.Scalar("SELECT string_agg(concat_ws(' ', dok_NrPelny, kh_Symbol, dok_WartBrutto::numeric(9,2), dok_KwKredyt::numeric(9,2), dok_PlatTermin::date - dok_DataWyst::date, dok_KredytId), '|' ORDER BY dok_Id)"
                            + " FROM dok__Dokument JOIN kh__Kontrahent ON kh_Id = dok_PlatnikId WHERE dok_Id > 32"));
                    // Positions are ordered by document and line, two per invoice: paper quantity
                    // 2, then one service.
                    Assert.Equal("2 16.50|1 16.50|2 22.14|1 147.60|2 22.14|1 147.60",
                        db.Scalar("SELECT string_agg(concat_ws(' ', ob_Ilosc::float, ob_CenaBrutto::numeric(9,2)), '|' ORDER BY ob_DokHanId, ob_DokHanLp) FROM dok_Pozycja WHERE ob_DokHanId > 32"));

                    // One print per issued document, all with the same template and the operator
                    // named as issuer.
                    Assert.Equal(3, wydruki.Length);
                    Assert.All(wydruki, w => Assert.Contains("Wzorzec wydruku: Faktura VAT z logo firmy", w));
                    Assert.Contains("Dokument FS 7/" + nRok, wydruki[0]);
                    Assert.Contains("Wystawił: Jan Kowalczyk", wydruki[0]);

                    // DELTA has no email address, so only two messages arrive; sorting by subject
                    // puts FS 7 first.
                    var poczta = SerwerPoczty.Od(znacznik).OrderBy(w => w.Temat).ToList();
                    Assert.Equal("biuro@alfa.example.pl|faktury@beta.example.pl", string.Join("|", poczta.Select(w => w.Do)));
                    Assert.Equal("Informacja o wystawionej fakturze FS 7/" + nRok, poczta[0].Temat);
                    Assert.Contains("Demo Handel - faktury", poczta[0].Naglowki["From"]);
                    Assert.Equal("FS_7_" + nRok + ".pdf", Assert.Single(poczta[0].Zalaczniki));
                    // The body carries the amount in Polish format, 49,50, and ALFA's message
                    // lists its unpaid documents, which BETA's does not.
                    Assert.Contains("na kwotę 49,50", poczta[0].Tresc);
                    Assert.Contains("Dziękujemy za zakupy.", poczta[1].Tresc);
                    Assert.Contains("Niezapłacone dokumenty:", poczta[0].Tresc);
                    Assert.Contains("FS 7/" + nRok + " | ", poczta[0].Tresc);
                    Assert.DoesNotContain("Niezapłacone", poczta[1].Tresc);

                    // The last message is the summary: 3 issued, 3 printed, 2 notifications sent.
                    Assert.Equal("Wystawiono dokumentów: 3\nWydrukowano dokumentów: 3\nWysłano powiadomień: 2", u.Komunikaty.Last());
                    // The history marks DELTA as printed but not emailed, with an empty address.
                    Assert.Equal("FS 7 Alfa Sp. z o.o. 49,5 1 1 biuro@alfa.example.pl 2|FS 8 Beta S.A. 191,88 1 1 faktury@beta.example.pl 2|FS 9 Delta s.c. 191,88 1 0  2", Historia(f));

                    // toner (na stanie 2) po sztuce dla trzech firm: wydane sztuki pomniejszają stan, trzecia faktura jest bez tonera
                    Kontrolka<CheckBox>(f, "chPrint").Checked = Kontrolka<CheckBox>(f, "chEmail").Checked = false;
                    Wybierz(f, "cmbGrupaT1", "Elektronika");
                    Wybierz(f, "cmbSymbolT1", "TONER-HP");
                    // Only one Yes is queued here, since email is switched off and no question
                    // about extra email text is asked.
                    u.Odpowiedz(DialogResult.Yes);
                    Kliknij(f, "CmdGenerateClick");
                    // The first two invoices get one toner each and use up the stock of 2, so the
                    // third invoice has no toner position.
                    Assert.Equal("36 1|37 1", db.Scalar("SELECT string_agg(concat_ws(' ', ob_DokHanId, ob_Ilosc::float), '|' ORDER BY ob_DokHanId) FROM dok_Pozycja WHERE ob_DokHanId > 35 AND ob_TowId = 3"));
                }
            }
        }

        [Fact]
        public void Seria_ParagonyImienneWybraneWPytaniu_WydrukIEmailPoSerii()
        {
            using (var db = new DemoDatabase())
            {
                // Settings rows are changed directly in the database before the window reads its
                // parameters in Otworz.
                db.Execute("UPDATE adr__Ewid SET adr_Gmina = '1', adr_Powiat = '1' WHERE adr_Symbol = 'FAKTURY_SERYJNE'");
                db.Execute("UPDATE adr__Ewid SET adr_NrDomu = '1' WHERE adr_Symbol = 'FAKTURY_SERYJNE2'");
                const string strKwoty = "SELECT string_agg(dok_KwDoZaplaty::text, '|' ORDER BY dok_Id) FROM dok__Dokument WHERE dok_Id <= 32";
                // Amounts due on documents that already exist are saved so the end of the run can
                // show the series left them unchanged.
                object kwoty = db.Scalar(strKwoty);
                using (frmMain f = Zestawienie.Otworz(db))
                using (var u = new Uzytkownik())
                {
                    // podmiot ze specjalną kwotą do zapłaty: kwota trafia na zapisany paragon, nie na ostatnią FS
                    typeof(frmMain).GetField("bSyderen", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(f, true);
                    Wybierz(f, "cmbGrupaT1", "Elektronika");
                    Wybierz(f, "cmbSymbolT1", "KALKULATOR");
                    Wybierz(f, "cmbTypKh", "Osoby");
                    Wybierz(f, "cmbGrupaKh", "[dowolna]");
                    Kontrolka<CheckBox>(f, "chPrint").Checked = true;
                    Kontrolka<CheckBox>(f, "chEmail").Checked = true;
                    // With the attachment box cleared, the mail is sent without a PDF.
                    Kontrolka<CheckBox>(f, "chAttachment").Checked = false;

                    var znacznik = SerwerPoczty.Znacznik();
                    u.W<frmWyborTypuDokumentu>(d =>
                    {
                        // The document type dialog picks named receipts (PAi) instead of invoices.
                        Kontrolka<RadioButton>(d, "rbPAi").Checked = true;
                        d.AcceptButton.PerformClick();
                    });
                    string[] wydruki = Zestawienie.Wydruki(() => Kliknij(f, "CmdGenerateClick"));

                    int nRok = DateTime.Today.Year;
                    // One KALKULATOR receipt for each person, 55.35 each.
                    Assert.Equal(string.Format("PAi 4/{0} KOWALSKI 55.35|PAi 5/{0} NOWAK 55.35", nRok),
                        db.Scalar("SELECT string_agg(concat_ws(' ', dok_NrPelny, kh_Symbol, dok_WartBrutto::numeric(9,2)), '|' ORDER BY dok_Id)"
                            + " FROM dok__Dokument JOIN kh__Kontrahent ON kh_Id = dok_PlatnikId WHERE dok_Id > 32"));
                    Assert.Equal(2, wydruki.Length);
                    Assert.Contains("Dokument PAi 4/" + nRok, wydruki[0]);
                    // NOWAK has no email address, so KOWALSKI gets the only message, whose subject
                    // names the receipt.
                    Wiadomosc w = Assert.Single(SerwerPoczty.Od(znacznik));
                    Assert.Equal("jan.kowalski@example.pl", w.Do);
                    Assert.Contains("PAi 4/" + nRok, w.Temat);
                    Assert.Empty(w.Zalaczniki);
                    // The email text question appears among the messages, and no frmEmailBody
                    // handler is registered.
                    Assert.Equal(new[] { "Czy dołączyć dodatkową treść do wysyłanych wiadomości email?", "Wystawiono dokumentów: 2\nWydrukowano dokumentów: 2\nWysłano powiadomień: 1" }, u.Komunikaty);
                    Assert.Equal("PAi 4 Jan Kowalski 55,35 1 1 jan.kowalski@example.pl 21|PAi 5 Anna Nowak 55,35 1 0  21", Historia(f));
                    // Comparing the snapshot shows that setting bSyderen did not alter any earlier
                    // document's amount due.
                    Assert.Equal(kwoty, db.Scalar(strKwoty));
                }
            }
        }

        /// <summary>
        /// Mass mail goes to every listed contractor that has an address: 7 rows give 5 recipients.
        /// </summary>
        [Fact]
        public void KorespondencjaSeryjna_DoKazdegoKontrahentaZListyZEmailem()
        {
            using (var db = new DemoDatabase())
            using (frmMain f = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            {
                Wybierz(f, "cmbGrupaKh", "[dowolna]");
                Assert.Equal(7, Lista.Siatka(f).dataView.Count);

                var znacznik = SerwerPoczty.Znacznik();
                u.W<frmEmail>(d =>
                {
                    Kontrolka<TextBox>(d, "txtTemat").Text = "Nowy cennik";
                    Kontrolka<TextBox>(d, "txtTresc").Text = "Od poniedziałku obowiązuje nowy cennik.";
                    Kontrolka<Button>(d, "cmdOK").PerformClick();
                });
                Kliknij(f, "CmdSendEmailsClick");

                var poczta = SerwerPoczty.Od(znacznik);
                // Addresses are sorted because the order of sending is not asserted.
                Assert.Equal("biuro@alfa.example.pl|einkauf@gamma.example.de|faktury@beta.example.pl|jan.kowalski@example.pl|orders@brit.example.co.uk",
                    string.Join("|", poczta.Select(w => w.Do).OrderBy(d => d)));
                Assert.All(poczta, w => Assert.Equal("Nowy cennik", w.Temat));
                Assert.All(poczta, w => Assert.Contains("Od poniedziałku obowiązuje nowy cennik.", w.Tresc));
            }
        }

        /// <summary>
        /// Settings saved in frmParametry are used by the next series without reopening the window.
        /// </summary>
        [Fact]
        public void Parametry_NoweUstawieniaObowiazujaOdRazu()
        {
            using (var db = new DemoDatabase())
            using (frmMain f = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            {
                Wybierz(f, "cmbGrupaT1", "Artykuły biurowe");
                Wybierz(f, "cmbSymbolT1", "SEGREGATOR");
                Wybierz(f, "cmbGrupaKh", "Detal");

                u.W<frmParametry>(d =>
                {
                    Kontrolka<CheckBox>(d, "chQuestion").Checked = true;
                    d.AcceptButton.PerformClick();
                });
                Kliknij(f, "CmdParametersClick");
                // The question checkbox is saved in the second settings row, the same field set
                // directly in the receipts test.
                Assert.Equal("1", db.Scalar("SELECT adr_NrDomu FROM adr__Ewid WHERE adr_Symbol = 'FAKTURY_SERYJNE2'"));

                // seria pyta teraz o rodzaj dokumentów (a nie komunikatem); rezygnacja niczego nie wystawia
                string info = null;
                u.W<frmWyborTypuDokumentu>(d =>
                {
                    info = Kontrolka<Label>(d, "lInfo").Text;
                    // Cancelling the type dialog stops the series before any document, print or
                    // message.
                    d.CancelButton.PerformClick();
                });
                Kliknij(f, "CmdGenerateClick");
                // The dialog's info label reports the prepared items: SEGREGATOR for the two Detal
                // contractors.
                Assert.StartsWith("Przygotowano 2 pozycje.", info);
                Assert.Empty(u.Komunikaty);
                Assert.Equal(0L, db.Scalar("SELECT COUNT(*) FROM dok__Dokument WHERE dok_Id > 32"));
            }
        }

        /// <summary>
        /// Each button opens its window; every handler records the title and closes the window so
        /// the click can return.
        /// </summary>
        [Fact]
        public void OknaDokumentowIPrzypomnien_Otwieraja()
        {
            using (var db = new DemoDatabase())
            using (frmMain f = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            {
                var okna = new System.Collections.Generic.List<string>();
                u.W<frmHistory>(d => { okna.Add(d.Text); d.Close(); })
                    .W<frmWysylkaFV>(d => { okna.Add(d.Text); d.Close(); })
                    .W<frmNaleznosci>(d => { okna.Add(d.Text); d.Close(); });
                Kliknij(f, "CmdHistoryClick");
                Kliknij(f, "CmdSendDocumentsClick");
                Kliknij(f, "CmdSendNaleznosciClick");
                // Titles end in a " - " suffix, so they are compared only up to its last
                // occurrence.
                Assert.Equal(new[] { "Dotychczas wystawione dokumenty", "Wysyłka/Wydruk FAVat lub PAi", "Przypomnienia o należnościach" },
                    okna.Select(t => t.Substring(0, t.LastIndexOf(" - "))));
            }
        }
    }
}
