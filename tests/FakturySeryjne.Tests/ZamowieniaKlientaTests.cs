/*
 * These xUnit tests drive the customer-order list window against a DemoDatabase. They open the
 * window and change its warehouse and period selectors, then filter, check and sort rows. They
 * also issue documents and compare both the summary lines and the new dok__Dokument rows with
 * expected strings. Wystaw answers the modal dialogs that issuing opens, and Dokumenty flattens
 * the new documents into one comparable line. Each test creates its own database and closes the
 * form before that database is disposed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using FakturySeryjne;
using Xunit;
using static FakturySeryjne.Tests.Uzytkownik;

namespace FakturySeryjne.Tests
{
    /// <summary>
    /// xUnit runs the tests of one named collection one after another, so these window tests never
    /// open forms in parallel with each other.
    /// </summary>
    [Collection("Okna")]
    public class ZamowieniaKlientaTests
    {
        /// <summary>
        /// Appended to full document numbers, so removing it keeps expected strings such as "FS 7"
        /// independent of the current year.
        /// </summary>
        static readonly string s_Rok = "/" + DateTime.Today.Year;

        /// <summary>
        /// The handlers are registered before MnWystawClick because issuing opens the dialogs
        /// modally during the click. If pai is null, no type-choice handler is set, so the test
        /// expects the settings not to ask for a type. True picks rbPAi and false picks rbFS.
        /// </summary>
        static string[] Wystaw(Form frm, bool? pai = null)
        {
            string[] linie = null;
            using (Uzytkownik u = new Uzytkownik())
            {
                if (pai != null)
                {
                    u.W<frmWyborTypuDokumentu>(f =>
                    {
                        Kontrolka<RadioButton>(f, pai.Value ? "rbPAi" : "rbFS").Checked = true;
                        f.AcceptButton.PerformClick();
                    });
                }
                u.W<frmPodsumowanie>(f =>
                {
                    // The summary lines are read before OK closes the form, so the return value
                    // holds everything shown there. It stays null if the summary never opens.
                    linie = Lista.Podsumowanie(f);
                    f.AcceptButton.PerformClick();
                });
                Kliknij(frm, "MnWystawClick");
            }
            return linie;
        }

        // Nowe dokumenty: numer, podtytuł, kategoria, rodzaj transakcji VAT, państwo WSTO, stawki pozycji, brutto, gotówka, kredyt (forma, termin w dniach), do dokumentu
        static string Dokumenty(DemoDatabase db, int odId)
        {
            // Selects every document with dok_Id at or above odId, one line each, joined with '|'
            // in id order. concat_ws skips NULLs, so a missing category, WSTO country or target
            // document leaves no gap. The numeric(9,2) casts print 464.94 rather than a longer
            // decimal. The term prints as days from today, so "3 14" means credit id 3 due in 14
            // days. The tests pass 33 because the demo data ends at id 32.
            return db.Scalar("SELECT string_agg(concat_ws(' ', dok_NrPelny, dok_Podtytul, kat_Nazwa, kat_Podtytul, dok_TransakcjaRodzajOperacjiVat, dok_WSTOPanstwoKonsumentaId,"
                + " (SELECT 'vat' || string_agg(ob_VatId::text, ',') FROM dok_Pozycja WHERE ob_DokHanId = dok_Id), dok_WartBrutto::numeric(9,2), dok_KwGotowka::numeric(9,2),"
                + " dok_KwKredyt::numeric(9,2), dok_KredytId, CAST(dok_PlatTermin AS date) - CURRENT_DATE, dok_DoDokNrPelny), '|' ORDER BY dok_Id)"
                + " FROM dok__Dokument LEFT JOIN sl_Kategoria ON kat_Id = dok_KatId WHERE dok_Id >= " + odId).ToString().Replace(s_Rok, "");
        }

        [Fact]
        public void Lista_OkresMagazynFiltrZaznaczanieISortowanie()
        {
            using (var db = new DemoDatabase())
            {
                // The first opening leaves three fakturyseryjne_ tables in the database, which the
                // next assert counts.
                frmZamowieniaKlienta frm = Zestawienie.Otworz<frmZamowieniaKlienta>(Zestawienie.Otworz(db));
                // dziś, magazyn domyślny (MAG): bez ZK 3 ze sklepu, ZK 6 sprzed 40 dni i zrealizowanego ZK 7
                Assert.Equal("ZK 1|ZK 2|ZK 4|ZK 5", Lista.Wiersze(frm, "dok_NrPelny"));
                Assert.Equal(3L, db.Scalar("SELECT COUNT(*) FROM information_schema.tables WHERE table_name LIKE 'fakturyseryjne_%'"));

                // Index 0 of the warehouse combo drops the warehouse restriction, so shop order ZK
                // 3 joins the list.
                Wybierz(frm, "tcmbMagazyn", 0);
                Assert.Equal("ZK 1|ZK 2|ZK 3|ZK 4|ZK 5", Lista.Wiersze(frm, "dok_NrPelny"));

                // The Uzytkownik handler answers the date-range dialog that period option 8 opens,
                // using 45 to 1 days ago.
                using (new Uzytkownik().Okres(DateTime.Today.AddDays(-45), DateTime.Today.AddDays(-1)))
                {
                    Wybierz(frm, "tcmbOkres", 8);
                }
                // Only ZK 6, dated 40 days back, falls in that range.
                Assert.Equal("ZK 6", Lista.Wiersze(frm, "dok_NrPelny"));
                Assert.Equal(string.Format("od {0:dd-MM-yyyy} do {1:dd-MM-yyyy}", DateTime.Today.AddDays(-45), DateTime.Today.AddDays(-1)), Pole<ToolStripItem>(frm, "lOkres").Text);

                // Option 9 covers both earlier orders and today's, but completed ZK 7 still stays
                // out.
                Wybierz(frm, "tcmbOkres", 9);
                Assert.Equal("ZK 1|ZK 2|ZK 3|ZK 4|ZK 5|ZK 6", Lista.Wiersze(frm, "dok_NrPelny"));

                // filtr tekstu, zaznaczenie widocznych, odznaczenie spacją
                using (new Uzytkownik().W<frmFilterDokumenty>(f =>
                {
                    f.txtKontrahent.Text = "ta";
                    f.AcceptButton.PerformClick();
                }))
                {
                    Kliknij(frm, "MnFilterClick");
                }
                // The contractor text filter "ta" leaves two rows visible.
                Assert.Equal("ZK 3|ZK 6", Lista.Wiersze(frm, "dok_NrPelny"));
                Kliknij(frm, "MnZaznaczWszystkieClick");
                Lista.Zaznacz(frm, "dok_NrPelny", "ZK 6");
                // Select-all checks only the visible rows, and Lista.Zaznacz then toggles ZK 6 off
                // again, so only ZK 3 keeps the asterisk.
                Assert.Equal("ZK 3*|ZK 6", Lista.Wiersze(frm, "dok_NrPelny"));
                // The middle counter matches the two visible rows and the last matches the one
                // checked row.
                Assert.Equal("6/2/1", Lista.Liczniki(frm));

                Kliknij(frm, "MnDeleteFilterClick");
                // After the filter is removed all six rows show, and the checked count drops to 0.
                Assert.Equal("6/6/0", Lista.Liczniki(frm));

                // sortowanie z menu: kontrahent malejąco, potem wartość rosnąco
                Kliknij(frm, "SortList", Pole<ToolStripMenuItem>(frm, "mnKontrahent"), EventArgs.Empty);
                // SortList takes the clicked menu item as sender. A column item followed by a
                // direction item sets the sort order.
                Kliknij(frm, "SortList", Pole<ToolStripMenuItem>(frm, "mnMalejaco"), EventArgs.Empty);
                Assert.Equal("ZK 2|ZK 4|ZK 6|ZK 5|ZK 3|ZK 1", Lista.Wiersze(frm, "dok_NrPelny"));
                // A second column-and-direction choice replaces the earlier sort instead of adding
                // to it.
                Kliknij(frm, "SortList", Pole<ToolStripMenuItem>(frm, "mnWartosc"), EventArgs.Empty);
                Kliknij(frm, "SortList", Pole<ToolStripMenuItem>(frm, "mnRosnaco"), EventArgs.Empty);
                Assert.Equal("ZK 6|ZK 3|ZK 2|ZK 5|ZK 4|ZK 1", Lista.Wiersze(frm, "dok_NrPelny"));
                frm.Close();

                // okno otwiera się ponownie (tabele ustawień już są)
                frm = Zestawienie.Otworz<frmZamowieniaKlienta>(Zestawienie.Otworz(db));
                // The reopened window shows the default warehouse and today's period again, so
                // neither earlier selection is kept.
                Assert.Equal("ZK 1|ZK 2|ZK 4|ZK 5", Lista.Wiersze(frm, "dok_NrPelny"));
                frm.Close();
            }
        }

        [Fact]
        public void Wystaw_DokumentyWedlugRegul()
        {
            using (var db = new DemoDatabase())
            {
                frmZamowieniaKlienta frm = Zestawienie.Otworz<frmZamowieniaKlienta>(Zestawienie.Otworz(db));
                // Listing category 3 as retail makes ZK 3 produce a PAi and an FSd that points
                // back to it.
                db.Execute("INSERT INTO fakturyseryjne_KategorieZKDetal VALUES (3)");
                Wybierz(frm, "tcmbMagazyn", 0);
                Wybierz(frm, "tcmbOkres", 9);
                Kliknij(frm, "MnZaznaczWszystkieClick");

                // With default settings no type question is expected, so pai stays null.
                string[] linie = Wystaw(frm);

                // The totals count FS 7, FS 8, FS 9 and FSd 2 as four invoices, and PAi 4 and PAi
                // 5 as two receipts.
                Assert.Equal(new[]
                {
                    "Zamówienie ZK 1: wystawiono dokument FS 7",
                    "Zamówienie ZK 2: wystawiono dokument PAi 4",
                    "Zamówienie ZK 3: wystawiono dokument PAi 5",
                    "Zamówienie ZK 3: wystawiono dokument FSd 2",
                    "Zamówienie ZK 4: wystawiono dokument FS 8",
                    "Zamówienie ZK 5: wystawiono dokument FS 9",
                    "Zamówienie 'ZK 6' nie może być zrealizowane, gdyż kontrahent nie ma przypisanego państwa.",
                    "Wystawiono: faktur - 4, paragonów imiennych - 2."
                }, linie);
                // PL z NIP: FS z kategorią firm i płatnością z ZK; PL bez NIP: PAi z kategorią stawki VAT;
                // kategoria detaliczna: PAi i FSd do niego; UE z OSS: FS ze stawką zagraniczną; GB: FS wg ustawień
                Assert.Equal("FS 7 ZK 1 Sprzedaż hurtowa vat1 464.94 0.00 464.94 3 14"
                    + "|PAi 4 ZK 2 Stawka VAT - 23 PL Stawka VAT - 23 PL vat1 36.54 36.54 0.00 0"
                    + "|PAi 5 ZK 3 Stawka VAT - 23 PL Stawka VAT - 23 PL vat1 22.14 22.14 0.00 0 FSd 2"
                    + "|FSd 2 ZK 3 Sprzedaż hurtowa vat1 22.14 0.00 0.00 0 PAi 5"
                    + "|FS 8 ZK 4 Sprzedaż hurtowa 23 2 vat6 107.10 0.00 0.00 0"
                    + "|FS 9 ZK 5 Sprzedaż hurtowa 1 vat7 45.00 0.00 0.00 0", Dokumenty(db, 33));
                // Orders that got a document leave the list, while ZK 6, which failed, stays
                // without its check mark.
                Assert.Equal("ZK 6", Lista.Wiersze(frm, "dok_NrPelny"));
                Assert.Equal("1/1/0", Lista.Liczniki(frm));
                Assert.True(frm.NeedRefresh);
                frm.Close();
            }
        }

        [Fact]
        public void Wystaw_PytanieOTypDokumentu()
        {
            using (var db = new DemoDatabase())
            {
                // Changes one column of the settings row so that issuing asks for the document
                // type.
                db.Execute("UPDATE adr__Ewid SET adr_Skrytka = '1' WHERE adr_Symbol = 'FAKTURY_SERYJNE3'");
                frmZamowieniaKlienta frm = Zestawienie.Otworz<frmZamowieniaKlienta>(Zestawienie.Otworz(db));
                Lista.Zaznacz(frm, "dok_NrPelny", "ZK 1", "ZK 4");

                // Anuluj: nic nie powstaje
                using (new Uzytkownik().W<frmWyborTypuDokumentu>(f => f.CancelButton.PerformClick()))
                {
                    Kliknij(frm, "MnWystawClick");
                }
                // Cancelling the type dialog creates nothing, so the highest id stays at the
                // demo's 32.
                Assert.Equal(32, db.Scalar("SELECT MAX(dok_Id) FROM dok__Dokument"));

                // PAi także dla firmy z NIP; klient UE z OSS nie dostaje PAi
                Assert.Equal(new[]
                {
                    "Zamówienie ZK 1: wystawiono dokument PAi 4",
                    "Z zamówienia 'ZK 4' nie można wystawić PAi, gdyż wybrany rodzaj transakcji VAT jest nieodpowiedni.",
                    "Wystawiono: faktur - 0, paragonów imiennych - 1."
                }, Wystaw(frm, true));
                // ZK 1 is gone after its PAi, but the refused ZK 4 remains listed.
                Assert.Equal("ZK 2|ZK 4|ZK 5", Lista.Wiersze(frm, "dok_NrPelny"));

                // FS także dla osoby bez NIP, z kategorią FS dla osób
                Lista.Zaznacz(frm, "dok_NrPelny", "ZK 2");
                // The same window issues again after a reselection, and invoice numbering
                // continues at FS 7.
                Assert.Equal(new[] { "Zamówienie ZK 2: wystawiono dokument FS 7", "Wystawiono: faktur - 1, paragonów imiennych - 0." }, Wystaw(frm, false));
                Assert.Equal("PAi 4 ZK 1 Stawka VAT - 23 PL Stawka VAT - 23 PL vat1 464.94 464.94 0.00 0"
                    + "|FS 7 ZK 2 Sprzedaż detaliczna vat1 36.53 0.00 0.00 0", Dokumenty(db, 33));
                frm.Close();
            }
        }

        [Fact]
        public void Wystaw_KlienciUEIWielkiejBrytaniiWedlugUstawien()
        {
            using (var db = new DemoDatabase())
            {
                // UE bez OSS: WDT; GB bez rodzaju dokumentu
                db.Execute("UPDATE adr__Ewid SET adr_Gmina = '2', adr_Kod = '0' WHERE adr_Symbol = 'FAKTURY_SERYJNE3'");
                // The settings row is changed before the window opens, so the first load already
                // sees it.
                frmZamowieniaKlienta frm = Zestawienie.Otworz<frmZamowieniaKlienta>(Zestawienie.Otworz(db));
                // Lista.Zaznacz checks exactly the two orders named.
                Lista.Zaznacz(frm, "dok_NrPelny", "ZK 4", "ZK 5");
                Assert.Equal(new[]
                {
                    "Zamówienie ZK 4: wystawiono dokument FS 7",
                    "Zamówienie 'ZK 5': Brak ustawionego domyślnego dokumentu sprzedaży dla klienta z Wielkiej Brytanii.",
                    "Wystawiono: faktur - 1, paragonów imiennych - 0."
                }, Wystaw(frm));

                // każde z trzech ustawień GB jest wymagane (zaznaczenie zostaje po błędzie); z kompletem GB dostaje dokument wskazanego rodzaju
                Lista.Zaznacz(frm, "dok_NrPelny", "ZK 5");
                // Each step edits the settings row, reloads it, issues again and compares only the
                // first summary line. ZK 5 stays checked after every failure, so each retry
                // targets it.
                foreach (string[] krok in new[]
                {
                    new[] { "adr_Kod = '21', adr_Poczta = '0'", "Zamówienie 'ZK 5': Brak ustawionej stawki VAT sprzedaży dla klienta z Wielkiej Brytanii." },
                    new[] { "adr_Poczta = '7', adr_Faks = '-1'", "Zamówienie 'ZK 5': Brak ustawionego rodzaju transakcji VAT dla klienta z Wielkiej Brytanii." },
                    // stawka GB, której nie ma już w słowniku: ani paragon, ani faktura nie są wystawiane ze stawką towaru
                    new[] { "adr_Poczta = '99', adr_Faks = '1'", "Zamówienie ZK 5: Nie udało się ustawić stawki VAT pozycji 1: Nie znaleziono stawki VAT o identyfikatorze 99." },
                    new[] { "adr_Kod = '2'", "Zamówienie ZK 5: Nie udało się ustawić stawki VAT pozycji 1: Nie znaleziono stawki VAT o identyfikatorze 99." },
                    new[] { "adr_Kod = '21', adr_Poczta = '7'", "Zamówienie ZK 5: wystawiono dokument PAi 4" }
                })
                {
                    // The SET clause comes from the step table, and each step builds on the row
                    // left by the step before.
                    db.Execute("UPDATE adr__Ewid SET " + krok[0] + " WHERE adr_Symbol = 'FAKTURY_SERYJNE3'");
                    // ReadParameters is called so the open window uses the row just updated.
                    Kliknij(frm, "ReadParameters");
                    Assert.Equal(krok[1], Wystaw(frm)[0]);
                }
                Assert.Equal("FS 7 ZK 4 Sprzedaż hurtowa 2 vat1 110.70 0.00 0.00 0"
                    + "|PAi 4 ZK 5 Stawka VAT - np GB Stawka VAT - np GB 1 vat7 55.35 55.35 0.00 0", Dokumenty(db, 33));
                frm.Close();
            }
        }

        /// <summary>
        /// FindStringExact returns -1 for a text not in the list, and SetItemChecked then throws
        /// ArgumentOutOfRangeException, so a misspelled entry fails the test.
        /// </summary>
        static void Zaznacz(CheckedListBox lista, params string[] teksty)
        {
            foreach (string tekst in teksty)
            {
                lista.SetItemChecked(lista.FindStringExact(tekst), true);
            }
        }

        static string Pokazane(Form f)
        {
            // Produces eleven '|' fields in a fixed order: the checked items of three lists joined
            // by commas, two check box states, then six combo texts. An empty list gives an empty
            // field, which is why default output starts with "|||".
            return string.Join("|", new[] { "listStawkiVAT", "listKategorie", "listKategorieDetal" }.Select(l => string.Join(",", Kontrolka<CheckedListBox>(f, l).CheckedItems.Cast<object>()))
                .Concat(new[] { "checkResave", "checkQuestion" }.Select(c => Kontrolka<CheckBox>(f, c).Checked.ToString()))
                .Concat(new[] { "cmbKategorieFirma", "cmbKategorieOsoba", "cmbTransakcjeVAT", "cmbRodzajeDokGB", "cmbStawkiVatGB", "cmbRodzajeVatGB" }.Select(c => Kontrolka<ComboBox>(f, c).Text)));
        }

        [Fact]
        public void Parametry_ZapisujePokazujeIWystawianieIListaIchUzywaja()
        {
            using (var db = new DemoDatabase())
            {
                frmZamowieniaKlienta frm = Zestawienie.Otworz<frmZamowieniaKlienta>(Zestawienie.Otworz(db));
                // Setting order 20 to a wrong total lets the last assert prove that the order is
                // saved again when issuing.
                db.Execute("UPDATE dok__Dokument SET dok_WartBrutto = 1 WHERE dok_Id = 20");
                string przed = null;
                using (new Uzytkownik().W<frmParametryZK>(f =>
                {
                    // The defaults are captured before any change, so the first comparison shows
                    // what a fresh settings row displays.
                    przed = Pokazane(f);
                    Zaznacz(Kontrolka<CheckedListBox>(f, "listStawkiVAT"), "23%");
                    // The entry "(brak)" stands for orders without a category.
                    Zaznacz(Kontrolka<CheckedListBox>(f, "listKategorie"), "(brak)", "Eksport - Unia Europejska");
                    Zaznacz(Kontrolka<CheckedListBox>(f, "listKategorieDetal"), "Sprzedaż - hurtowa");
                    Kontrolka<CheckBox>(f, "checkResave").Checked = true;
                    Kontrolka<CheckBox>(f, "checkQuestion").Checked = true;
                    Wybierz(f, "cmbKategorieFirma", "Eksport - Unia Europejska");
                    // An empty text leaves the category for persons unset.
                    Wybierz(f, "cmbKategorieOsoba", "");
                    Wybierz(f, "cmbTransakcjeVAT", "wewnątrzwspólnotowa dostawa towarów - WDT");
                    Wybierz(f, "cmbRodzajeDokGB", "Paragon imienny");
                    Wybierz(f, "cmbStawkiVatGB", "0%");
                    Wybierz(f, "cmbRodzajeVatGB", "eksport usług - EXU");
                    f.AcceptButton.PerformClick();
                }))
                {
                    Kliknij(frm, "MnParametryClick");
                }
                Assert.Equal("|||False|False|Sprzedaż - hurtowa|Sprzedaż - detaliczna|wewnątrzwspólnotowa sprzedaż towarów na odległość - WSTO (OSS)"
                    + "|Faktura VAT|nie podlega|eksport towarów (poza UE) - EX", przed);
                // Each query aggregates its values sorted, so the stored row order does not
                // matter. Replacing " FROM" turns the selected expression into the alias w. The
                // settings row is read as nine space-separated columns.
                Assert.Equal("1|0,4|1|1 4 1 0 2 21 5 4 2", string.Join("|", new[] { "fs_IdVAT FROM fakturyseryjne_StawkiVAT", "kp_IdKategorii FROM fakturyseryjne_KategorieZKPomijane",
                    "kd_IdKategorii FROM fakturyseryjne_KategorieZKDetal", "concat_ws(' ', adr_NrDomu, adr_NrLokalu, adr_Skrytka, adr_Powiat, adr_Gmina, adr_Kod, adr_Poczta, adr_Faks, adr_Telefon)"
                    + " FROM adr__Ewid WHERE adr_Symbol = 'FAKTURY_SERYJNE3'" }.Select(z => db.Scalar("SELECT string_agg(w::text, ',' ORDER BY w) FROM (SELECT " + z.Replace(" FROM", " AS w FROM") + ") t"))));

                // lista bez pomijanych kategorii (bez kategorii i Eksport)
                Assert.Equal("ZK 1", Lista.Wiersze(frm, "dok_NrPelny"));

                // ponowne otwarcie pokazuje zapisane
                using (new Uzytkownik().W<frmParametryZK>(f =>
                {
                    przed = Pokazane(f);
                    f.CancelButton.PerformClick();
                }))
                {
                    Kliknij(frm, "MnParametryClick");
                }
                // Reopening and cancelling shows the saved choices without writing anything.
                Assert.Equal("23%|(brak),Eksport - Unia Europejska|Sprzedaż - hurtowa|True|True|Eksport - Unia Europejska||wewnątrzwspólnotowa dostawa towarów - WDT"
                    + "|Paragon imienny|0%|eksport usług - EXU", przed);

                // wystawienie: pytanie o typ, zamówienie zapisane ponownie, PAi bez kategorii stawki pominiętej
                Lista.Zaznacz(frm, "dok_NrPelny", "ZK 1");
                Assert.Equal("Zamówienie ZK 1: wystawiono dokument PAi 4", Wystaw(frm, true)[0]);
                // The PAi line has no category fields because the category is unset, and concat_ws
                // drops the NULLs.
                Assert.Equal("PAi 4 ZK 1 vat1 464.94 464.94 0.00 0", Dokumenty(db, 33));
                // The total 1 written earlier was replaced when the order was saved again before
                // issuing.
                Assert.Equal(464.94m, db.Scalar("SELECT dok_WartBrutto FROM dok__Dokument WHERE dok_Id = 20"));
                frm.Close();
            }
        }
    }
}
