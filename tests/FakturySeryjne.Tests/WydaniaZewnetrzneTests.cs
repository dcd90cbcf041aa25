using System;
using System.Linq;
using System.Windows.Forms;
using FakturySeryjne;
using Sirius;
using Xunit;

namespace FakturySeryjne.Tests
{
    [Collection("Okna")]
    public class WydaniaZewnetrzneTests
    {
        static readonly string Rok = "/" + DateTime.Today.Year;

        // Okno tak, jak otwiera je frmWysylkaFV: otwarte połączenie i obiekt Subiekta
        static frmWydaniaZewnetrzne Otworz(frmMain A_Main, Uzytkownik A_Uzytkownik)
        {
            frmWydaniaZewnetrzne frm = new frmWydaniaZewnetrzne(Uzytkownik.Pole<dynamic>(A_Main, "m_Connection"), Uzytkownik.Pole<dynamic>(A_Main, "m_SubiektGT"));
            A_Uzytkownik.Znane(frm);
            frm.Show();
            return frm;
        }

        static T Pole<T>(frmWydaniaZewnetrzne A_Frm, string A_Nazwa)
        {
            return Uzytkownik.Pole<T>(A_Frm, A_Nazwa);
        }

        // Widoczne wiersze w kolejności listy
        static string Lista(frmWydaniaZewnetrzne A_Frm)
        {
            return string.Join(", ", Pole<GridView>(A_Frm, "myResultGrid").dataView.Cast<System.Data.DataRowView>().Select(r => r["dok_NrPelny"].ToString().Replace(Rok, "")));
        }

        // Zaznacza spacją wiersz o numerze WZ
        static void Zaznacz(frmWydaniaZewnetrzne A_Frm, string A_Numer)
        {
            GridView grid = Pole<GridView>(A_Frm, "myResultGrid");
            grid.CurrentRowIndex = grid.dataView.Cast<System.Data.DataRowView>().ToList().FindIndex(r => r["dok_NrPelny"].ToString() == A_Numer + Rok);
            Uzytkownik.Kliknij(A_Frm, "MyResultGridKeyDown", grid, new KeyEventArgs(Keys.Space));
        }

        static string[] Podsumowanie(frmPodsumowanie A_Frm)
        {
            return Uzytkownik.Kontrolka<ListView>(A_Frm, "lvLista").Items.Cast<ListViewItem>().Select(i => i.Text.Replace(Rok, "")).ToArray();
        }

