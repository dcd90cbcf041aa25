using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using FakturySeryjne;
using Microsoft.Win32;
using Sirius;
using Xunit;

namespace FakturySeryjne.Tests
{
    [Collection("Okna")]
    public class WysylkaFVTests
    {
        static readonly string Rok = "/" + DateTime.Today.Year;
        static readonly DateTime T = DateTime.Today;

        // Okno tak, jak tworzy je frmMain.CmdSendDocumentsClick (Load przy pokazaniu)
        static frmWysylkaFV Otworz(frmMain A_Main, Uzytkownik A_Uzytkownik)
        {
            frmWysylkaFV frm = new frmWysylkaFV(Uzytkownik.Pole<dynamic>(A_Main, "m_Connection").ConnectionString, Uzytkownik.Pole<InsERT.Subiekt>(A_Main, "m_SubiektGT"));
            A_Uzytkownik.Znane(frm);
            frm.Show();
            return frm;
        }

        static T Pole<T>(Form A_Frm, string A_Nazwa)
        {
            return Uzytkownik.Pole<T>(A_Frm, A_Nazwa);
        }

        static DataView Widok(Form A_Frm)
        {
            return Pole<GridView>(A_Frm, "myResultGrid").dataView;
        }

        // Widoczne wiersze w kolejności listy: "symbol: dokumenty"
        static string Lista(Form A_Frm)
        {
            return string.Join(" | ", Widok(A_Frm).Cast<DataRowView>().Select(r => r["w_Symbol"] + ": " + r["w_Dokumenty"].ToString().Replace(Rok, "")));
        }

        static string Symbole(Form A_Frm)
        {
            return string.Join(",", Widok(A_Frm).Cast<DataRowView>().Select(r => r["w_Symbol"]));
        }

        static string Licznik(Form A_Frm, string A_Etykieta)
        {
            return Pole<ToolStripItem>(A_Frm, A_Etykieta).Text;
        }

        // Wybór z listy rozwijanej paska (jak kliknięcie pozycji listy)
        static void Wybierz(Form A_Frm, string A_Combo, object A_Wartosc)
        {
            ComboBox cmb = Pole<ToolStripComboBox>(A_Frm, A_Combo).ComboBox;
            cmb.SelectedIndex = cmb.Items.Cast<ComboItem>().ToList().FindIndex(i => i.Value.Equals(A_Wartosc));
        }

        static void Okres(Form A_Frm, int A_nOkres)
        {
            Pole<ToolStripComboBox>(A_Frm, "tcmbOkres").ComboBox.SelectedIndex = A_nOkres;
        }

        // Zaznacza spacją wiersze listy okna wyboru (frmGrupy, frmCechy) i naciska Wybierz
        static string[] WybierzWOknie(Form A_Frm, params string[] A_Nazwy)
        {
            GridView grid = Pole<GridView>(A_Frm, "myResultGrid");
            string[] nazwy = grid.dataView.Cast<DataRowView>().Select(r => r["w_Nazwa"].ToString()).ToArray();
            foreach (string nazwa in A_Nazwy)
            {
                grid.CurrentRowIndex = Array.IndexOf(nazwy, nazwa);
                Uzytkownik.Kliknij(A_Frm, "MyResultGridKeyDown", grid, new KeyEventArgs(Keys.Space));
            }
            Pole<ToolStripButton>(A_Frm, "tcmdWybierz").PerformClick();
            return nazwy;
        }

