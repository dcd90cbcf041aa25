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
        public void Filtry_GrupaCechaPojedynczaIWybraneEmailNipNiewyslaneITekst()
        {
            using (var db = new DemoDatabase())
            using (frmMain main = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            using (frmWysylkaFV frm = Otworz(main, u))
            {
                Wybierz(frm, "tcmbMagazyn", 0);
                Okres(frm, 9);
                Func<string> widoczne = () => Symbole(frm) + " (" + Licznik(frm, "lIloscWidoczne") + ")";
                Assert.Equal("ALFA,BETA,KOWALSKI,GAMMA,DELTA (5)", widoczne());

                Wybierz(frm, "tcmbGrupa", 1);
                Assert.Equal("ALFA,BETA,DELTA (3)", widoczne());
                string[] grupy = null;
                u.W<frmGrupy>(f => grupy = WybierzWOknie(f, "Detal", "Zagranica"));
                Wybierz(frm, "tcmbGrupa", -1);
                Assert.Equal(new[] { "Detal", "Hurt", "Zagranica" }, grupy);
                Assert.Equal("KOWALSKI,GAMMA (2)", widoczne());
                Assert.Equal("2 grupy", Pole<ToolStripLabel>(frm, "lGrupa").Text);
                Wybierz(frm, "tcmbGrupa", 0);

                Wybierz(frm, "tcmbCecha", 2);
                Assert.Equal("ALFA,BETA,KOWALSKI (3)", widoczne());
                string[] cechy = null;
                u.W<frmCechy>(f => cechy = WybierzWOknie(f, "VIP", "Windykacja"));
                Wybierz(frm, "tcmbCecha", -1);
                Assert.Equal(new[] { "Newsletter", "VIP", "Windykacja" }, cechy);
                Assert.Equal("ALFA,GAMMA,DELTA (3)", widoczne());
                Assert.Equal("2 cechy", Pole<ToolStripLabel>(frm, "lCecha").Text);
                Wybierz(frm, "tcmbCecha", 0);

                Pole<ToolStripButton>(frm, "tbtnEmail").PerformClick();
                Assert.Equal("ALFA,BETA,KOWALSKI,GAMMA (4)", widoczne());
                Pole<ToolStripButton>(frm, "tbtnNoEmail").PerformClick();
                Assert.Equal("DELTA (1)", widoczne());
                Assert.False(Pole<ToolStripButton>(frm, "tbtnEmail").Checked);
                Pole<ToolStripButton>(frm, "tbtnNoEmail").PerformClick();
                Pole<ToolStripButton>(frm, "tbtnNIP").PerformClick();
                Assert.Equal("ALFA,BETA,GAMMA,DELTA (4)", widoczne());
                Pole<ToolStripButton>(frm, "tbtnNIP").PerformClick();
                Pole<ToolStripButton>(frm, "tbtnNotSended").PerformClick();
                Assert.Equal("ALFA,KOWALSKI,GAMMA,DELTA (4)", widoczne());
                Pole<ToolStripButton>(frm, "tbtnNotSended").PerformClick();
                Assert.Equal("ALFA,BETA,KOWALSKI,GAMMA,DELTA (5)", widoczne());

                // filtr tekstowy; ponowne otwarcie pokazuje ostatnie wartości, Anuluj usuwa filtr
                u.W<frmFilterWysylkaFV>(f =>
                {
                    f.txtNazwa.Text = "s.";
                    f.txtAdres.Text = "pol";
                    f.AcceptButton.PerformClick();
                });
                Pole<ToolStripButton>(frm, "tbFilter").PerformClick();
                Assert.Equal("BETA (1)", widoczne());
                Assert.True(Pole<ToolStripMenuItem>(frm, "mnFilter").Checked);
                u.W<frmFilterWysylkaFV>(f =>
                {
                    Assert.Equal("s.|pol", f.txtNazwa.Text + "|" + f.txtAdres.Text);
                    f.txtAdres.Text = "";
                    f.AcceptButton.PerformClick();
                });
                Pole<ToolStripButton>(frm, "tbFilter").PerformClick();
                Assert.Equal("BETA,DELTA (2)", widoczne());
                Pole<ToolStripButton>(frm, "tbDeleteFilter").PerformClick();
                Assert.Equal("ALFA,BETA,KOWALSKI,GAMMA,DELTA (5)", widoczne());
                Assert.True(Pole<ToolStripMenuItem>(frm, "mnDeleteFilter").Checked);
                u.W<frmFilterWysylkaFV>(f =>
                {
                    Assert.Equal("", f.txtNazwa.Text);
                    f.txtSymbol.Text = "ta";
                    f.CancelButton.PerformClick();
                });
                Pole<ToolStripButton>(frm, "tbFilter").PerformClick();
                Assert.Equal("ALFA,BETA,KOWALSKI,GAMMA,DELTA (5)", widoczne());
                Assert.False(Pole<ToolStripButton>(frm, "tbFilter").Checked);
            }
        }

        // Mysz i klawiatura przez serwer X (jak użytkownik): zdarzenia wysłane do okna kontrolki
        static class X
        {
            [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr A_Nazwa);
            [DllImport("libX11.so.6")] static extern int XSendEvent(IntPtr A_Display, IntPtr A_Okno, bool A_Dalej, IntPtr A_Maska, byte[] A_Zdarzenie);
            [DllImport("libX11.so.6")] static extern int XSync(IntPtr A_Display, bool A_Odrzuc);
            [DllImport("libX11.so.6")] static extern byte XKeysymToKeycode(IntPtr A_Display, IntPtr A_Keysym);
            static readonly IntPtr s_Display = XOpenDisplay(IntPtr.Zero);
            public const int Spacja = 0x20, Shift = 0xffe1;

            // XKeyEvent / XButtonEvent (LP64): typ, okno, x, y, x i y ekranu, stan, klawisz lub przycisk
            static void Wyslij(Control A_Kontrolka, int A_nTyp, Point A_Punkt, int A_nStan, int A_nKod)
            {
                byte[] zd = new byte[192];
                Point ekran = A_Kontrolka.PointToScreen(A_Punkt);
                int[] pola = { 0, A_nTyp, 16, 1, 64, A_Punkt.X, 68, A_Punkt.Y, 72, ekran.X, 76, ekran.Y, 80, A_nStan, 84, A_nKod, 88, 1 };
                for (int i = 0; i < pola.Length; i += 2)
                {
                    BitConverter.GetBytes(pola[i + 1]).CopyTo(zd, pola[i]);
                }
                BitConverter.GetBytes(s_Display.ToInt64()).CopyTo(zd, 24);
                BitConverter.GetBytes(A_Kontrolka.Handle.ToInt64()).CopyTo(zd, 32);
                XSendEvent(s_Display, A_Kontrolka.Handle, false, (IntPtr)(1 << (A_nTyp - 2)), zd);
                XSync(s_Display, false);
                for (int i = 0; i < 10; i++)
                {
                    Thread.Sleep(10);
                    Application.DoEvents();
                }
            }

            public static void Kliknij(Control A_Kontrolka, Point A_Punkt)
            {
                Wyslij(A_Kontrolka, 4, A_Punkt, 0, 1);
                Wyslij(A_Kontrolka, 5, A_Punkt, 0x100, 1);
            }

            public static void Klawisz(Control A_Kontrolka, int A_nKlawisz)
            {
                int nKod = XKeysymToKeycode(s_Display, (IntPtr)A_nKlawisz);
                Wyslij(A_Kontrolka, 2, Point.Empty, 0, nKod);
                Wyslij(A_Kontrolka, 3, Point.Empty, 0, nKod);
            }

            // Strzałka przy wciśniętym Shift: klawisz Shift przez serwer X, strzałka jako komunikat klawisza,
            // który pętla komunikatów oddaje kontrolce (PreProcessMessage) przed wysłaniem
            public static void Strzalka(Control A_Kontrolka, Keys A_Klawisz, bool A_bShift)
            {
                int nShift = XKeysymToKeycode(s_Display, (IntPtr)Shift);
                if (A_bShift)
                {
                    Wyslij(A_Kontrolka, 2, Point.Empty, 0, nShift);
                }
                Message m = Message.Create(A_Kontrolka.Handle, 0x100, (IntPtr)(int)A_Klawisz, IntPtr.Zero);
                A_Kontrolka.PreProcessMessage(ref m);
                if (A_bShift)
                {
                    Wyslij(A_Kontrolka, 3, Point.Empty, 1, nShift);
                }
            }
        }

        static Point Srodek(Rectangle A_Prostokat)
        {
            return new Point(A_Prostokat.X + A_Prostokat.Width / 2, A_Prostokat.Y + A_Prostokat.Height / 2);
        }

        static string Zaznaczone(Form A_Frm)
        {
            return string.Join(",", Widok(A_Frm).Table.Select("w_IsSelect = 1", "w_Id").Select(r => r["w_Symbol"])) + " (" + Licznik(A_Frm, "lIloscZaznaczonych") + ")";
        }

        [Fact]
        public void Zaznaczanie_KlikSpacjaShiftWszystkieZadne_ISortowanie_MenuINaglowek()
        {
            using (var db = new DemoDatabase())
            using (frmMain main = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            using (frmWysylkaFV frm = Otworz(main, u))
            {
                Wybierz(frm, "tcmbMagazyn", 0);
                Okres(frm, 9);
                GridView grid = Pole<GridView>(frm, "myResultGrid");
                Assert.Equal("ALFA,BETA,KOWALSKI,GAMMA,DELTA", Symbole(frm));

                // kliknięcie pola wyboru zaznacza, kliknięcie innej komórki tylko przenosi wiersz
                X.Kliknij(grid, Srodek(grid.GetCellBounds(1, 0)));
                Assert.Equal("BETA (1)", Zaznaczone(frm));
                X.Kliknij(grid, Srodek(grid.GetCellBounds(2, 3)));
                Assert.Equal("BETA (1)", Zaznaczone(frm));
                X.Klawisz(grid, X.Spacja);
                Assert.Equal("BETA,KOWALSKI (2)", Zaznaczone(frm));
                X.Strzalka(grid, Keys.Down, true);
                X.Strzalka(grid, Keys.Down, true);
                Assert.Equal("BETA,KOWALSKI,GAMMA,DELTA (4)", Zaznaczone(frm));
                X.Klawisz(grid, X.Spacja);
                Assert.Equal("BETA,KOWALSKI,GAMMA (3)", Zaznaczone(frm));

                // zaznacz wszystkie: tylko widoczne
                Pole<ToolStripButton>(frm, "tbtnEmail").PerformClick();
                Pole<ToolStripMenuItem>(frm, "mnZaznaczWszystkie").PerformClick();
                Assert.Equal("ALFA,BETA,KOWALSKI,GAMMA (4)", Zaznaczone(frm));
                Pole<ToolStripButton>(frm, "tbtnEmail").PerformClick();
                Pole<ToolStripMenuItem>(frm, "mnOdznaczWszystkie").PerformClick();
                Assert.Equal(" (0)", Zaznaczone(frm));

                // sortowanie z menu, potem kliknięciem nagłówka (drugie odwraca)
                Pole<ToolStripMenuItem>(frm, "mnNazwa").PerformClick();
                Assert.Equal("ALFA,BETA,DELTA,GAMMA,KOWALSKI", Symbole(frm));
                Pole<ToolStripMenuItem>(frm, "mnMalejaco").PerformClick();
                Assert.Equal("KOWALSKI,GAMMA,DELTA,BETA,ALFA", Symbole(frm));
                Assert.True(Pole<ToolStripMenuItem>(frm, "mnNazwa").Checked);
                Rectangle symbol = grid.GetCellBounds(0, 2);
                X.Kliknij(grid, new Point(symbol.X + symbol.Width / 2, symbol.Y / 2));
                Assert.Equal("ALFA,BETA,DELTA,GAMMA,KOWALSKI", Symbole(frm));
                X.Kliknij(grid, new Point(symbol.X + symbol.Width / 2, symbol.Y / 2));
                Assert.Equal("KOWALSKI,GAMMA,DELTA,BETA,ALFA", Symbole(frm));
                Assert.Equal("mnSymbol,mnMalejaco", string.Join(",", new[] { "mnId", "mnSymbol", "mnNazwa", "mnRosnaco", "mnMalejaco" }.Where(m => Pole<ToolStripMenuItem>(frm, m).Checked)));

                // otwarcie "Uporządkuj wg" nie psuje odświeżenia (F5): kolumna zostaje
                Pole<ToolStripMenuItem>(frm, "mnUporzadkuj").PerformClick();
                Pole<ToolStripMenuItem>(frm, "mnOdswiez").PerformClick();
                Assert.Equal("ALFA,BETA,DELTA,GAMMA,KOWALSKI", Symbole(frm));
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
