using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FakturySeryjne;
using Sirius;
using Xunit;

namespace FakturySeryjne.Tests
{
    // Paragony imienne bez faktury do paragonu. Demo: PAi 1 (Kowalski) i PAi 2 (Nowak) z dziś w magazynie SKLEP,
    // PAi 3 z początku miesiąca ma już FSd 1; magazyn domyślny z ustawień to MAG.
    [Collection("Okna")]
    public class ParagonyImienneTests
    {
        static readonly string Rok = "/" + DateTime.Today.Year;

        // Okno tak, jak otwiera je frmWysylkaFV: otwarte połączenie i obiekt Subiekta
        static frmParagonyImienne Otworz(frmMain A_Main, Uzytkownik A_Uzytkownik)
        {
            frmParagonyImienne frm = new frmParagonyImienne(Uzytkownik.Pole<dynamic>(A_Main, "m_Connection"), Uzytkownik.Pole<dynamic>(A_Main, "m_SubiektGT"));
            A_Uzytkownik.Znane(frm);
            frm.Show();
            return frm;
        }

        static T Pole<T>(frmParagonyImienne A_Frm, string A_Nazwa)
        {
            return Uzytkownik.Pole<T>(A_Frm, A_Nazwa);
        }

        // Widoczne wiersze w kolejności listy
        static string Lista(frmParagonyImienne A_Frm)
        {
            return string.Join(", ", Pole<GridView>(A_Frm, "myResultGrid").dataView.Cast<DataRowView>().Select(r => r["dok_NrPelny"].ToString().Replace(Rok, "")));
        }

        static string Zaznaczone(frmParagonyImienne A_Frm)
        {
            return Pole<ToolStripStatusLabel>(A_Frm, "lIloscZaznaczonych").Text;
        }