        [Fact]
        public void Lista_WZBezFakturyWgMagazynuOkresuKategoriiITekstu_ZaznaczanieISortowanie()
        {
            using (var db = new DemoDatabase())
            {
                // WZ 4 sprzed 10 dni, magazyn główny, kategoria "Sklep internetowy", kontrahent Delta
                db.Execute("INSERT INTO dok__Dokument (dok_Id, dok_Typ, dok_Podtyp, dok_MagId, dok_Nr, dok_NrPelny, dok_DataWyst, dok_PlatnikId, dok_PlatnikAdreshId, dok_OdbiorcaId, dok_OdbiorcaAdreshId, dok_WartBrutto, dok_Waluta, dok_Status, dok_KatId)"
                    + " VALUES (33, 11, 0, 1, 4, 'WZ 4" + Rok + "', CURRENT_DATE - 10, 7, 107, 7, 107, 12.18, 'PLN', 1, 3)");
                using (frmMain main = Zestawienie.Otworz(db))
                using (var u = new Uzytkownik())
                using (frmWydaniaZewnetrzne frm = Otworz(main, u))
                {
                    // magazyn domyślny z ustawień (FAKTURY_SERYJNE2), bieżący dzień; WZ 3 ma już fakturę
                    Assert.Equal("MAG - Magazyn główny", Pole<ToolStripComboBox>(frm, "tcmbMagazyn").Text);
                    Assert.Equal("WZ 1", Lista(frm));

                    Pole<ToolStripComboBox>(frm, "tcmbMagazyn").SelectedIndex = 0;
                    Assert.Equal("WZ 1, WZ 2", Lista(frm));

                    u.W<frmOkres>(f =>
                    {
                        Uzytkownik.Kontrolka<DateTimePicker>(f, "dtpOd").Value = DateTime.Today.AddDays(-12);
                        f.AcceptButton.PerformClick();
                    });
                    Pole<ToolStripComboBox>(frm, "tcmbOkres").SelectedIndex = 8;
                    Assert.Equal("WZ 1, WZ 2, WZ 4", Lista(frm));
                    Assert.Equal(string.Format("od {0:dd-MM-yyyy} do {1:dd-MM-yyyy}", DateTime.Today.AddDays(-12), DateTime.Today), Pole<ToolStripLabel>(frm, "lOkres").Text);

                    ToolStripComboBox kategoria = Pole<ToolStripComboBox>(frm, "tcmbKategoria");
                    kategoria.SelectedIndex = kategoria.FindStringExact("Sklep internetowy");
                    Assert.Equal("WZ 4", Lista(frm));
                    kategoria.SelectedIndex = 0;

                    // filtr tekstowy: zaznacz wszystkie obejmuje tylko widoczne
                    u.W<frmFilterDokumenty>(f =>
                    {
                        f.txtKontrahent.Text = "beta";
                        f.AcceptButton.PerformClick();
                    });
                    Uzytkownik.Kliknij(frm, "MnFilterClick");
                    Assert.Equal("WZ 2", Lista(frm));
                    Uzytkownik.Kliknij(frm, "MnZaznaczWszystkieClick");
                    Assert.Equal("1", Pole<ToolStripStatusLabel>(frm, "lIloscZaznaczonych").Text);
                    Assert.Equal(new[] { "WZ 2" + Rok }, Pole<GridView>(frm, "myResultGrid").dataView.Table.Select("w_IsSelect = 1").Select(r => r["dok_NrPelny"].ToString()));

                    Uzytkownik.Kliknij(frm, "MnDeleteFilterClick");
                    Assert.Equal("WZ 1, WZ 2, WZ 4", Lista(frm));
                    Assert.Equal("0", Pole<ToolStripStatusLabel>(frm, "lIloscZaznaczonych").Text);

                    Zaznacz(frm, "WZ 4");
                    Zaznacz(frm, "WZ 1");
                    Zaznacz(frm, "WZ 4");
                    Assert.Equal("1", Pole<ToolStripStatusLabel>(frm, "lIloscZaznaczonych").Text);

                    // sortowanie po kontrahencie malejąco
                    Uzytkownik.Kliknij(frm, "SortList", Pole<ToolStripMenuItem>(frm, "mnKontrahent"), EventArgs.Empty);
                    Uzytkownik.Kliknij(frm, "SortList", Pole<ToolStripMenuItem>(frm, "mnMalejaco"), EventArgs.Empty);
                    Assert.Equal("WZ 4, WZ 2, WZ 1", Lista(frm));
                    Assert.True(Pole<ToolStripMenuItem>(frm, "mnKontrahent").Checked);

                    // odświeżenie wczytuje listę od nowa, bez zaznaczeń
                    Uzytkownik.Kliknij(frm, "MnOdswiezClick");
                    Assert.Equal("0", Pole<ToolStripStatusLabel>(frm, "lIloscZaznaczonych").Text);
                }
            }
        }
        [Fact]
        public void WystawFS_FakturaKartaDlaKazdegoZaznaczonegoWZ_PodsumowanieZBledem()
        {
            using (var db = new DemoDatabase())
            using (frmMain main = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            using (frmWydaniaZewnetrzne frm = Otworz(main, u))
            {
                Pole<ToolStripComboBox>(frm, "tcmbMagazyn").SelectedIndex = 0;
                Zaznacz(frm, "WZ 1");
                Zaznacz(frm, "WZ 2");
                // WZ 2 usunął w międzyczasie ktoś inny
                db.Execute("DELETE FROM dok_Pozycja WHERE ob_DokHanId = 31; DELETE FROM dok__Dokument WHERE dok_Id = 31");

                string naglowek = null;
                string[] linie = null;
                u.W<frmPodsumowanie>(f =>
                {
                    naglowek = Uzytkownik.Kontrolka<Label>(f, "lNaglowek").Text;
                    linie = Podsumowanie(f);
                    f.AcceptButton.PerformClick();
                });
                Uzytkownik.Kliknij(frm, "MnWystawClick");

                Assert.StartsWith("Wystawienie faktur sprzedaży na podstawie wydań zewnętrznych", naglowek);
                Assert.Equal(new[] { "Wydanie zewnętrzne WZ 1: wystawiono dokument FS 7", "Wydanie zewnętrzne WZ 2: Nie znaleziono dokumentu o identyfikatorze 31.", "Wystawiono: faktur - 1." }, linie);
                Assert.Equal("1|1|66.4200|2|66.4200|0.0000|" + db.Scalar("SELECT dok_Id FROM dok__Dokument WHERE dok_NrPelny = 'FS 7" + Rok + "'"),
                    db.Scalar("SELECT fs.dok_OdbiorcaId || '|' || fs.dok_MagId || '|' || fs.dok_WartBrutto || '|' || fs.dok_KartaId || '|' || fs.dok_KwKarta || '|' || fs.dok_KwGotowka || '|' || wz.dok_DoDokId"
                        + " FROM dok__Dokument fs, dok__Dokument wz WHERE fs.dok_NrPelny = 'FS 7" + Rok + "' AND wz.dok_Id = 30"));
                Assert.Equal("", Lista(frm));
                Assert.True(frm.NeedRefresh);
            }
        }

        [Fact]
        public void Parametry_ZapisujeFormePlatnosciKartaKtoraCzytaWystawienie()
        {
            using (var db = new DemoDatabase())
            {
                db.Execute("DELETE FROM adr__Ewid WHERE adr_Symbol = 'FAKTURY_SERYJNE3'");
                const string wiersz = "SELECT adr_Id || '|' || adr_IdObiektu || '|' || adr_TypAdresu || '|' || adr_Telefon FROM adr__Ewid WHERE adr_Symbol = 'FAKTURY_SERYJNE3'";
                using (frmMain main = Zestawienie.Otworz(db))
                using (var u = new Uzytkownik())
                using (frmWydaniaZewnetrzne frm = Otworz(main, u))
                {
                    // brak wiersza: nowy z kolejnym ujemnym identyfikatorem
                    u.W<frmParametryWZ>(f =>
                    {
                        ComboBox cmb = Uzytkownik.Kontrolka<ComboBox>(f, "cmbFormaPlatnosciKarta");
                        Assert.Equal(new[] { "", "Karta płatnicza" }, cmb.Items.Cast<object>().Select(i => i.ToString()));
                        Assert.Equal(0, cmb.SelectedIndex);
                        cmb.SelectedIndex = 1;
                        f.AcceptButton.PerformClick();
                    });
                    Uzytkownik.Kliknij(frm, "mnParametry_Click");
                    Assert.Equal("-3|-3|-3|2", db.Scalar(wiersz));

                    // ponowne otwarcie pokazuje zapisaną formę; bez formy płatności kartą faktura jest za gotówkę
                    u.W<frmParametryWZ>(f =>
                    {
                        ComboBox cmb = Uzytkownik.Kontrolka<ComboBox>(f, "cmbFormaPlatnosciKarta");
                        Assert.Equal("Karta płatnicza", cmb.Text);
                        cmb.SelectedIndex = 0;
                        f.AcceptButton.PerformClick();
                    });
                    Uzytkownik.Kliknij(frm, "mnParametry_Click");
                    Assert.Equal("-3|-3|-3|0", db.Scalar(wiersz));

                    u.W<frmPodsumowanie>(f => f.AcceptButton.PerformClick());
                    Zaznacz(frm, "WZ 1");
                    Uzytkownik.Kliknij(frm, "MnWystawClick");
                    Assert.Equal("|0.0000|66.4200", db.Scalar("SELECT concat(dok_KartaId, '|', dok_KwKarta, '|', dok_KwGotowka) FROM dok__Dokument WHERE dok_NrPelny = 'FS 7" + Rok + "'"));
                }
            }
        }
    }
}
