/*
 * Drives frmHistory as a user would, after issuing an FS series from frmMain on a fresh
 * DemoDatabase. Historia does the issuing, then opens the window with the test's work set to run
 * inside it. Kliknij, Klawisz and Nacisnij send mouse, key and menu input. The asserted strings
 * join rows with '|' and mark selected rows with '*'. Lista.Wiersze gives display order, while
 * Dokumenty gives issue order.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FakturySeryjne;
using Xunit;
using static FakturySeryjne.Tests.Uzytkownik;

namespace FakturySeryjne.Tests
{
    /// <summary>Prace okna "Dotychczas wystawione" (frmHistory) na dokumentach serii okna głównego.</summary>
    [Collection("Okna")]
    public class HistoriaTests
    {
        /// <summary>
        /// The expected document numbers end in the current year.
        /// </summary>
        static readonly int s_nRok = DateTime.Today.Year;

        // Seria FS 7..9 dla firm z grupy Hurt (ALFA, BETA, DELTA bez adresu e-mail), potem "Dotychczas wystawione"
        // z okna głównego; A_Praca działa w otwartym oknie, po niej okno się zamyka
        static void Historia(DemoDatabase A_Baza, Uzytkownik A_Uzytkownik, bool A_bWydruk, bool A_bEmail, Action<frmHistory> A_Praca)
        {
            // Disposing the main window at the end closes it.
            using (frmMain f = Zestawienie.Otworz(A_Baza))
            {
                Wybierz(f, "cmbGrupaT1", "Artykuły biurowe");
                Wybierz(f, "cmbSymbolT1", "PAPIER-A4");
                Wybierz(f, "cmbTypKh", "Firmy");
                Wybierz(f, "cmbGrupaKh", "Hurt");
                // These issue options are what the tests vary. With both off, every document
                // starts unprinted and unconfirmed, as the print test shows with 0|1|0 after
                // printing only FS 8.
                Kontrolka<CheckBox>(f, "chPrint").Checked = A_bWydruk;
                Kontrolka<CheckBox>(f, "chEmail").Checked = A_bEmail;
                Kontrolka<CheckBox>(f, "chAttachment").Checked = false;
                // A Yes answer is supplied for the issue run, and its messages are cleared
                // afterwards, so Komunikaty holds only what frmHistory shows.
                A_Uzytkownik.Odpowiedz(DialogResult.Yes);
                // Zestawienie.Wydruki collects the printouts of the issue run; they are not
                // checked here.
                Zestawienie.Wydruki(() => Uzytkownik.Kliknij(f, "CmdGenerateClick"));
                A_Uzytkownik.Komunikaty.Clear();

                // The work is registered before the click because it runs inside the window the
                // click opens; closing the window at the end lets the click return.
                A_Uzytkownik.W<frmHistory>(h =>
                {
                    A_Praca(h);
                    h.Close();
                });
                Uzytkownik.Kliknij(f, "CmdHistoryClick");
            }
        }

        // Wiersze w kolejności wystawienia
        static string Dokumenty(frmHistory h, string A_strKolumny)
        {
            // Reads the underlying DataTable rather than the sorted view, so the rows stay in
            // issue order whatever the sort.
            return Lista.Wiersze(Lista.Siatka(h).dataView.Table, A_strKolumny);
        }

        /// <summary>
        /// Joins the checked sort-key and direction items in this fixed order, so one string gives
        /// the whole menu state.
        /// </summary>
        static string ZaznaczoneWMenu(frmHistory h)
        {
            return string.Join(",", new[] { "mnDokument", "mnData", "mnKontrahent", "mnWartosc", "mnWydruk", "mnEmail", "mnOrderASC", "mnOrderDESC" }
                .Where(m => Pole<ToolStripMenuItem>(h, m).Checked));
        }

        // Kliknięcie lewym przyciskiem w środek komórki listy (wiersz -1: nagłówek), jak myszą: naciśnięcie, puszczenie, kliknięcie
        static void Kliknij(Sirius.GridView g, int A_nWiersz, int A_nKolumna)
        {
            // Row -1 takes row 0's cell and sets y 3 pixels above it, inside the column header.
            Rectangle r = g.GetCellBounds(Math.Max(A_nWiersz, 0), A_nKolumna);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, A_nWiersz < 0 ? r.Y - 3 : r.Y + r.Height / 2, 0);
            // The three calls follow the order of a real click, so handlers on any of them run as
            // they would with a mouse.
            foreach (string strZdarzenie in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
            {
                Uzytkownik.Kliknij(g, strZdarzenie, e);
            }
        }

        // Klawisz na liście, jak z pętli komunikatów: obsługa wstępna (skróty, klawisze okna), potem komunikat listy
        static void Klawisz(Control c, Keys A_Klawisz)
        {
            Message m = Message.Create(c.Handle, 0x100, (IntPtr)A_Klawisz, IntPtr.Zero);
            // When preprocessing handles the key, the list never receives it, so each key is acted
            // on only once.
            if (c.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed)
            {
                Uzytkownik.Kliknij(c, "WndProc", m);
            }
        }

        static string WzorceKomputera(DemoDatabase db)
        {
            // Tests expect "0", meaning no default-template row for this computer is left behind.
            return db.Scalar("SELECT COUNT(*) FROM wy_WzDomyslny WHERE wzd_NazwaKomputera = '" + Environment.MachineName + "'").ToString();
        }

        [Fact]
        public void Zaznaczanie_KliknieciemWPierwszejKolumnieSpacjaIMenuEdycja()
        {
            using (var db = new DemoDatabase())
            using (var u = new Uzytkownik())
            {
                Historia(db, u, false, true, h =>
                {
                    Sirius.GridView g = Lista.Siatka(h);
                    // Clicking column 0 of row 1 selects FS 8, while a click in column 1 only
                    // moves the current row to FS 9.
                    Kliknij(g, 1, 0);
                    Kliknij(g, 2, 1);
                    Assert.Equal("FS 7|FS 8*|FS 9", Lista.Wiersze(h, "w_Dokument"));
                    // Space toggles the current row, so FS 9 becomes selected; clicking FS 8's
                    // first column again clears it.
                    Klawisz(g, Keys.Space);
                    Assert.Equal("FS 7|FS 8*|FS 9*", Lista.Wiersze(h, "w_Dokument"));
                    Kliknij(g, 1, 0);
                    Assert.Equal("FS 7|FS 8|FS 9*", Lista.Wiersze(h, "w_Dokument"));

                    Nacisnij(h, "mnZaznaczWszystkie");
                    Assert.Equal("FS 7*|FS 8*|FS 9*", Lista.Wiersze(h, "w_Dokument"));
                    Nacisnij(h, "mnOdznaczWszystkie");
                    Assert.Equal("FS 7|FS 8|FS 9", Lista.Wiersze(h, "w_Dokument"));
                    // Only FS 9 is unconfirmed by e-mail, since DELTA has no address. With nothing
                    // printed at issue, selecting unprinted rows then marks all three.
                    Nacisnij(h, "zaznaczNiePotwierdzoneEmailemToolStripMenuItem");
                    Assert.Equal("FS 7|FS 8|FS 9*", Lista.Wiersze(h, "w_Dokument"));
                    Nacisnij(h, "zaznaczNiewydrukowaneToolStripMenuItem");
                    Assert.Equal("FS 7*|FS 8*|FS 9*", Lista.Wiersze(h, "w_Dokument"));
                    // Escape on the list hides the window.
                    Klawisz(g, Keys.Escape);
                    Assert.False(h.Visible);
                });
                // No message box appeared while the window was in use.
                Assert.Empty(u.Komunikaty);
            }
        }

        [Fact]
        public void Sortowanie_MenuWidokINaglowkiemZZaznaczeniemWMenu()
        {
            using (var db = new DemoDatabase())
            using (var u = new Uzytkownik())
            {
                Historia(db, u, false, true, h =>
                {
                    Sirius.GridView g = Lista.Siatka(h);
                    Assert.Equal("FS 7|FS 8|FS 9", Lista.Wiersze(h, "w_Dokument"));
                    // The window opens sorted by document, ascending.
                    Assert.Equal("mnDokument,mnOrderASC", ZaznaczoneWMenu(h));
                    // Sorting by the e-mail flag puts FS 9 first, as the only unconfirmed
                    // document, and the direction stays ascending.
                    Nacisnij(h, "mnEmail");
                    Assert.Equal("FS 9|FS 7|FS 8", Lista.Wiersze(h, "w_Dokument"));
                    Assert.Equal("mnEmail,mnOrderASC", ZaznaczoneWMenu(h));
                    Nacisnij(h, "mnOrderDESC");
                    Assert.Equal("mnEmail,mnOrderDESC", ZaznaczoneWMenu(h));

                    // A header click sorts by that column and sets the menu to its key with
                    // ascending. A second click on the same header reverses the order, and a click
                    // on another header starts that column ascending.
                    Kliknij(g, -1, 4);
                    Assert.Equal("FS 7|FS 8|FS 9", Lista.Wiersze(h, "w_Dokument"));
                    Assert.Equal("mnWartosc,mnOrderASC", ZaznaczoneWMenu(h));
                    Kliknij(g, -1, 4);
                    Assert.Equal("FS 8|FS 9|FS 7", Lista.Wiersze(h, "w_Dokument"));
                    Assert.Equal("mnWartosc,mnOrderDESC", ZaznaczoneWMenu(h));
                    Kliknij(g, -1, 3);
                    Assert.Equal("FS 7|FS 8|FS 9", Lista.Wiersze(h, "w_Dokument"));
                    Assert.Equal("mnKontrahent,mnOrderASC", ZaznaczoneWMenu(h));
                });
            }
        }

        [Fact]
        public void Drukowanie_DokumentuIZaznaczonychWzorcemFakturyZeZnakiemWydruku()
        {
            using (var db = new DemoDatabase())
            using (var u = new Uzytkownik())
            {
                Historia(db, u, false, false, h =>
                {
                    // Row 1 is FS 8, so one printout comes out and only its w_Print flag turns to
                    // 1.
                    Lista.Siatka(h).CurrentRowIndex = 1;
                    string w = Assert.Single(Zestawienie.Wydruki(() => Nacisnij(h, "mnPrintDoc")));
                    Assert.StartsWith("Dokument FS 8/" + s_nRok, w);
                    Assert.Contains("Wzorzec wydruku: Faktura VAT z logo firmy", w);
                    Assert.Equal("0|1|0", Dokumenty(h, "w_Print"));

                    // niewydrukowane na górze listy (wg wydruku), zaznaczone i wydrukowane: każdy raz
                    Nacisnij(h, "mnWydruk");
                    Nacisnij(h, "zaznaczNiewydrukowaneToolStripMenuItem");
                    string[] wydruki = Zestawienie.Wydruki(() => Nacisnij(h, "drukujZaznaczoneDokumentyToolStripMenuItem"));
                    Assert.Equal(new[] { "Dokument FS 7/" + s_nRok, "Dokument FS 9/" + s_nRok }, wydruki.Select(t => t.Split('\n')[0]));
                    Assert.All(wydruki, t => Assert.Contains("Wzorzec wydruku: Faktura VAT z logo firmy", t));
                    Assert.Equal("1*|1|1*", Dokumenty(h, "w_Print"));
                    // No default-template row remains for this computer after printing with the
                    // invoice template.
                    Assert.Equal("0", WzorceKomputera(db));
                });
                Assert.Empty(u.Komunikaty);
            }
        }

        [Fact]
        public void Potwierdzenia_DokumentuIZaznaczonychNaEmailKontrahentaZeZnakiemEmail()
        {
            using (var db = new DemoDatabase())
            using (var u = new Uzytkownik())
            {
                Historia(db, u, false, false, h =>
                {
                    // ALFA: z PDF i listą niezapłaconych; dodatkowa treść: przycisk domyślny (Nie)
                    var znacznik = SerwerPoczty.Znacznik();
                    // The two Yes answers accept the PDF and the unpaid-documents questions; the
                    // extra-content question gets its default No.
                    u.Odpowiedz(DialogResult.Yes, DialogResult.Yes);
                    Nacisnij(h, "mnSendEmailDoc");
                    Wiadomosc w = Assert.Single(SerwerPoczty.Od(znacznik));
                    Assert.Equal("biuro@alfa.example.pl", w.Do);
                    Assert.Equal("Informacja o wystawionej fakturze FS 7/" + s_nRok, w.Temat);
                    // FS 7/<year> gives an attachment named FS_7_<year>.pdf.
                    Assert.Equal("FS_7_" + s_nRok + ".pdf", Assert.Single(w.Zalaczniki));
                    Assert.Contains("Niezapłacone dokumenty:", w.Tresc);
                    Assert.Contains("FS 7/" + s_nRok + " | ", w.Tresc);
                    Assert.Equal("1|0|0", Dokumenty(h, "w_Email"));

                    // niepotwierdzone na górze listy (wg e-maila), zaznaczone i wysłane bez załączników: każde raz
                    Nacisnij(h, "mnEmail");
                    // FS 8 and FS 9 are selected, but only BETA's mail goes out because DELTA has
                    // no address, so FS 9 stays 0. Answering No twice leaves out the attachment
                    // and the unpaid list.
                    Nacisnij(h, "zaznaczNiePotwierdzoneEmailemToolStripMenuItem");
                    znacznik = SerwerPoczty.Znacznik();
                    u.Odpowiedz(DialogResult.No, DialogResult.No);
                    Nacisnij(h, "wyślijPotwierdzeniaEmailToolStripMenuItem");
                    w = Assert.Single(SerwerPoczty.Od(znacznik));
                    Assert.Equal("faktury@beta.example.pl", w.Do);
                    Assert.Equal("Informacja o wystawionej fakturze FS 8/" + s_nRok, w.Temat);
                    Assert.Empty(w.Zalaczniki);
                    Assert.DoesNotContain("Niezapłacone", w.Tresc);
                    Assert.Equal("1|1*|0*", Dokumenty(h, "w_Email"));
                    Assert.Equal("0", WzorceKomputera(db));
                });
                string[] pytania = { "Czy załączyć wydruk dokumentu w postaci pliku PDF?", "Czy załączyć listę dokumentów nierozliczonych?", "Czy dołączyć dodatkową treść do wysyłanych wiadomości email?" };
                // Each send asks the same three questions, so they appear twice, in order.
                Assert.Equal(pytania.Concat(pytania), u.Komunikaty);
            }
        }

        [Fact]
        public void PokazIEdytuj_DokumentWSubiekcieIWierszOdswiezonyZZapisanego()
        {
            using (var db = new DemoDatabase())
            using (var u = new Uzytkownik())
            {
                Historia(db, u, true, true, h =>
                {
                    string strKolumny = "w_Dokument,w_Kontrahent,w_Wartosc,w_Print,w_Email,w_KontrahentEmail";
                    string przed = Dokumenty(h, strKolumny);
                    // Showing and editing unchanged documents leaves every listed value as it was.
                    Nacisnij(h, "mnPokaz");
                    Nacisnij(h, "mnEdytuj");
                    Assert.Equal(przed, Dokumenty(h, strKolumny));

                    // BETA zmieniona w Subiekcie: wartość, nazwa i e-mail; lista wg e-maila, BETA na końcu
                    db.Execute("UPDATE dok__Dokument SET dok_WartBrutto = 250 WHERE dok_NrPelny = 'FS 8/" + s_nRok + "'");
                    db.Execute("UPDATE kh__Kontrahent SET kh_EMail = 'zakupy@beta.example.pl' WHERE kh_Symbol = 'BETA'");
                    db.Execute("UPDATE adr__Ewid SET adr_Nazwa = 'Beta Polska S.A.' WHERE adr_TypAdresu = 1 AND adr_IdObiektu = (SELECT kh_Id FROM kh__Kontrahent WHERE kh_Symbol = 'BETA')");
                    Nacisnij(h, "mnEmail");
                    Lista.Siatka(h).CurrentRowIndex = 2;
                    Nacisnij(h, "mnEdytuj");
                    Assert.Equal("FS 7 Alfa Sp. z o.o. 16,5 1 1 biuro@alfa.example.pl|FS 8 Beta Polska S.A. 250 0 0 zakupy@beta.example.pl|FS 9 Delta s.c. 22,14 1 0 ",
                        Dokumenty(h, strKolumny));

                    // kontrahent FS 9 usunięty w Subiekcie: wiersz odświeżony z dokumentu, bez kontrahenta
                    db.Execute("UPDATE dok__Dokument SET dok_WartBrutto = 30 WHERE dok_NrPelny = 'FS 9/" + s_nRok + "'");
                    db.Execute("DELETE FROM kh__Kontrahent WHERE kh_Symbol = 'DELTA'");
                    Nacisnij(h, "mnDokument");
                    Lista.Siatka(h).CurrentRowIndex = 2;
                    Nacisnij(h, "mnEdytuj");
                    Assert.EndsWith("|FS 9 Delta s.c. 30 0 0 ", Dokumenty(h, strKolumny));
                });
                Assert.Empty(u.Komunikaty);
            }
        }

        [Fact]
        public void DrukZaznaczonych_PustaLista_OknoDzialaDalej()
        {
            using (var db = new DemoDatabase())
            using (frmMain f = Zestawienie.Otworz(db))
            using (var u = new Uzytkownik())
            {
                u.W<frmHistory>(h =>
                {
                    // With no series issued the list is empty. Printing the selected rows must
                    // still return with the wait label hidden and the window able to close.
                    Nacisnij(h, "drukujZaznaczoneDokumentyToolStripMenuItem");
                    Assert.False(Kontrolka<Label>(h, "lWait").Visible);
                    h.Close();
                });
                Uzytkownik.Kliknij(f, "CmdHistoryClick");
            }
        }
    }
}