        [Fact]
        public void Lista_RodzajOkresMagazynStatusKategoria_ZOknaGlownego()
        {
            // dokumenty FS demo: numer, data, magazyn
            var fs = new[] { Tuple.Create("FS 1", T.AddDays(-70)), Tuple.Create("FS 2", T.AddDays(-40)), Tuple.Create("FS 3", T.AddDays(1 - T.Day)),
                Tuple.Create("FS 4", T), Tuple.Create("FS 5", T), Tuple.Create("FS 6", T), Tuple.Create("FSd 1", T.AddDays(1 - T.Day)) };
            DateTime kwartal = new DateTime(T.Year, (T.Month - 1) / 3 * 3 + 1, 1);
            var okresy = new[]
            {
                Tuple.Create(T, T), Tuple.Create(T.AddDays(-(int)T.DayOfWeek), T.AddDays(7 - (int)T.DayOfWeek)),
                Tuple.Create(T.AddDays(1 - T.Day), T.AddDays(1 - T.Day).AddMonths(1).AddDays(-1)), Tuple.Create(kwartal, kwartal.AddMonths(3).AddDays(-1)),
                Tuple.Create(new DateTime(T.Year, 1, 1), new DateTime(T.Year, 12, 31)), Tuple.Create(T.AddDays(-7), T), Tuple.Create(T.AddDays(-30), T),
                Tuple.Create(new DateTime(T.AddDays(-40).Year, T.AddDays(-40).Month, 1), new DateTime(T.AddDays(-40).Year, T.AddDays(-40).Month, 1).AddMonths(1).AddDays(-1)),
                Tuple.Create(T.AddDays(-45), T.AddDays(-35))
            };
            Func<Form, string> dokumenty = f => string.Join(",", Widok(f).Cast<DataRowView>().SelectMany(r => Regex.Matches(r["w_Dokumenty"].ToString(), @"FSd? \d+").Cast<Match>().Select(m => m.Value)).OrderBy(n => n));

            using (var db = new DemoDatabase())
            using (frmMain main = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            {
                u.W<frmWysylkaFV>(f =>
                {
                    // magazyn domyślny z ustawień, bieżący dzień, faktury, po kontrahentach
                    Assert.Equal("MAG - Magazyn główny", Pole<ToolStripComboBox>(f, "tcmbMagazyn").Text);
                    Assert.Equal("KOWALSKI: FS 5 [147,60] | GAMMA: FS 6 [48,71]", Lista(f));
                    Assert.Equal(new[] { "2", "2", "0" }, new[] { Licznik(f, "lPozycjeWszystkie"), Licznik(f, "lIloscWidoczne"), Licznik(f, "lIloscZaznaczonych") });

                    Wybierz(f, "tcmbMagazyn", 0);
                    Assert.Equal("BETA: FS 4 [110,70] | KOWALSKI: FS 5 [147,60] | GAMMA: FS 6 [48,71]", Lista(f));

                    // każdy okres: etykieta i dokumenty z tych dni; miesiąc i przedział z okna frmOkres
                    for (int i = 0; i < okresy.Length; i++)
                    {
                        if (i == 7)
                        {
                            u.W<frmOkres>(o =>
                            {
                                Uzytkownik.Kontrolka<DateTimePicker>(o, "dtpOd").Value = T.AddDays(-40);
                                o.AcceptButton.PerformClick();
                            });
                        }
                        if (i == 8)
                        {
                            u.W<frmOkres>(o =>
                            {
                                Uzytkownik.Kontrolka<DateTimePicker>(o, "dtpOd").Value = T.AddDays(-45);
                                Uzytkownik.Kontrolka<DateTimePicker>(o, "dtpDo").Value = T.AddDays(-35);
                                o.AcceptButton.PerformClick();
                            });
                        }
                        Okres(f, i);
                        Assert.Equal(string.Format("od {0:dd-MM-yyyy} do {1:dd-MM-yyyy}", okresy[i].Item1, okresy[i].Item2), Pole<ToolStripLabel>(f, "lOkres").Text);
                        Assert.Equal(string.Join(",", fs.Where(d => d.Item2 >= okresy[i].Item1 && d.Item2 <= okresy[i].Item2).Select(d => d.Item1).OrderBy(n => n)), dokumenty(f));
                    }
                    // anulowany wybór miesiąca zostawia poprzedni okres
                    u.W<frmOkres>(o => o.CancelButton.PerformClick());
                    Okres(f, 7);
                    Assert.Equal(8, Pole<ToolStripComboBox>(f, "tcmbOkres").SelectedIndex);
                    Assert.Equal("FS 2", dokumenty(f));

                    Okres(f, 9);
                    Assert.Equal("", Pole<ToolStripLabel>(f, "lOkres").Text);
                    Assert.Equal("ALFA: FS 1 [110,70], FS 3 [221,40] | BETA: FS 4 [110,70] | KOWALSKI: FS 5 [147,60], FSd 1 [55,35] | GAMMA: FS 6 [48,71] | DELTA: FS 2 [232,47]", Lista(f));

                    Wybierz(f, "tcmbStatus", 0);
                    Assert.Equal("GAMMA: FS 6 [48,71]", Lista(f));
                    Wybierz(f, "tcmbStatus", -1);
                    Wybierz(f, "tcmbKategoria", 2);
                    Assert.Equal("KOWALSKI: FS 5 [147,60], FSd 1 [55,35]", Lista(f));
                    Wybierz(f, "tcmbKategoria", 0);

                    Pole<ToolStripButton>(f, "tbtnKFS").PerformClick();
                    Assert.Equal("ALFA: KFS 1 [-22,14]", Lista(f));
                    Pole<ToolStripButton>(f, "tbtnPAi").PerformClick();
                    Assert.Equal("KOWALSKI: PAi 1 [147,60], PAi 3 [55,35] | NOWAK: PAi 2 [6,15]", Lista(f));
                    Assert.Equal("0,0,1", string.Join(",", new[] { "tbtnFS", "tbtnKFS", "tbtnPAi" }.Select(b => Pole<ToolStripButton>(f, b).Checked ? 1 : 0)));
                    f.Close();
                });
                Uzytkownik.Kliknij(main, "CmdSendDocumentsClick");
            }
        }

        [Fact]
        public void Parametry_GrupowaniePoDokumentachZapisaneIListaZaNim()
        {
            using (var db = new DemoDatabase())
            using (frmMain main = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            using (frmWysylkaFV frm = Otworz(main, u))
            {
                Wybierz(frm, "tcmbMagazyn", 0);
                Okres(frm, 9);
                Assert.Equal("ALFA: FS 1 [110,70], FS 3 [221,40] | BETA: FS 4 [110,70] | KOWALSKI: FS 5 [147,60], FSd 1 [55,35] | GAMMA: FS 6 [48,71] | DELTA: FS 2 [232,47]", Lista(frm));

                u.W<frmParametryWysylkaFV>(f =>
                {
                    Assert.True(Uzytkownik.Kontrolka<RadioButton>(f, "rbGrupowanieKh").Checked);
                    Uzytkownik.Kontrolka<RadioButton>(f, "rbGrupowanieDoc").Checked = true;
                    f.AcceptButton.PerformClick();
                });
                Uzytkownik.Kliknij(frm, "MnParametryClick");
                Assert.Equal("1", db.Scalar("SELECT adr_Skrytka FROM adr__Ewid WHERE adr_Symbol = 'FAKTURY_SERYJNE2'"));
                Assert.Equal("ALFA: FS 1 [110,70] | DELTA: FS 2 [232,47] | ALFA: FS 3 [221,40] | BETA: FS 4 [110,70] | KOWALSKI: FS 5 [147,60] | GAMMA: FS 6 [48,71] | KOWALSKI: FSd 1 [55,35]", Lista(frm));
                Assert.Equal("1,2,3,4,5,6,7", string.Join(",", Widok(frm).Cast<DataRowView>().Select(r => r["w_IdDok"])));

                // Anuluj niczego nie zmienia
                u.W<frmParametryWysylkaFV>(f =>
                {
                    Assert.True(Uzytkownik.Kontrolka<RadioButton>(f, "rbGrupowanieDoc").Checked);
                    Uzytkownik.Kontrolka<RadioButton>(f, "rbGrupowanieKh").Checked = true;
                    f.CancelButton.PerformClick();
                });
                Uzytkownik.Kliknij(frm, "MnParametryClick");
                Assert.Equal("1", db.Scalar("SELECT adr_Skrytka FROM adr__Ewid WHERE adr_Symbol = 'FAKTURY_SERYJNE2'"));
            }
        }
    }
}
