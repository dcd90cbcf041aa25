/*
 * Checks the window that lists named receipts without an invoice and issues invoices for the
 * ticked ones; it runs from the main window on a fresh demo database. The first test walks through
 * store, period, text filter, ticking, sorting and refresh. It reads the grid through Lista and
 * the status bar counters as total/visible/ticked. The other two tests tick receipts, issue
 * invoices and read the results back with SQL. Document numbers are compared without the year.
 */
using System;
using System.Windows.Forms;
using FakturySeryjne;
using Xunit;
using static FakturySeryjne.Tests.Uzytkownik;

namespace FakturySeryjne.Tests
{
    // Paragony imienne bez faktury do paragonu. Demo: PAi 1 (Kowalski) i PAi 2 (Nowak) z dziś w magazynie SKLEP,
    // PAi 3 z początku miesiąca ma już FSd 1; magazyn domyślny z ustawień to MAG.
    [Collection("Okna")]
    public class ParagonyImienneTests
    {
        /// <summary>
        /// The year suffix, stripped from numbers and added to SQL literals the same way Lista
        /// strips it from the grid.
        /// </summary>
        static readonly string Rok = "/" + DateTime.Today.Year;

        [Fact]
        public void Lista_PAiBezFSdWgMagazynuOkresuITekstu_ZaznaczanieISortowanie()
        {
            using (var db = new DemoDatabase())
            {
                // PAi 4 sprzed 10 dni, magazyn główny, kontrahent Delta
                db.Execute("INSERT INTO dok__Dokument (dok_Id, dok_Typ, dok_Podtyp, dok_MagId, dok_Nr, dok_NrPelny, dok_DataWyst, dok_PlatnikId, dok_PlatnikAdreshId, dok_OdbiorcaId, dok_OdbiorcaAdreshId, dok_Wystawil, dok_WartBrutto)"
                    + " VALUES (13, 21, 2, 1, 4, 'PAi 4" + Rok + "', CURRENT_DATE - 10, 7, 107, 7, 107, 'Jan Kowalczyk', 12.18)");
                using (frmMain main = Zestawienie.Otworz(db))
                using (var u = new Uzytkownik())
                using (frmParagonyImienne frm = Zestawienie.Otworz<frmParagonyImienne>(main, u))
                {
                    // magazyn domyślny z ustawień (FAKTURY_SERYJNE2), bieżący dzień
                    Assert.Equal("MAG - Magazyn główny", Pole<ToolStripComboBox>(frm, "tcmbMagazyn").Text);
                    // PAi 1 and PAi 2 are in another store and PAi 4 is ten days old, so today's
                    // period in the default store lists nothing.
                    Assert.Equal("", Lista.Wiersze(frm, "dok_NrPelny"));

                    // Period index 8, together with the date given to u.Okres 12 days back, takes
                    // in PAi 4 from 10 days ago.
                    u.Okres(DateTime.Today.AddDays(-12));
                    Wybierz(frm, "tcmbOkres", 8);
                    Assert.Equal("PAi 4", Lista.Wiersze(frm, "dok_NrPelny"));

                    // wszystkie magazyny, okres nieokreślony: PAi 3 ma już fakturę do paragonu
                    Wybierz(frm, "tcmbMagazyn", 0);
                    Wybierz(frm, "tcmbOkres", 9);
                    Assert.Equal("PAi 1|PAi 2|PAi 4", Lista.Wiersze(frm, "dok_NrPelny"));
                    // Counters 3/3/0: three rows in the table, all visible, none ticked.
                    Assert.Equal("3/3/0", Lista.Liczniki(frm));

                    // filtr tekstowy: zaznacz wszystkie obejmuje tylko widoczne
                    u.W<frmFilterDokumenty>(f =>
                    {
                        f.txtKontrahent.Text = "nowak";
                        f.AcceptButton.PerformClick();
                    });
                    Kliknij(frm, "MnFilterClick");
                    // The lowercase text still matches the contractor, so this filter ignores
                    // case.
                    Assert.Equal("PAi 2", Lista.Wiersze(frm, "dok_NrPelny"));
                    Kliknij(frm, "MnZaznaczWszystkieClick");
                    // Tick all reaches only the one visible row, giving 3/1/1.
                    Assert.Equal("3/1/1", Lista.Liczniki(frm));
                    Kliknij(frm, "MnDeleteFilterClick");
                    Assert.Equal("PAi 1|PAi 2|PAi 4", Lista.Wiersze(frm, "dok_NrPelny"));
                    // After the filter is removed the counters return to 3/3/0, so the tick made
                    // under the filter does not survive.
                    Assert.Equal("3/3/0", Lista.Liczniki(frm));

                    // Space toggles: PAi 4 is ticked and then unticked, which leaves only PAi 1.
                    Lista.Zaznacz(frm, "dok_NrPelny", "PAi 4", "PAi 1", "PAi 4");
                    Assert.Equal("3/3/1", Lista.Liczniki(frm));
                    Assert.Equal("PAi 1", Lista.Zaznaczone(frm, "dok_NrPelny"));

                    // sortowanie po kontrahencie malejąco: Kowalski, Delta, Nowak
                    Kliknij(frm, "SortList", Pole<ToolStripMenuItem>(frm, "mnKontrahent"), EventArgs.Empty);
                    // The column is chosen first and the direction second; descending by
                    // contractor puts the ticked PAi 1 first.
                    Kliknij(frm, "SortList", Pole<ToolStripMenuItem>(frm, "mnMalejaco"), EventArgs.Empty);
                    Assert.Equal("PAi 1*|PAi 4|PAi 2", Lista.Wiersze(frm, "dok_NrPelny"));
                    Assert.True(Pole<ToolStripMenuItem>(frm, "mnKontrahent").Checked);
                    Assert.False(Pole<ToolStripMenuItem>(frm, "mnId").Checked);

                    // odświeżenie wczytuje listę od nowa, bez zaznaczeń, wg tej samej kolumny (rosnąco, jak po wczytaniu)
                    Kliknij(frm, "MnOdswiezClick");
                    // Refresh reloads without ticks and sorts ascending by the contractor column
                    // kept from before, which reverses the previous order.
                    Assert.Equal("PAi 2|PAi 4|PAi 1", Lista.Wiersze(frm, "dok_NrPelny"));
                    Assert.Equal("3/3/0", Lista.Liczniki(frm));
                }
            }
        }