        // Zaznacza spacją wiersz o numerze PAi
        static void Zaznacz(frmParagonyImienne A_Frm, string A_Numer)
        {
            GridView grid = Pole<GridView>(A_Frm, "myResultGrid");
            grid.CurrentRowIndex = grid.dataView.Cast<DataRowView>().ToList().FindIndex(r => r["dok_NrPelny"].ToString() == A_Numer + Rok);
            Uzytkownik.Kliknij(A_Frm, "MyResultGridKeyDown", grid, new KeyEventArgs(Keys.Space));
        }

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
                using (frmParagonyImienne frm = Otworz(main, u))
                {
                    // magazyn domyślny z ustawień (FAKTURY_SERYJNE2), bieżący dzień
                    Assert.Equal("MAG - Magazyn główny", Pole<ToolStripComboBox>(frm, "tcmbMagazyn").Text);
                    Assert.Equal("", Lista(frm));

                    u.W<frmOkres>(f =>
                    {
                        Uzytkownik.Kontrolka<DateTimePicker>(f, "dtpOd").Value = DateTime.Today.AddDays(-12);
                        f.AcceptButton.PerformClick();
                    });
                    Pole<ToolStripComboBox>(frm, "tcmbOkres").SelectedIndex = 8;
                    Assert.Equal("PAi 4", Lista(frm));

                    // wszystkie magazyny, okres nieokreślony: PAi 3 ma już fakturę do paragonu
                    Pole<ToolStripComboBox>(frm, "tcmbMagazyn").SelectedIndex = 0;
                    Pole<ToolStripComboBox>(frm, "tcmbOkres").SelectedIndex = 9;
                    Assert.Equal("PAi 1, PAi 2, PAi 4", Lista(frm));
                    Assert.Equal("3", Pole<ToolStripStatusLabel>(frm, "lPozycjeWszystkie").Text);

                    // filtr tekstowy: zaznacz wszystkie obejmuje tylko widoczne
                    u.W<frmFilterDokumenty>(f =>
                    {
                        f.txtKontrahent.Text = "nowak";
                        f.AcceptButton.PerformClick();
                    });
                    Uzytkownik.Kliknij(frm, "MnFilterClick");
                    Assert.Equal("PAi 2", Lista(frm));
                    Uzytkownik.Kliknij(frm, "MnZaznaczWszystkieClick");
                    Assert.Equal("1", Zaznaczone(frm));
                    Uzytkownik.Kliknij(frm, "MnDeleteFilterClick");
                    Assert.Equal("PAi 1, PAi 2, PAi 4", Lista(frm));
                    Assert.Equal("0", Zaznaczone(frm));

                    Zaznacz(frm, "PAi 4");
                    Zaznacz(frm, "PAi 1");
                    Zaznacz(frm, "PAi 4");
                    Assert.Equal("1", Zaznaczone(frm));
                    Assert.Equal(new[] { "PAi 1" + Rok }, Pole<GridView>(frm, "myResultGrid").dataView.Table.Select("w_IsSelect = 1").Select(r => r["dok_NrPelny"].ToString()));

                    // sortowanie po kontrahencie malejąco: Kowalski, Delta, Nowak
                    Uzytkownik.Kliknij(frm, "SortList", Pole<ToolStripMenuItem>(frm, "mnKontrahent"), EventArgs.Empty);
                    Uzytkownik.Kliknij(frm, "SortList", Pole<ToolStripMenuItem>(frm, "mnMalejaco"), EventArgs.Empty);
                    Assert.Equal("PAi 1, PAi 4, PAi 2", Lista(frm));
                    Assert.True(Pole<ToolStripMenuItem>(frm, "mnKontrahent").Checked);
                    Assert.False(Pole<ToolStripMenuItem>(frm, "mnId").Checked);

                    // odświeżenie wczytuje listę od nowa, bez zaznaczeń, wg tej samej kolumny (rosnąco, jak po wczytaniu)
                    Uzytkownik.Kliknij(frm, "MnOdswiezClick");
                    Assert.Equal("PAi 2, PAi 4, PAi 1", Lista(frm));
                    Assert.Equal("0", Zaznaczone(frm));
                }
            }
        }

        [Fact]
        public void WystawFakture_FSdDlaKazdegoZaznaczonegoPAi_ZWystawiajacym()
        {
            using (var db = new DemoDatabase())
            using (frmMain main = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            using (frmParagonyImienne frm = Otworz(main, u))
            {
                Pole<ToolStripComboBox>(frm, "tcmbMagazyn").SelectedIndex = 0;
                Assert.Equal("PAi 1, PAi 2", Lista(frm));
                Zaznacz(frm, "PAi 1");
                Zaznacz(frm, "PAi 2");

                Uzytkownik.Kliknij(frm, "MnWystawClick");

                Assert.Equal(new[] { "Wystawiono faktur: 2" }, u.Komunikaty);
                Assert.Equal("FSd 2 PAi 1 Ewa Wiśniewska 3 2 147.6000 SERWIS 1.0000; FSd 3 PAi 2 Ewa Wiśniewska 4 2 6.1600 DLUGOPIS 2.0000",
                    db.Scalar("SELECT string_agg(concat_ws(' ', d.dok_NrPelny, d.dok_DoDokNrPelny, d.dok_Wystawil, d.dok_PlatnikId, d.dok_MagId, d.dok_WartBrutto, tw_Symbol, ob_Ilosc), '; ' ORDER BY d.dok_Id)"
                        + " FROM dok__Dokument d JOIN dok_Pozycja ON ob_DokHanId = d.dok_Id JOIN tw__Towar ON tw_Id = ob_TowId WHERE d.dok_Typ = 2 AND d.dok_Podtyp = 1 AND d.dok_Id > 7").ToString().Replace(Rok, ""));
                Assert.Equal("", Lista(frm));
                Assert.Equal("0", Zaznaczone(frm));
                Assert.True(frm.NeedRefresh);
            }
        }

        [Fact]
        public void WystawFakture_BladJednegoPAiPokazanyPozostaleWystawione()
        {
            using (var db = new DemoDatabase())
            using (frmMain main = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            using (frmParagonyImienne frm = Otworz(main, u))
            {
                Pole<ToolStripComboBox>(frm, "tcmbMagazyn").SelectedIndex = 0;
                Zaznacz(frm, "PAi 1");
                Zaznacz(frm, "PAi 2");
                // PAi 1 usunął w międzyczasie ktoś inny
                db.Execute("DELETE FROM dok_Pozycja WHERE ob_DokHanId = 10; DELETE FROM dok__Dokument WHERE dok_Id = 10");

                Uzytkownik.Kliknij(frm, "MnWystawClick");

                Assert.Equal(new[] { "Nie znaleziono dokumentu o identyfikatorze 10.", "Wystawiono faktur: 1" }, u.Komunikaty);
                Assert.Equal("FSd 2" + Rok, db.Scalar("SELECT dok_NrPelny FROM dok__Dokument WHERE dok_DoDokNrPelny = 'PAi 2" + Rok + "'"));
                Assert.Equal("", Lista(frm));
            }
        }
    }
}
