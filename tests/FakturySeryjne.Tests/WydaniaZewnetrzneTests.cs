/*
 * Drives the external release (WZ) window against a demo database copy. The tests cover listing WZ
 * documents without an invoice, filtering, selecting and sorting them, issuing sales invoices from
 * the selection, and saving the card payment setting. Each test opens the main window and creates
 * a Uzytkownik before the WZ window, so queued handlers answer its modal dialogs. A handler must
 * be queued before the click that opens its dialog, because the click returns only after the
 * dialog closes.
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
    /// Tests in one xUnit collection run one at a time, so one test's open forms and idle handler
    /// do not mix with another's.
    /// </summary>
    [Collection("Okna")]
    public class WydaniaZewnetrzneTests
    {
        /// <summary>
        /// Full document numbers in the demo data end with "/" and the current year, e.g. "WZ 4" +
        /// Rok.
        /// </summary>
        static readonly string Rok = "/" + DateTime.Today.Year;

        [Fact]
        public void Lista_WZBezFakturyWgMagazynuOkresuKategoriiITekstu_ZaznaczanieISortowanie()
        {
            // The extra WZ 4 is dated ten days back. It stays off the default one-day list and
            // appears once the period starts twelve days back.
            using (var db = new DemoDatabase())
            {
                // WZ 4 sprzed 10 dni, magazyn główny, kategoria "Sklep internetowy", kontrahent Delta
                db.Execute("INSERT INTO dok__Dokument (dok_Id, dok_Typ, dok_Podtyp, dok_MagId, dok_Nr, dok_NrPelny, dok_DataWyst, dok_PlatnikId, dok_PlatnikAdreshId, dok_OdbiorcaId, dok_OdbiorcaAdreshId, dok_WartBrutto, dok_Waluta, dok_Status, dok_KatId)"
                    + " VALUES (33, 11, 0, 1, 4, 'WZ 4" + Rok + "', CURRENT_DATE - 10, 7, 107, 7, 107, 12.18, 'PLN', 1, 3)");
                using (frmMain main = Zestawienie.Otworz(db))
                using (var u = new Uzytkownik())
                using (frmWydaniaZewnetrzne frm = Zestawienie.Otworz<frmWydaniaZewnetrzne>(main, u))
                {
                    // magazyn domyślny z ustawień (FAKTURY_SERYJNE2), bieżący dzień; WZ 3 ma już fakturę
                    Assert.Equal("MAG - Magazyn główny", Pole<ToolStripComboBox>(frm, "tcmbMagazyn").Text);
                    Assert.Equal("WZ 1", Lista.Wiersze(frm, "dok_NrPelny"));

                    // The first warehouse entry widens the list so that WZ 2 shows beside WZ 1.
                    Wybierz(frm, "tcmbMagazyn", 0);
                    Assert.Equal("WZ 1|WZ 2", Lista.Wiersze(frm, "dok_NrPelny"));

                    // Entry 8 opens frmOkres modally, so its answer is queued first. Only the
                    // start date is set; the end stays at today, as the label check confirms.
                    u.Okres(DateTime.Today.AddDays(-12));
                    Wybierz(frm, "tcmbOkres", 8);
                    Assert.Equal("WZ 1|WZ 2|WZ 4", Lista.Wiersze(frm, "dok_NrPelny"));
                    Assert.Equal(string.Format("od {0:dd-MM-yyyy} do {1:dd-MM-yyyy}", DateTime.Today.AddDays(-12), DateTime.Today), Pole<ToolStripLabel>(frm, "lOkres").Text);

                    // Only WZ 4 carries the inserted category; entry 0 clears the category filter
                    // again.
                    Wybierz(frm, "tcmbKategoria", "Sklep internetowy");
                    Assert.Equal("WZ 4", Lista.Wiersze(frm, "dok_NrPelny"));
                    Wybierz(frm, "tcmbKategoria", 0);

                    // filtr tekstowy: zaznacz wszystkie obejmuje tylko widoczne
                    u.W<frmFilterDokumenty>(f =>
                    {
                        f.txtKontrahent.Text = "beta";
                        f.AcceptButton.PerformClick();
                    });
                    Kliknij(frm, "MnFilterClick");
                    Assert.Equal("WZ 2", Lista.Wiersze(frm, "dok_NrPelny"));
                    Kliknij(frm, "MnZaznaczWszystkieClick");
                    // With the text filter on, "select all" marks only the one visible row: 3 rows
                    // in total, 1 shown, 1 marked.
                    Assert.Equal("3/1/1", Lista.Liczniki(frm));
                    Assert.Equal("WZ 2", Lista.Zaznaczone(frm, "dok_NrPelny"));

                    // Removing the filter brings back all three rows and also drops the marks.
                    Kliknij(frm, "MnDeleteFilterClick");
                    Assert.Equal("WZ 1|WZ 2|WZ 4", Lista.Wiersze(frm, "dok_NrPelny"));
                    Assert.Equal("3/3/0", Lista.Liczniki(frm));

                    // Naming WZ 4 twice toggles it on and then off. Only WZ 1 stays marked, as the
                    // count of 1 and the star after WZ 1 below show.
                    Lista.Zaznacz(frm, "dok_NrPelny", "WZ 4", "WZ 1", "WZ 4");
                    Assert.Equal("3/3/1", Lista.Liczniki(frm));

                    // sortowanie po kontrahencie malejąco
                    Kliknij(frm, "SortList", Pole<ToolStripMenuItem>(frm, "mnKontrahent"), EventArgs.Empty);
                    Kliknij(frm, "SortList", Pole<ToolStripMenuItem>(frm, "mnMalejaco"), EventArgs.Empty);
                    Assert.Equal("WZ 4|WZ 2|WZ 1*", Lista.Wiersze(frm, "dok_NrPelny"));
                    Assert.True(Pole<ToolStripMenuItem>(frm, "mnKontrahent").Checked);

                    // odświeżenie wczytuje listę od nowa, bez zaznaczeń
                    Kliknij(frm, "MnOdswiezClick");
                    Assert.Equal("3/3/0", Lista.Liczniki(frm));
                }
            }
        }

        [Fact]
        public void WystawFS_FakturaKartaDlaKazdegoZaznaczonegoWZ_PodsumowanieZBledem()
        {
            using (var db = new DemoDatabase())
            using (frmMain main = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            using (frmWydaniaZewnetrzne frm = Zestawienie.Otworz<frmWydaniaZewnetrzne>(main, u))
            {
                // Entry 0 of the warehouse list shows WZ 1 and WZ 2 together, so both can be
                // marked.
                Wybierz(frm, "tcmbMagazyn", 0);
                Lista.Zaznacz(frm, "dok_NrPelny", "WZ 1", "WZ 2");
                // WZ 2 usunął w międzyczasie ktoś inny
                db.Execute("DELETE FROM dok_Pozycja WHERE ob_DokHanId = 31; DELETE FROM dok__Dokument WHERE dok_Id = 31");

                // The delete runs after marking, so the window still holds WZ 2 (id 31), and
                // issuing then meets a missing document.
                string naglowek = null;
                string[] linie = null;
                // The handler copies the header and lines out before confirming, because the
                // dialog is gone once MnWystawClick returns.
                u.W<frmPodsumowanie>(f =>
                {
                    naglowek = Kontrolka<Label>(f, "lNaglowek").Text;
                    linie = Lista.Podsumowanie(f);
                    f.AcceptButton.PerformClick();
                });
                Kliknij(frm, "MnWystawClick");

                Assert.StartsWith("Wystawienie faktur sprzedaży na podstawie wydań zewnętrznych", naglowek);
                // There is one line per marked WZ, success or error, then a count of issued
                // invoices that leaves out the failure.
                Assert.Equal(new[] { "Wydanie zewnętrzne WZ 1: wystawiono dokument FS 7", "Wydanie zewnętrzne WZ 2: Nie znaleziono dokumentu o identyfikatorze 31.", "Wystawiono: faktur - 1." }, linie);
                // The new FS 7 takes recipient and warehouse from WZ 1. It is paid wholly by card
                // (card id 2, card amount equal to the gross 66.42, cash 0). WZ id 30 now points
                // to it through dok_DoDokId.
                Assert.Equal("1|1|66.4200|2|66.4200|0.0000|" + db.Scalar("SELECT dok_Id FROM dok__Dokument WHERE dok_NrPelny = 'FS 7" + Rok + "'"),
                    db.Scalar("SELECT fs.dok_OdbiorcaId || '|' || fs.dok_MagId || '|' || fs.dok_WartBrutto || '|' || fs.dok_KartaId || '|' || fs.dok_KwKarta || '|' || fs.dok_KwGotowka || '|' || wz.dok_DoDokId"
                        + " FROM dok__Dokument fs, dok__Dokument wz WHERE fs.dok_NrPelny = 'FS 7" + Rok + "' AND wz.dok_Id = 30"));
                // Both rows leave the list: WZ 1 now has an invoice, and WZ 2 no longer exists.
                Assert.Equal("", Lista.Wiersze(frm, "dok_NrPelny"));
                Assert.True(frm.NeedRefresh);
            }
        }

        [Fact]
        public void Parametry_ZapisujeFormePlatnosciKartaKtoraCzytaWystawienie()
        {
            using (var db = new DemoDatabase())
            {
                // With the FAKTURY_SERYJNE3 row removed, saving must insert a new one.
                db.Execute("DELETE FROM adr__Ewid WHERE adr_Symbol = 'FAKTURY_SERYJNE3'");
                const string wiersz = "SELECT adr_Id || '|' || adr_IdObiektu || '|' || adr_TypAdresu || '|' || adr_Telefon FROM adr__Ewid WHERE adr_Symbol = 'FAKTURY_SERYJNE3'";
                using (frmMain main = Zestawienie.Otworz(db))
                using (var u = new Uzytkownik())
                using (frmWydaniaZewnetrzne frm = Zestawienie.Otworz<frmWydaniaZewnetrzne>(main, u))
                {
                    // brak wiersza: nowy z kolejnym ujemnym identyfikatorem
                    u.W<frmParametryWZ>(f =>
                    {
                        ComboBox cmb = Kontrolka<ComboBox>(f, "cmbFormaPlatnosciKarta");
                        // The list starts with an empty entry meaning no card form, followed by
                        // the available payment forms.
                        Assert.Equal(new[] { "", "Karta płatnicza" }, cmb.Items.Cast<object>().Select(i => i.ToString()));
                        Assert.Equal(0, cmb.SelectedIndex);
                        cmb.SelectedIndex = 1;
                        f.AcceptButton.PerformClick();
                    });
                    Kliknij(frm, "mnParametry_Click");
                    // The new row gets -3 in all three identifier columns, and adr_Telefon holds
                    // the chosen form id, 2.
                    Assert.Equal("-3|-3|-3|2", db.Scalar(wiersz));

                    // ponowne otwarcie pokazuje zapisaną formę; bez formy płatności kartą faktura jest za gotówkę
                    u.W<frmParametryWZ>(f =>
                    {
                        ComboBox cmb = Kontrolka<ComboBox>(f, "cmbFormaPlatnosciKarta");
                        Assert.Equal("Karta płatnicza", cmb.Text);
                        cmb.SelectedIndex = 0;
                        f.AcceptButton.PerformClick();
                    });
                    Kliknij(frm, "mnParametry_Click");
                    // The empty choice is stored as 0 in the same -3 row.
                    Assert.Equal("-3|-3|-3|0", db.Scalar(wiersz));

                    // Issuing shows the summary modally, so its handler is queued before the
                    // click.
                    u.W<frmPodsumowanie>(f => f.AcceptButton.PerformClick());
                    Lista.Zaznacz(frm, "dok_NrPelny", "WZ 1");
                    Kliknij(frm, "MnWystawClick");
                    // concat is used because dok_KartaId is NULL here, and in PostgreSQL || would
                    // turn the whole string NULL. The result shows no card, 0 by card and the
                    // whole 66.42 in cash.
                    Assert.Equal("|0.0000|66.4200", db.Scalar("SELECT concat(dok_KartaId, '|', dok_KwKarta, '|', dok_KwGotowka) FROM dok__Dokument WHERE dok_NrPelny = 'FS 7" + Rok + "'"));
                }
            }
        }
    }
}
