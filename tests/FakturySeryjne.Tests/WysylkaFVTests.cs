/*
 * Exercises the invoice mailing window against a demo database copy. Invoices are listed per
 * contractor by kind, period, warehouse, status and category, then filtered by group, feature,
 * e-mail, tax number, unsent state and text. Rows are selected with real mouse and key events sent
 * through the X server and sorted from the menu and the header. Sending, printing, PDF export,
 * related windows and grouping are checked too. Most tests open the window through OtworzWszystkie
 * so warehouse and period do not limit the list. Dialogs are answered by handlers queued on
 * Uzytkownik before the click that opens them.
 */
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
using static FakturySeryjne.Tests.Uzytkownik;

namespace FakturySeryjne.Tests
{
    /// <summary>
    /// Runs one at a time with the other window tests, which share the application's open forms.
    /// </summary>
    [Collection("Okna")]
    public class WysylkaFVTests
    {
        /// <summary>
        /// Rok and T are read once when the class loads, so every test compares against the same
        /// day.
        /// </summary>
        static readonly string Rok = "/" + DateTime.Today.Year;
        static readonly DateTime T = DateTime.Today;

        // Okno z listą wszystkich faktur (magazyn i okres bez ograniczeń)
        static frmWysylkaFV OtworzWszystkie(frmMain A_Main, Uzytkownik A_Uzytkownik)
        {
            // Period entry 9 means no date limit, which leaves the period label empty, as the
            // first test checks.
            frmWysylkaFV frm = Zestawienie.Otworz<frmWysylkaFV>(A_Main, A_Uzytkownik);
            Wybierz(frm, "tcmbMagazyn", "> wszystkie <");
            Wybierz(frm, "tcmbOkres", 9);
            return frm;
        }

        // Zaznacza spacją wiersze listy okna wyboru (frmGrupy, frmCechy) i naciska Wybierz; zwraca wszystkie nazwy
        static string WybierzWOknie(Form A_Frm, params string[] A_Nazwy)
        {
            // Names are read before marking, so none carries the star Lista.Wiersze adds to marked
            // rows.
            string nazwy = Lista.Wiersze(A_Frm, "w_Nazwa");
            Lista.Zaznacz(A_Frm, "w_Nazwa", A_Nazwy);
            Nacisnij(A_Frm, "tcmdWybierz");
            return nazwy;
        }