        [Fact]
        public void WystawFakture_FSdDlaKazdegoZaznaczonegoPAi_ZWystawiajacym()
        {
            using (var db = new DemoDatabase())
            using (frmMain main = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            using (frmParagonyImienne frm = Zestawienie.Otworz<frmParagonyImienne>(main, u))
            {
                // With all stores only PAi 1 and PAi 2 are listed, because PAi 3 already has an
                // invoice.
                Wybierz(frm, "tcmbMagazyn", 0);
                Assert.Equal("PAi 1|PAi 2", Lista.Wiersze(frm, "dok_NrPelny"));
                Lista.Zaznacz(frm, "dok_NrPelny", "PAi 1", "PAi 2");

                Kliknij(frm, "MnWystawClick");

                Assert.Equal(new[] { "Wystawiono faktur: 2" }, u.Komunikaty);
                // Each invoice is numbered after the existing FSd 1 and points to its receipt
                // through dok_DoDokNrPelny. Both invoices carry the same issuer name, and each
                // carries its receipt's product and quantity. Rows are joined in dok_Id order, so
                // the invoice for PAi 1 comes first.
                Assert.Equal("FSd 2 PAi 1 Ewa Wiśniewska 3 2 147.6000 SERWIS 1.0000; FSd 3 PAi 2 Ewa Wiśniewska 4 2 6.1600 DLUGOPIS 2.0000",
                    db.Scalar("SELECT string_agg(concat_ws(' ', d.dok_NrPelny, d.dok_DoDokNrPelny, d.dok_Wystawil, d.dok_PlatnikId, d.dok_MagId, d.dok_WartBrutto, tw_Symbol, ob_Ilosc), '; ' ORDER BY d.dok_Id)"
                        + " FROM dok__Dokument d JOIN dok_Pozycja ON ob_DokHanId = d.dok_Id JOIN tw__Towar ON tw_Id = ob_TowId WHERE d.dok_Typ = 2 AND d.dok_Podtyp = 1 AND d.dok_Id > 7").ToString().Replace(Rok, ""));
                // Invoiced receipts leave the list, the counters drop to 0/0/0, and NeedRefresh is
                // set.
                Assert.Equal("", Lista.Wiersze(frm, "dok_NrPelny"));
                Assert.Equal("0/0/0", Lista.Liczniki(frm));
                Assert.True(frm.NeedRefresh);
            }
        }

        [Fact]
        public void WystawFakture_BladJednegoPAiPokazanyPozostaleWystawione()
        {
            using (var db = new DemoDatabase())
            using (frmMain main = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            using (frmParagonyImienne frm = Zestawienie.Otworz<frmParagonyImienne>(main, u))
            {
                Wybierz(frm, "tcmbMagazyn", 0);
                // Both receipts are ticked first and one is then deleted, so the list still holds
                // a row whose document no longer exists.
                Lista.Zaznacz(frm, "dok_NrPelny", "PAi 1", "PAi 2");
                // PAi 1 usunął w międzyczasie ktoś inny
                db.Execute("DELETE FROM dok_Pozycja WHERE ob_DokHanId = 10; DELETE FROM dok__Dokument WHERE dok_Id = 10");

                Kliknij(frm, "MnWystawClick");

                // The missing document produces one message and the issuing goes on. The count
                // reports one invoice, numbered FSd 2 because PAi 1 produced none.
                Assert.Equal(new[] { "Nie znaleziono dokumentu o identyfikatorze 10.", "Wystawiono faktur: 1" }, u.Komunikaty);
                Assert.Equal("FSd 2" + Rok, db.Scalar("SELECT dok_NrPelny FROM dok__Dokument WHERE dok_DoDokNrPelny = 'PAi 2" + Rok + "'"));
                Assert.Equal("", Lista.Wiersze(frm, "dok_NrPelny"));
            }
        }
    }
}