        /// <summary>
        /// Runs the whole check inside the handler of the modally shown mailing window, opened from
        /// the main window's command at the end.
        /// </summary>
        [Fact]
        public void Lista_RodzajOkresMagazynStatusKategoria_ZOknaGlownego()
        {
            // faktury demo: numer i data wystawienia
            var fs = new[] { Tuple.Create("FS 1", T.AddDays(-70)), Tuple.Create("FS 2", T.AddDays(-40)), Tuple.Create("FS 3", T.AddDays(1 - T.Day)),
                Tuple.Create("FS 4", T), Tuple.Create("FS 5", T), Tuple.Create("FS 6", T), Tuple.Create("FSd 1", T.AddDays(1 - T.Day)) };
            // This is the first day of the current quarter. For May, (5 - 1) / 3 * 3 + 1 = 4, so
            // it is 1 April.
            DateTime kwartal = new DateTime(T.Year, (T.Month - 1) / 3 * 3 + 1, 1);
            // These are the expected ranges for period entries 0 to 8: today, Sunday to Saturday
            // of this week, this month, this quarter, this year, the last 7 days and the last 30
            // days. Then come the whole month chosen in frmOkres (the month of the day 40 days
            // back) and the range chosen there, from 45 to 35 days back. On a Wednesday, DayOfWeek
            // is 3, so the week runs from three days back to three days ahead.
            var okresy = new[]
            {
                Tuple.Create(T, T), Tuple.Create(T.AddDays(-(int)T.DayOfWeek), T.AddDays(6 - (int)T.DayOfWeek)),
                Tuple.Create(T.AddDays(1 - T.Day), T.AddDays(1 - T.Day).AddMonths(1).AddDays(-1)), Tuple.Create(kwartal, kwartal.AddMonths(3).AddDays(-1)),
                Tuple.Create(new DateTime(T.Year, 1, 1), new DateTime(T.Year, 12, 31)), Tuple.Create(T.AddDays(-7), T), Tuple.Create(T.AddDays(-30), T),
                Tuple.Create(new DateTime(T.AddDays(-40).Year, T.AddDays(-40).Month, 1), new DateTime(T.AddDays(-40).Year, T.AddDays(-40).Month, 1).AddMonths(1).AddDays(-1)),
                Tuple.Create(T.AddDays(-45), T.AddDays(-35))
            };
            // Pulls every "FS n" and "FSd n" out of w_Dokumenty across the grid's data view,
            // dropping the amounts, and sorts them. The result can then be compared with fs
            // however the rows are grouped.
            Func<Form, string> dokumenty = f => string.Join(",", Lista.Siatka(f).dataView.Cast<DataRowView>().SelectMany(r => Regex.Matches(r["w_Dokumenty"].ToString(), @"FSd? \d+").Cast<Match>().Select(m => m.Value)).OrderBy(n => n));

            using (var db = new DemoDatabase())
            using (frmMain main = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            {
                // The click at the end returns only after f.Close, so every assertion runs here
                // while the window is shown.
                u.W<frmWysylkaFV>(f =>
                {
                    // magazyn domyślny z ustawień, bieżący dzień, faktury, po kontrahentach
                    Assert.Equal("MAG - Magazyn główny", Pole<ToolStripComboBox>(f, "tcmbMagazyn").Text);
                    // Only invoices from the default warehouse dated today show. FS 4, also dated
                    // today, joins once all warehouses are chosen. Amounts use a decimal comma.
                    Assert.Equal("KOWALSKI FS 5 [147,60]|GAMMA FS 6 [48,71]", Lista.Wiersze(f, "w_Symbol,w_Dokumenty"));
                    Assert.Equal("2/2/0", Lista.Liczniki(f));

                    Wybierz(f, "tcmbMagazyn", "> wszystkie <");
                    Assert.Equal("BETA FS 4 [110,70]|KOWALSKI FS 5 [147,60]|GAMMA FS 6 [48,71]", Lista.Wiersze(f, "w_Symbol,w_Dokumenty"));

                    // każdy okres: etykieta i dokumenty z tych dni; miesiąc i przedział z okna frmOkres
                    for (int i = 0; i < okresy.Length; i++)
                    {
                        // Entries 7 and 8 open frmOkres, so their answers are queued just before:
                        // a month given by one date, and a range given by two.
                        if (i == 7)
                        {
                            u.Okres(T.AddDays(-40));
                        }
                        if (i == 8)
                        {
                            u.Okres(T.AddDays(-45), T.AddDays(-35));
                        }
                        Wybierz(f, "tcmbOkres", i);
                        Assert.Equal(string.Format("od {0:dd-MM-yyyy} do {1:dd-MM-yyyy}", okresy[i].Item1, okresy[i].Item2), Pole<ToolStripLabel>(f, "lOkres").Text);
                        // The expected numbers are those in fs dated within the period, both ends
                        // included.
                        Assert.Equal(string.Join(",", fs.Where(d => d.Item2 >= okresy[i].Item1 && d.Item2 <= okresy[i].Item2).Select(d => d.Item1).OrderBy(n => n)), dokumenty(f));
                    }
                    // anulowany wybór miesiąca zostawia poprzedni okres
                    u.W<frmOkres>(o => o.CancelButton.PerformClick());
                    // Entry 7 opens frmOkres, whose handler cancels. The list keeps entry 8 and
                    // its range from 45 to 35 days back, where only FS 2 falls.
                    Wybierz(f, "tcmbOkres", 7);
                    Assert.Equal(8, Pole<ToolStripComboBox>(f, "tcmbOkres").SelectedIndex);
                    Assert.Equal("FS 2", dokumenty(f));

                    Wybierz(f, "tcmbOkres", 9);
                    Assert.Equal("", Pole<ToolStripLabel>(f, "lOkres").Text);
                    // Without limits, each contractor's invoices share one row, each with its
                    // gross amount in brackets.
                    Assert.Equal("ALFA FS 1 [110,70], FS 3 [221,40]|BETA FS 4 [110,70]|KOWALSKI FS 5 [147,60], FSd 1 [55,35]|GAMMA FS 6 [48,71]|DELTA FS 2 [232,47]", Lista.Wiersze(f, "w_Symbol,w_Dokumenty"));

                    Wybierz(f, "tcmbStatus", "wycofany skutek");
                    Assert.Equal("GAMMA FS 6 [48,71]", Lista.Wiersze(f, "w_Symbol,w_Dokumenty"));
                    Wybierz(f, "tcmbStatus", "> wszystkie <");
                    // "Sprzedaż" jest na liście dwa razy (hurtowa i detaliczna): kategoria o identyfikatorze 2
                    ComboBox kategoria = Pole<ToolStripComboBox>(f, "tcmbKategoria").ComboBox;
                    // ComboItem.Value holds an object, so the id is matched with Equals.
                    kategoria.SelectedIndex = kategoria.Items.Cast<ComboItem>().ToList().FindIndex(k => k.Value.Equals(2));
                    Assert.Equal("KOWALSKI FS 5 [147,60], FSd 1 [55,35]", Lista.Wiersze(f, "w_Symbol,w_Dokumenty"));
                    // Choosing the empty text removes the category filter.
                    Wybierz(f, "tcmbKategoria", "");

                    // The kind buttons switch the list to corrections (tbtnKFS) or named receipts
                    // (tbtnPAi). Only the last one pressed stays checked, as the 0,0,1 check
                    // shows.
                    Nacisnij(f, "tbtnKFS");
                    Assert.Equal("ALFA KFS 1 [-22,14]", Lista.Wiersze(f, "w_Symbol,w_Dokumenty"));
                    Nacisnij(f, "tbtnPAi");
                    Assert.Equal("KOWALSKI PAi 1 [147,60], PAi 3 [55,35]|NOWAK PAi 2 [6,15]", Lista.Wiersze(f, "w_Symbol,w_Dokumenty"));
                    Assert.Equal("0,0,1", string.Join(",", new[] { "tbtnFS", "tbtnKFS", "tbtnPAi" }.Select(b => Pole<ToolStripButton>(f, b).Checked ? 1 : 0)));
                    f.Close();
                });
                Kliknij(main, "CmdSendDocumentsClick");
            }
        }

        [Fact]
        public void Filtry_GrupaCechaPojedynczaIWybraneEmailNipNiewyslaneITekst()
        {
            using (var db = new DemoDatabase())
            using (frmMain main = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            using (frmWysylkaFV frm = OtworzWszystkie(main, u))
            {
                // Returns the visible symbols plus counters. In every check here the first counter
                // stays 5, the second equals the visible rows and the third the marked rows.
                Func<string> widoczne = () => Lista.Wiersze(frm, "w_Symbol") + " (" + Lista.Liczniki(frm) + ")";
                Assert.Equal("ALFA|BETA|KOWALSKI|GAMMA|DELTA (5/5/0)", widoczne());

                Wybierz(frm, "tcmbGrupa", "Hurt");
                Assert.Equal("ALFA|BETA|DELTA (5/3/0)", widoczne());
                string grupy = null;
                // "> wybrane <" opens frmGrupy. The handler marks two groups and hands back the
                // full name list, which the next check compares.
                u.W<frmGrupy>(f => grupy = WybierzWOknie(f, "Detal", "Zagranica"));
                Wybierz(frm, "tcmbGrupa", "> wybrane <");
                Assert.Equal("Detal|Hurt|Zagranica", grupy);
                Assert.Equal("KOWALSKI|GAMMA (5/2/0)", widoczne());
                // The label counts the chosen groups.
                Assert.Equal("2 grupy", Pole<ToolStripLabel>(frm, "lGrupa").Text);
                // przycisk, który opróżnia listę (narysowaną pustą), i jego cofnięcie: lista od razu ma swoje wiersze
                Nacisnij(frm, "tbtnNoEmail");
                // No contractor from the chosen groups lacks an e-mail address, so the list
                // empties.
                Assert.Equal(" (5/0/0)", widoczne());
                // DoEvents lets the empty list paint before the second press and again after it.
                // The hit test then checks the grid as drawn: the cell at row 1, column 1 must hit
                // row 1.
                Application.DoEvents();
                Nacisnij(frm, "tbtnNoEmail");
                Application.DoEvents();
                Rectangle ostatni = Lista.Siatka(frm).GetCellBounds(1, 1);
                Assert.Equal(1, Lista.Siatka(frm).HitTest(ostatni.X + 2, ostatni.Y + 2).Row);
                Wybierz(frm, "tcmbGrupa", "> wszystkie <");

                Wybierz(frm, "tcmbCecha", "Newsletter");
                Assert.Equal("ALFA|BETA|KOWALSKI (5/3/0)", widoczne());
                string cechy = null;
                // Same flow as the groups: two more features are marked in frmCechy, and the full
                // list comes back.
                u.W<frmCechy>(f => cechy = WybierzWOknie(f, "VIP", "Windykacja"));
                Wybierz(frm, "tcmbCecha", "> wybrane <");
                Assert.Equal("Newsletter|VIP|Windykacja", cechy);
                Assert.Equal("ALFA|GAMMA|DELTA (5/3/0)", widoczne());
                Assert.Equal("2 cechy", Pole<ToolStripLabel>(frm, "lCecha").Text);
                Wybierz(frm, "tcmbCecha", "> wszystkie <");

                // tbtnEmail keeps contractors with an address. tbtnNoEmail shows the rest (DELTA)
                // and unchecks tbtnEmail, so the two exclude each other.
                Nacisnij(frm, "tbtnEmail");
                Assert.Equal("ALFA|BETA|KOWALSKI|GAMMA (5/4/0)", widoczne());
                Nacisnij(frm, "tbtnNoEmail");
                Assert.Equal("DELTA (5/1/0)", widoczne());
                Assert.False(Pole<ToolStripButton>(frm, "tbtnEmail").Checked);
                Nacisnij(frm, "tbtnNoEmail");
                // Each of tbtnNIP and tbtnNotSended hides one contractor, and a second press
                // undoes it.
                Nacisnij(frm, "tbtnNIP");
                Assert.Equal("ALFA|BETA|GAMMA|DELTA (5/4/0)", widoczne());
                Nacisnij(frm, "tbtnNIP");
                Nacisnij(frm, "tbtnNotSended");
                Assert.Equal("ALFA|KOWALSKI|GAMMA|DELTA (5/4/0)", widoczne());
                Nacisnij(frm, "tbtnNotSended");
                Assert.Equal("ALFA|BETA|KOWALSKI|GAMMA|DELTA (5/5/0)", widoczne());

                // filtr tekstowy; ponowne otwarcie pokazuje ostatnie wartości, Anuluj usuwa filtr
                u.W<frmFilterWysylkaFV>(f =>
                {
                    // A name containing "s." and an address containing "pol" leave only BETA.
                    f.txtNazwa.Text = "s.";
                    f.txtAdres.Text = "pol";
                    f.AcceptButton.PerformClick();
                });
                Nacisnij(frm, "tbFilter");
                Assert.Equal("BETA (5/1/0)", widoczne());
                Assert.True(Pole<ToolStripMenuItem>(frm, "mnFilter").Checked);
                // Reopening shows the last values. Clearing the address widens the match to BETA
                // and DELTA.
                u.W<frmFilterWysylkaFV>(f =>
                {
                    Assert.Equal("s.|pol", f.txtNazwa.Text + "|" + f.txtAdres.Text);
                    f.txtAdres.Text = "";
                    f.AcceptButton.PerformClick();
                });
                Nacisnij(frm, "tbFilter");
                Assert.Equal("BETA|DELTA (5/2/0)", widoczne());
                // Removing the filter restores all rows and checks mnDeleteFilter.
                Nacisnij(frm, "tbDeleteFilter");
                Assert.Equal("ALFA|BETA|KOWALSKI|GAMMA|DELTA (5/5/0)", widoczne());
                Assert.True(Pole<ToolStripMenuItem>(frm, "mnDeleteFilter").Checked);
                // After removal the dialog opens empty. Cancel after typing leaves no filter, and
                // the filter button stays unchecked.
                u.W<frmFilterWysylkaFV>(f =>
                {
                    Assert.Equal("", f.txtNazwa.Text);
                    f.txtSymbol.Text = "ta";
                    f.CancelButton.PerformClick();
                });
                Nacisnij(frm, "tbFilter");
                Assert.Equal("ALFA|BETA|KOWALSKI|GAMMA|DELTA (5/5/0)", widoczne());
                Assert.False(Pole<ToolStripButton>(frm, "tbFilter").Checked);
            }
        }

        // Mysz i klawiatura przez serwer X (jak użytkownik): zdarzenia wysłane do okna kontrolki
        static class X
        {
            /// <summary>
            /// Direct Xlib calls, so the events pass through the X server and the toolkit's event
            /// loop like user input.
            /// </summary>
            [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr A_Nazwa);
            [DllImport("libX11.so.6")] static extern int XSendEvent(IntPtr A_Display, IntPtr A_Okno, bool A_Dalej, IntPtr A_Maska, byte[] A_Zdarzenie);
            [DllImport("libX11.so.6")] static extern int XSync(IntPtr A_Display, bool A_Odrzuc);
            [DllImport("libX11.so.6")] static extern byte XKeysymToKeycode(IntPtr A_Display, IntPtr A_Keysym);
            /// <summary>
            /// XOpenDisplay with a null name opens the display named by the DISPLAY environment
            /// variable. The connection opens once, on first use of X, and stays open.
            /// </summary>
            static readonly IntPtr s_Display = XOpenDisplay(IntPtr.Zero);
            /// <summary>
            /// Keysyms for space and left Shift, turned into keycodes with XKeysymToKeycode.
            /// </summary>
            public const int Spacja = 0x20, Shift = 0xffe1;

            // XKeyEvent / XButtonEvent (LP64): typ, okno, x, y, x i y ekranu, stan, klawisz lub przycisk
            static void Wyslij(Control A_Kontrolka, int A_nTyp, Point A_Punkt, int A_nStan, int A_nKod)
            {
                // 192 bytes is the size of the XEvent union on LP64, so the buffer covers every
                // event type.
                byte[] zd = new byte[192];
                Point ekran = A_Kontrolka.PointToScreen(A_Punkt);
                // Pairs of byte offset and value: type at 0, send_event 1 at 16, x and y at 64 and
                // 68, root x and y at 72 and 76, state at 80, key or button at 84, same_screen 1
                // at 88.
                int[] pola = { 0, A_nTyp, 16, 1, 64, A_Punkt.X, 68, A_Punkt.Y, 72, ekran.X, 76, ekran.Y, 80, A_nStan, 84, A_nKod, 88, 1 };
                for (int i = 0; i < pola.Length; i += 2)
                {
                    BitConverter.GetBytes(pola[i + 1]).CopyTo(zd, pola[i]);
                }
                // The display pointer at 24 and the target window at 32 are 8-byte fields, written
                // apart from the 4-byte ones.
                BitConverter.GetBytes(s_Display.ToInt64()).CopyTo(zd, 24);
                BitConverter.GetBytes(A_Kontrolka.Handle.ToInt64()).CopyTo(zd, 32);
                // The mask matches the event type: KeyPress (2) gives 1, KeyRelease (3) gives 2,
                // ButtonPress (4) gives 4, ButtonRelease (5) gives 8. XSync pushes the event to
                // the server before the loop below.
                XSendEvent(s_Display, A_Kontrolka.Handle, false, (IntPtr)(1 << (A_nTyp - 2)), zd);
                XSync(s_Display, false);
                // Ten rounds of a short sleep and DoEvents give the event time to come back from
                // the server and be handled before the caller asserts.
                for (int i = 0; i < 10; i++)
                {
                    Thread.Sleep(10);
                    Application.DoEvents();
                }
            }

            public static void Kliknij(Control A_Kontrolka, Point A_Punkt)
            {
                // Press and release button 1. The release carries Button1Mask (0x100) in its
                // state, since the button is down at that moment.
                Wyslij(A_Kontrolka, 4, A_Punkt, 0, 1);
                Wyslij(A_Kontrolka, 5, A_Punkt, 0x100, 1);
            }

            public static void Klawisz(Control A_Kontrolka, int A_nKlawisz)
            {
                // The keycode depends on the server's keyboard map, so it is looked up on each
                // call.
                int nKod = XKeysymToKeycode(s_Display, (IntPtr)A_nKlawisz);
                Wyslij(A_Kontrolka, 2, Point.Empty, 0, nKod);
                Wyslij(A_Kontrolka, 3, Point.Empty, 0, nKod);
            }

            // Strzałka przy wciśniętym Shift: klawisz Shift przez serwer X, strzałka jako komunikat klawisza,
            // który pętla komunikatów oddaje kontrolce (PreProcessMessage) przed wysłaniem
            public static void Strzalka(Control A_Kontrolka, Keys A_Klawisz, bool A_bShift)
            {
                // Shift goes through the server so the toolkit sees it held while the arrow is
                // handled.
                int nShift = XKeysymToKeycode(s_Display, (IntPtr)Shift);
                if (A_bShift)
                {
                    Wyslij(A_Kontrolka, 2, Point.Empty, 0, nShift);
                }
                // 0x100 is WM_KEYDOWN, and the Keys value is the key code.
                Message m = Message.Create(A_Kontrolka.Handle, 0x100, (IntPtr)(int)A_Klawisz, IntPtr.Zero);
                A_Kontrolka.PreProcessMessage(ref m);
                if (A_bShift)
                {
                    // The release carries ShiftMask (1) in its state, as Shift is still down when
                    // it is released.
                    Wyslij(A_Kontrolka, 3, Point.Empty, 1, nShift);
                }
            }
        }

        static Point Srodek(Rectangle A_Prostokat)
        {
            // Uses integer halves: a cell at (10, 20) sized 41 x 17 gives (30, 28).
            return new Point(A_Prostokat.X + A_Prostokat.Width / 2, A_Prostokat.Y + A_Prostokat.Height / 2);
        }

        static string Zaznaczone(Form A_Frm)
        {
            // Gives the marked symbols plus the counters, e.g. "BETA (5/5/1)".
            return Lista.Zaznaczone(A_Frm, "w_Symbol") + " (" + Lista.Liczniki(A_Frm) + ")";
        }

        [Fact]
        public void Zaznaczanie_KlikSpacjaShiftWszystkieZadne_ISortowanie_MenuINaglowek()
        {
            using (var db = new DemoDatabase())
            using (frmMain main = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            using (frmWysylkaFV frm = OtworzWszystkie(main, u))
            {
                GridView grid = Lista.Siatka(frm);
                Func<string> zaznaczoneMenu = () => string.Join(",", new[] { "mnId", "mnSymbol", "mnNazwa", "mnRosnaco", "mnMalejaco" }.Where(m => Pole<ToolStripMenuItem>(frm, m).Checked));
                Assert.Equal("ALFA|BETA|KOWALSKI|GAMMA|DELTA", Lista.Wiersze(frm, "w_Symbol"));

                // kliknięcie pola wyboru zaznacza, kliknięcie innej komórki tylko przenosi wiersz
                X.Kliknij(grid, Srodek(grid.GetCellBounds(1, 0)));
                Assert.Equal("BETA (5/5/1)", Zaznaczone(frm));
                X.Kliknij(grid, Srodek(grid.GetCellBounds(2, 3)));
                Assert.Equal("BETA (5/5/1)", Zaznaczone(frm));
                X.Klawisz(grid, X.Spacja);
                Assert.Equal("BETA|KOWALSKI (5/5/2)", Zaznaczone(frm));
                // Shift+Down twice extends the marks over the next two rows, GAMMA and DELTA,
                // giving four marked.
                X.Strzalka(grid, Keys.Down, true);
                X.Strzalka(grid, Keys.Down, true);
                Assert.Equal("BETA|DELTA|GAMMA|KOWALSKI (5/5/4)", Zaznaczone(frm));
                // Space toggles the current row, now DELTA, off again.
                X.Klawisz(grid, X.Spacja);
                Assert.Equal("BETA|GAMMA|KOWALSKI (5/5/3)", Zaznaczone(frm));

                // zaznacz wszystkie: tylko widoczne
                Nacisnij(frm, "tbtnEmail");
                Nacisnij(frm, "mnZaznaczWszystkie");
                Assert.Equal("ALFA|BETA|GAMMA|KOWALSKI (5/4/4)", Zaznaczone(frm));
                Nacisnij(frm, "tbtnEmail");
                Nacisnij(frm, "mnOdznaczWszystkie");
                Assert.Equal(" (5/5/0)", Zaznaczone(frm));

                // sortowanie z menu, potem kliknięciem nagłówka (drugie odwraca)
                Nacisnij(frm, "mnNazwa");
                Assert.Equal("ALFA|BETA|DELTA|GAMMA|KOWALSKI", Lista.Wiersze(frm, "w_Symbol"));
                Nacisnij(frm, "mnMalejaco");
                Assert.Equal("KOWALSKI|GAMMA|DELTA|BETA|ALFA", Lista.Wiersze(frm, "w_Symbol"));
                Assert.True(Pole<ToolStripMenuItem>(frm, "mnNazwa").Checked);
                // Row 0, column 2 is the symbol column. Half of its top edge's Y lands in the
                // header above the first row, so the click sorts instead of selecting.
                Rectangle symbol = grid.GetCellBounds(0, 2);
                X.Kliknij(grid, new Point(symbol.X + symbol.Width / 2, symbol.Y / 2));
                // The first header click on a new column sorts ascending, and the second reverses.
                // The menu checks follow the header (mnSymbol, mnMalejaco).
                Assert.Equal("ALFA|BETA|DELTA|GAMMA|KOWALSKI", Lista.Wiersze(frm, "w_Symbol"));
                X.Kliknij(grid, new Point(symbol.X + symbol.Width / 2, symbol.Y / 2));
                Assert.Equal("KOWALSKI|GAMMA|DELTA|BETA|ALFA", Lista.Wiersze(frm, "w_Symbol"));
                Assert.Equal("mnSymbol,mnMalejaco", zaznaczoneMenu());
                // mnId switches the column but keeps the descending direction.
                Nacisnij(frm, "mnId");
                Assert.Equal("DELTA|GAMMA|KOWALSKI|BETA|ALFA", Lista.Wiersze(frm, "w_Symbol"));
                Assert.Equal("mnId,mnMalejaco", zaznaczoneMenu());

                // otwarcie "Uporządkuj wg" nie psuje odświeżenia (F5): kolumna zostaje, lista bez zaznaczeń
                X.Kliknij(grid, Srodek(grid.GetCellBounds(0, 0)));
                Assert.Equal("DELTA (5/5/1)", Zaznaczone(frm));
                Nacisnij(frm, "mnUporzadkuj");
                Nacisnij(frm, "mnOdswiez");
                // After refresh the list comes back in its first-loaded order, and the marks are
                // gone.
                Assert.Equal("ALFA|BETA|KOWALSKI|GAMMA|DELTA", Lista.Wiersze(frm, "w_Symbol"));
                Assert.Equal(" (5/5/0)", Zaznaczone(frm));
            }
        }

        [Fact]
        public void Wyslij_JedenEmailNaKontrahentaZPdfITresciami_OznaczaWyslane()
        {
            // The value "EmailFile" under this current-user key names a text file whose content is
            // added to every message body.
            const string klucz = @"SOFTWARE\FENVEREN\FakturySeryjne\Parametry";
            // CreateSubKey opens the key, creating it if missing. The previous value is kept for
            // the finally block, which writes an empty string when there was none.
            object plikPrzed = Registry.CurrentUser.CreateSubKey(klucz).GetValue("EmailFile");
            string plik = Path.GetTempFileName();
            File.WriteAllText(plik, "Treść z pliku wiadomości.");
            try
            {
                using (var db = new DemoDatabase())
                using (frmMain main = Zestawienie.Otworz(db))
                using (var u = new Uzytkownik())
                {
                    // The path is set before the window opens and reset right after. The file's
                    // text still reaches both messages, so the window reads the setting when it
                    // opens.
                    Registry.CurrentUser.CreateSubKey(klucz).SetValue("EmailFile", plik);
                    using (frmWysylkaFV frm = OtworzWszystkie(main, u))
                    {
                        Registry.CurrentUser.CreateSubKey(klucz).SetValue("EmailFile", plikPrzed ?? "");
                        // Delta nie ma adresu e-mail
                        Lista.Zaznacz(frm, "w_Symbol", "ALFA", "KOWALSKI", "DELTA");
                        // Sending first asks whether to add body text; the queued Yes answers that
                        // message box. frmEmailBody then takes the extra text.
                        u.Odpowiedz(DialogResult.Yes).W<frmEmailBody>(f =>
                        {
                            Kontrolka<TextBox>(f, "txtTresc").Text = "Dodatkowa treść.";
                            Kontrolka<Button>(f, "cmdOK").PerformClick();
                        });
                        // The marker is taken just before sending, so Od returns only these
                        // messages.
                        var znacznik = SerwerPoczty.Znacznik();
                        Nacisnij(frm, "tbtnWyslij");

                        // Only two messages are reported as sent: DELTA has no address and is
                        // skipped.
                        Assert.Equal(new[] { "Czy dołączyć treść do wysyłanych wiadomości email?", "Wysłano 2 dokumentów." }, u.Komunikaty);
                        // Sorting by recipient fixes the order that the file listing leaves open.
                        var poczta = SerwerPoczty.Od(znacznik).OrderBy(w => w.Do).ToList();
                        Assert.Equal(new[] { "biuro@alfa.example.pl", "jan.kowalski@example.pl" }, poczta.Select(w => w.Do));
                        // One message goes to each contractor, and its subject joins that
                        // contractor's full invoice numbers with ";".
                        Assert.Equal(new[] { "Faktury: FS 1" + Rok + ";FS 3" + Rok, "Faktury: FS 5" + Rok + ";FSd 1" + Rok }, poczta.Select(w => w.Temat));
                        // Attachment names turn spaces and slashes into underscores, e.g. "FS 1" +
                        // Rok becomes "FS_1_" followed by the year, plus ".pdf".
                        Assert.Equal("FS_1" + Rok.Replace("/", "_") + ".pdf,FS_3" + Rok.Replace("/", "_") + ".pdf", string.Join(",", poczta[0].Zalaczniki));
                        Assert.Equal("FS_5" + Rok.Replace("/", "_") + ".pdf,FSd_1" + Rok.Replace("/", "_") + ".pdf", string.Join(",", poczta[1].Zalaczniki));
                        // (Mono poprzedza treść w UTF-8 znakiem BOM)
                        Assert.All(poczta, w => Assert.Equal("Dodatkowa treść.\n\nTreść z pliku wiadomości.\n\n", w.Tresc.TrimStart('\uFEFF').Replace("\r", "")));
                        // Each body holds the typed text, then the file's text, each followed by
                        // an empty line. The From header includes the sender name from the demo
                        // settings.
                        Assert.Contains("Demo Handel - faktury", poczta[0].Naglowki["From"]);
                        // Sent invoices (ids 1, 3, 5, 7) get " [S]" in dok_NrPelnyOryg. Id 2,
                        // which belongs to DELTA, stays unmarked.
                        Assert.Equal("1 [S]|2 |3 [S]|5 [S]|7 [S]", db.Scalar("SELECT string_agg(dok_Id || ' ' || dok_NrPelnyOryg, '|' ORDER BY dok_Id) FROM dok__Dokument WHERE dok_Id IN (1, 2, 3, 5, 7)"));

                        // niewysłane po odświeżeniu
                        Nacisnij(frm, "tbtnNotSended");
                        // The unsent filter keeps the just-sent rows, still starred as marked,
                        // until a refresh drops them.
                        Assert.Equal("ALFA*|KOWALSKI*|GAMMA|DELTA*", Lista.Wiersze(frm, "w_Symbol"));
                        Nacisnij(frm, "mnOdswiez");
                        Assert.Equal("GAMMA|DELTA", Lista.Wiersze(frm, "w_Symbol"));
                    }
                }
            }
            finally
            {
                // Restores the registry value and deletes the temp file even when an assertion
                // failed.
                Registry.CurrentUser.CreateSubKey(klucz).SetValue("EmailFile", plikPrzed ?? "");
                File.Delete(plik);
            }
        }

        // Wydruki w folderze drukarki: "numer: wzorzec" w kolejności wydruku
        static string Wydruki(string A_Folder)
        {
            // Reads each print file in write-time order, with names breaking ties. Its first line
            // "Dokument <number>" and second line "Wzorzec wydruku: <name>" become e.g. "FS 1:
            // Faktura VAT", with the year dropped.
            return string.Join(" | ", Directory.GetFiles(A_Folder).OrderBy(p => File.GetLastWriteTimeUtc(p)).ThenBy(p => p).Select(p => File.ReadAllLines(p))
                .Select(w => w[0].Replace("Dokument ", "").Replace(Rok, "") + ": " + w[1].Replace("Wzorzec wydruku: ", "")));
        }

        [Fact]
        public void Drukuj_ZaznaczoneDokumentyWybranymLubDomyslnymWzorcem()
        {
            string folder = Path.Combine(Path.GetTempPath(), "FakturySeryjne.Wydruki." + Guid.NewGuid().ToString("N"));
            string przed = Environment.GetEnvironmentVariable("FAKTURY_SERYJNE_WYDRUKI");
            // Printing writes into the folder named by FAKTURY_SERYJNE_WYDRUKI. The previous value
            // is restored in finally.
            Environment.SetEnvironmentVariable("FAKTURY_SERYJNE_WYDRUKI", folder);
            try
            {
                using (var db = new DemoDatabase())
                using (frmMain main = Zestawienie.Otworz(db))
                using (var u = new Uzytkownik())
                using (frmWysylkaFV frm = OtworzWszystkie(main, u))
                {
                    // ALFA has FS 1 and FS 3 and GAMMA has FS 6, so three prints are expected.
                    Lista.Zaznacz(frm, "w_Symbol", "ALFA", "GAMMA");
                    string[] wzorce = null;
                    u.W<frmWyborWzorca>(f =>
                    {
                        ListBox lista = Kontrolka<ListBox>(f, "lstWzorce");
                        wzorce = lista.Items.Cast<object>().Select(i => i.ToString()).ToArray();
                        lista.SelectedIndex = lista.FindStringExact("Faktura VAT");
                        f.AcceptButton.PerformClick();
                    });
                    Nacisnij(frm, "tbtnPrint");
                    Assert.Equal(new[] { "Wzorzec domyślny", "Faktura VAT", "Faktura VAT z logo firmy" }, wzorce);
                    Assert.Equal("FS 1: Faktura VAT | FS 3: Faktura VAT | FS 6: Faktura VAT", Wydruki(folder));

                    // wzorzec domyślny: na czas wydruku ten z ustawień (FS: 2), potem jak przed wydrukiem
                    Directory.Delete(folder, true);
                    u.W<frmWyborWzorca>(f => f.AcceptButton.PerformClick());
                    Nacisnij(frm, "mnPrint");
                    Assert.Equal("FS 1: Faktura VAT z logo firmy | FS 3: Faktura VAT z logo firmy | FS 6: Faktura VAT z logo firmy", Wydruki(folder));
                    // No row for this machine is left in wy_WzDomyslny once printing ends.
                    Assert.Equal(0L, db.Scalar("SELECT COUNT(*) FROM wy_WzDomyslny WHERE wzd_NazwaKomputera = '" + Environment.MachineName + "'"));

                    // Anuluj: bez wydruku
                    Directory.Delete(folder, true);
                    u.W<frmWyborWzorca>(f => f.CancelButton.PerformClick());
                    Nacisnij(frm, "tbtnPrint");
                    // Cancel prints nothing, so the deleted folder is not created again.
                    Assert.False(Directory.Exists(folder));
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("FAKTURY_SERYJNE_WYDRUKI", przed);
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void PDF_PlikNaKazdyZaznaczonyDokumentWWybranymKatalogu()
        {
            string nazwa = "FakturySeryjne.PDF." + Guid.NewGuid().ToString("N");
            // The folder sits in the home folder, so the dialog's Personal node leads to it.
            string katalog = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), nazwa);
            Directory.CreateDirectory(katalog);
            // An existing FS_3 file must be replaced, as the %PDF and content checks below show.
            File.WriteAllText(Path.Combine(katalog, "FS_3" + Rok.Replace("/", "_") + ".pdf"), "stary plik");
            try
            {
                using (var db = new DemoDatabase())
                using (frmMain main = Zestawienie.Otworz(db))
                using (var u = new Uzytkownik())
                using (frmWysylkaFV frm = OtworzWszystkie(main, u))
                {
                    Lista.Zaznacz(frm, "w_Symbol", "ALFA", "GAMMA");
                    // okno wyboru katalogu (Mono): Pulpit > Personal (katalog domowy) > katalog
                    u.W<Form>(f =>
                    {
                        TreeView drzewo = f.Controls.OfType<TreeView>().Single();
                        TreeNode domowy = drzewo.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "Personal");
                        domowy.Expand();
                        drzewo.SelectedNode = domowy.Nodes.Cast<TreeNode>().Single(n => n.Text == nazwa);
                        f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                    });
                    Nacisnij(frm, "tbtnPDF");

                    string[] pliki = Directory.GetFiles(katalog).Select(Path.GetFileName).OrderBy(p => p).ToArray();
                    // There is one file per document, with spaces and the slash turned into
                    // underscores.
                    Assert.Equal(new[] { "FS 1", "FS 3", "FS 6" }.Select(n => (n + Rok).Replace(" ", "_").Replace("/", "_") + ".pdf"), pliki);
                    foreach (string n in new[] { "FS 1", "FS 3", "FS 6" })
                    {
                        string pdf = File.ReadAllText(Path.Combine(katalog, (n + Rok).Replace(" ", "_").Replace("/", "_") + ".pdf"));
                        Assert.StartsWith("%PDF", pdf);
                        // Each file contains "(Dokument <number>)" as a PDF string literal.
                        Assert.Contains("(Dokument " + n + Rok + ")", pdf);
                    }
                    Assert.Equal(0L, db.Scalar("SELECT COUNT(*) FROM wy_WzDomyslny WHERE wzd_NazwaKomputera = '" + Environment.MachineName + "'"));

                    // plik, którego nie da się zapisać (w miejscu FS 1 katalog): błąd, a okno i wzorzec jak przed eksportem
                    File.Delete(Path.Combine(katalog, pliki[0]));
                    Directory.CreateDirectory(Path.Combine(katalog, pliki[0]));
                    // This time the folder dialog is confirmed as it opens.
                    u.W<Form>(f => f.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick());
                    // The error escapes the button's handler. Afterwards m_bProcessing is false
                    // again, and no template row is left for this machine.
                    Assert.ThrowsAny<Exception>(() => Nacisnij(frm, "tbtnPDF"));
                    Assert.False(Pole<bool>(frm, "m_bProcessing"));
                    Assert.Equal(0L, db.Scalar("SELECT COUNT(*) FROM wy_WzDomyslny WHERE wzd_NazwaKomputera = '" + Environment.MachineName + "'"));
                }
            }
            finally
            {
                Directory.Delete(katalog, true);
            }
        }

        [Fact]
        public void OknaZMenu_ParagonyZamowieniaWydania_ListaOdswiezonaGdyWystawiono()
        {
            using (var db = new DemoDatabase())
            using (frmMain main = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            using (frmWysylkaFV frm = OtworzWszystkie(main, u))
            {
                // faktura dopisana w międzyczasie w Subiekcie: na liście dopiero po odświeżeniu
                db.Execute("INSERT INTO dok__Dokument (dok_Id, dok_Typ, dok_Podtyp, dok_MagId, dok_Nr, dok_NrPelny, dok_DataWyst, dok_PlatnikId, dok_WartBrutto, dok_Status)"
                    + " VALUES (40, 2, 0, 2, 7, 'FS 7" + Rok + "', CURRENT_DATE, 4, 12.30, 1)");
                // FS 7 (id 40) is inserted after the list has loaded. Opening and closing the
                // receipts and orders windows does not reload the list, so FS 7 is still missing.
                u.W<frmParagonyImienne>(f => f.Close());
                Nacisnij(frm, "mnPAi");
                u.W<frmZamowieniaKlienta>(f => f.Close());
                Nacisnij(frm, "mnZK");
                Assert.Equal("ALFA|BETA|KOWALSKI|GAMMA|DELTA", Lista.Wiersze(frm, "w_Symbol"));

                // faktura do WZ 1 wystawiona w oknie wydań zewnętrznych
                u.W<frmWydaniaZewnetrzne>(f =>
                {
                    Lista.Zaznacz(f, "dok_NrPelny", "WZ 1");
                    Kliknij(f, "MnWystawClick");
                    f.Close();
                });
                // The summary opens while the WZ window's handler is running. It gets its own
                // queued step, since steps are matched by window type.
                u.W<frmPodsumowanie>(f => f.AcceptButton.PerformClick());
                Nacisnij(frm, "mnWZ");
                // Once the WZ window that issued FS 8 for WZ 1 closes, the list is reloaded and
                // shows both FS 8 and the earlier FS 7.
                Assert.Equal("ALFA FS 1 [110,70], FS 3 [221,40], FS 8 [66,42]|BETA FS 4 [110,70]|KOWALSKI FS 5 [147,60], FSd 1 [55,35]|NOWAK FS 7 [12,30]|GAMMA FS 6 [48,71]|DELTA FS 2 [232,47]", Lista.Wiersze(frm, "w_Symbol,w_Dokumenty"));
            }
        }

        [Fact]
        public void Parametry_GrupowaniePoDokumentachZapisaneIListaZaNim()
        {
            using (var db = new DemoDatabase())
            using (frmMain main = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            using (frmWysylkaFV frm = OtworzWszystkie(main, u))
            {
                // The default grouping puts all of a contractor's invoices in one row.
                Assert.Equal("ALFA FS 1 [110,70], FS 3 [221,40]|BETA FS 4 [110,70]|KOWALSKI FS 5 [147,60], FSd 1 [55,35]|GAMMA FS 6 [48,71]|DELTA FS 2 [232,47]", Lista.Wiersze(frm, "w_Symbol,w_Dokumenty"));

                u.W<frmParametryWysylkaFV>(f =>
                {
                    Assert.True(Kontrolka<RadioButton>(f, "rbGrupowanieKh").Checked);
                    Kontrolka<RadioButton>(f, "rbGrupowanieDoc").Checked = true;
                    f.AcceptButton.PerformClick();
                });
                Kliknij(frm, "MnParametryClick");
                // Grouping by document is stored as "1" in adr_Skrytka of the FAKTURY_SERYJNE2
                // row. The list reloads with one row per document, in document id order 1 to 7.
                Assert.Equal("1", db.Scalar("SELECT adr_Skrytka FROM adr__Ewid WHERE adr_Symbol = 'FAKTURY_SERYJNE2'"));
                Assert.Equal("ALFA FS 1 [110,70]|DELTA FS 2 [232,47]|ALFA FS 3 [221,40]|BETA FS 4 [110,70]|KOWALSKI FS 5 [147,60]|GAMMA FS 6 [48,71]|KOWALSKI FSd 1 [55,35]", Lista.Wiersze(frm, "w_Symbol,w_Dokumenty"));
                Assert.Equal("1|2|3|4|5|6|7", Lista.Wiersze(frm, "w_IdDok"));

                // Anuluj niczego nie zmienia
                u.W<frmParametryWysylkaFV>(f =>
                {
                    Assert.True(Kontrolka<RadioButton>(f, "rbGrupowanieDoc").Checked);
                    Kontrolka<RadioButton>(f, "rbGrupowanieKh").Checked = true;
                    f.CancelButton.PerformClick();
                });
                // After Cancel the stored value is still "1".
                Kliknij(frm, "MnParametryClick");
                Assert.Equal("1", db.Scalar("SELECT adr_Skrytka FROM adr__Ewid WHERE adr_Symbol = 'FAKTURY_SERYJNE2'"));
            }
        }
    }
}
