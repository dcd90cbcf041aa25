/*
 * Drives the receivables reminder window, opened from the main window's button, against a fresh
 * demo database in each test, and compares what the user sees with expected text. The grid is read
 * through Lista as rows joined by |, with columns joined by spaces and the year stripped from
 * document numbers. An expectation such as "ALFA FS 1 [110,70], FS 3 [221,40]" is therefore a
 * customer symbol followed by its open documents and amounts. Some tests change the database with
 * SQL before the window opens or while it is open, and then refresh. The sending tests check the
 * messages the user saw and the mail SerwerPoczty returns for a marker taken before sending.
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
    // Przypomnienia o należnościach. Należności demo: ALFA (grupa Hurt, cechy VIP i Newsletter) FS 1 po terminie (56 dni)
    // i FS 3, GAMMA (Zagranica, VIP) FS 6 z terminem za 7 dni, DELTA FS 2 bez adresu e-mail, BETA zapłacona.
    [Collection("Okna")]
    public class NaleznosciTests
    {
        // Zestawienie otwiera okno przyciskiem "Przypomnienia o należnościach"; użytkownik pracuje w nim i je zamyka.
        static void Otworz(DemoDatabase db, Uzytkownik u, Action<frmNaleznosci> praca)
        {
            using (frmMain main = Zestawienie.Otworz(db))
            using (u.W<frmNaleznosci>(f =>
            {
                // Closing in finally ends the window even when an assertion inside praca throws,
                // so the failure propagates instead of leaving the window open.
                try
                {
                    praca(f);
                }
                finally
                {
                    f.Close();
                }
            }))
            {
                Kliknij(main, "CmdSendNaleznosciClick");
            }
        }

        [Fact]
        public void Lista_ActiveCustomersWithEmailAndOpenReceivables_RefreshShowsChanges()
        {
            using (var db = new DemoDatabase())
            {
                // The strings are filled while the window is open and compared only after it has
                // closed, so a failed comparison cannot leave the window on screen.
                string przed = null, adresy = null, po = null;
                Otworz(db, new Uzytkownik(), f =>
                {
                    przed = Lista.Wiersze(f, "w_Symbol,w_Dokumenty");
                    adresy = Lista.Wiersze(f, "w_Nazwa,w_Adres,w_IsEmail");
                    // Three changes that refresh must show. Blocking ALFA drops it from the list.
                    // Giving DELTA an address brings in its FS 2 at 232,47. Setting the amount of
                    // document 6 to 20 turns GAMMA's entry into [20,00], because amounts are shown
                    // with two decimals and a decimal comma.
                    db.Execute("UPDATE kh__Kontrahent SET kh_Zablokowany = true WHERE kh_Symbol = 'ALFA';"
                        + "UPDATE kh__Kontrahent SET kh_EMail = 'biuro@delta.example.pl' WHERE kh_Symbol = 'DELTA';"
                        + "UPDATE nz__Finanse SET nzf_Wartosc = 20 WHERE nzf_IdDokumentAuto = 6");
                    Nacisnij(f, "mnOdswiez");
                    po = Lista.Wiersze(f, "w_Symbol,w_Dokumenty");
                });
                Assert.Equal("ALFA FS 1 [110,70], FS 3 [221,40]|GAMMA FS 6 [48,71]", przed);
                // Each row ends in w_IsEmail, which is 1 for both listed customers; before the
                // changes only customers with an address are listed.
                Assert.Equal("Alfa Sp. z o.o. ul. Długa 5 1|Gamma Bau GmbH Hauptstraße 10 1", adresy);
                Assert.Equal("DELTA FS 2 [232,47]|GAMMA FS 6 [20,00]", po);
            }
        }

        [Fact]
        public void Filtr_DialogFieldsAndOperatorsReachTheList_DaysLateInTheQuery_RemovalAndCancelShowAll()
        {
            // The unfiltered list; the test expects it back after the filter is removed and after
            // a cancelled dialog.
            const string wszystkie = "ALFA FS 1 [110,70], FS 3 [221,40]|GAMMA FS 6 [48,71]";
            // Each step changes only some dialog fields, and the expected results rely on the
            // other fields keeping their values from the previous step. For example, step 3 still
            // has days late >= 30 from step 2.
            var kroki = new Tuple<Action<frmNaleznosciFilter>, string>[]
            {
                Tuple.Create<Action<frmNaleznosciFilter>, string>(d => { d.cmbIloscDok.SelectedItem = ">"; d.txtIloscDok.Text = "1"; }, "ALFA FS 1 [110,70], FS 3 [221,40]"),
                Tuple.Create<Action<frmNaleznosciFilter>, string>(d => { d.txtIloscDok.Text = ""; d.cmbSpoznienie.SelectedItem = ">="; d.txtSpoznienie.Text = "30"; }, "ALFA FS 1 [110,70]"),
                Tuple.Create<Action<frmNaleznosciFilter>, string>(d => { d.cmbIloscDok.SelectedItem = "<"; d.txtIloscDok.Text = "2"; }, "ALFA FS 1 [110,70]"),
                Tuple.Create<Action<frmNaleznosciFilter>, string>(d => { d.txtSpoznienie.Text = ""; }, "GAMMA FS 6 [48,71]"),
                Tuple.Create<Action<frmNaleznosciFilter>, string>(d => { d.txtIloscDok.Text = ""; d.txtAdres.Text = "straße"; }, "GAMMA FS 6 [48,71]"),
                Tuple.Create<Action<frmNaleznosciFilter>, string>(d => { d.txtAdres.Text = ""; d.txtSymbol.Text = "lf"; }, "ALFA FS 1 [110,70], FS 3 [221,40]"),
                Tuple.Create<Action<frmNaleznosciFilter>, string>(d => { d.txtSymbol.Text = ""; d.txtNazwa.Text = "Bau"; }, "GAMMA FS 6 [48,71]"),
                Tuple.Create<Action<frmNaleznosciFilter>, string>(d => { d.txtNazwa.Text = "a's B"; }, "GAMMA FS 6 [48,71]"),
            };
            using (var db = new DemoDatabase())
            {
                // Puts an apostrophe into GAMMA's name, doubled for SQL, so the last step can
                // check that a quote in the name filter still matches.
                db.Execute("UPDATE adr__Ewid SET adr_Nazwa = 'Gamma''s Bau GmbH' WHERE adr_Nazwa = 'Gamma Bau GmbH'");
                var u = new Uzytkownik();
                Otworz(db, u, f =>
                {
                    // Traced through the steps: count > 1 keeps ALFA, which has two documents.
                    // Days late >= 30 keeps only FS 1 at 56 days, so the condition removes
                    // documents, not just customers. Count < 2 then still keeps ALFA, so documents
                    // are counted after the days-late condition. Clearing days late leaves GAMMA
                    // as the only customer with one document. Address, symbol and name match part
                    // of the text, e.g. "lf" in ALFA.
                    foreach (var krok in kroki)
                    {
                        u.W<frmNaleznosciFilter>(d => { krok.Item1(d); d.AcceptButton.PerformClick(); });
                        Nacisnij(f, "tbFilter");
                        Assert.Equal(krok.Item2, Lista.Wiersze(f, "w_Symbol,w_Dokumenty"));
                    }
                    Nacisnij(f, "tbDeleteFilter");
                    Assert.Equal(wszystkie, Lista.Wiersze(f, "w_Symbol,w_Dokumenty"));

                    // filtr, który opróżnia listę, i jego usunięcie: lista rysuje znów wszystkie wiersze
                    Sirius.GridView gv = Lista.Siatka(f);
                    // No customer name contains "Nikt", so this filter empties the list.
                    u.W<frmNaleznosciFilter>(d => { d.txtNazwa.Text = "Nikt"; d.AcceptButton.PerformClick(); });
                    Nacisnij(f, "tbFilter");
                    Assert.Equal("", Lista.Wiersze(f, "w_Symbol"));
                    Nacisnij(f, "tbDeleteFilter");
                    // Row 1 is the second and last row; a hit test just inside its cell must land
                    // on row 1, which shows that the grid draws rows again after being empty.
                    Rectangle ostatni = gv.GetCellBounds(1, 1);
                    Assert.Equal(1, gv.HitTest(ostatni.X + 2, ostatni.Y + 2).Row);

                    // A days-late value is typed but the dialog is cancelled, so the list must
                    // stay complete and tbDeleteFilter must keep its checked state.
                    u.W<frmNaleznosciFilter>(d => { d.txtSpoznienie.Text = "30"; d.CancelButton.PerformClick(); });
                    Nacisnij(f, "mnFilter");
                    Assert.Equal(wszystkie, Lista.Wiersze(f, "w_Symbol,w_Dokumenty"));
                    Assert.True(Pole<ToolStripButton>(f, "tbDeleteFilter").Checked);
                });
            }
        }

        [Fact]
        public void GrupaICecha_SingleOrChosenInTheirWindows_CombineWithEachOther()
        {
            using (var db = new DemoDatabase())
            {
                var u = new Uzytkownik();
                Otworz(db, u, f =>
                {
                    // Group Hurt holds only ALFA.
                    Wybierz(f, "tcmbGrupa", "Hurt");
                    Assert.Equal("ALFA", Lista.Wiersze(f, "w_Symbol"));

                    u.W<frmGrupy>(g => { Lista.Zaznacz(g, "w_Nazwa", "Detal", "Zagranica"); Nacisnij(g, "tcmdWybierz"); });
                    // Of the two groups ticked in frmGrupy, only Zagranica has a listed customer,
                    // so the chosen groups show GAMMA and the label counts both groups.
                    Wybierz(f, "tcmbGrupa", "> wybrane <");
                    Assert.Equal("GAMMA FS 6 [48,71]", Lista.Wiersze(f, "w_Symbol,w_Dokumenty"));
                    Assert.Equal("2 grupy", Pole<ToolStripLabel>(f, "lGrupa").Text);

                    // The group is reset first, so that only the chosen features filter the next
                    // check.
                    Wybierz(f, "tcmbGrupa", "> wszystkie <");
                    u.W<frmCechy>(c => { Lista.Zaznacz(c, "w_Nazwa", "Newsletter", "Windykacja"); Nacisnij(c, "tcmdWybierz"); });
                    Wybierz(f, "tcmbCecha", "> wybrane <");
                    // Of Newsletter and Windykacja, only ALFA has Newsletter, so ALFA is the only
                    // customer shown.
                    Assert.Equal("ALFA FS 1 [110,70], FS 3 [221,40]", Lista.Wiersze(f, "w_Symbol,w_Dokumenty"));
                    Assert.Equal("2 cechy", Pole<ToolStripLabel>(f, "lCecha").Text);

                    // VIP alone matches both ALFA and GAMMA, and Zagranica alone matches GAMMA;
                    // getting only GAMMA shows that the group and feature conditions combine with
                    // AND.
                    Wybierz(f, "tcmbCecha", "VIP");
                    Wybierz(f, "tcmbGrupa", "Zagranica");
                    Assert.Equal("GAMMA FS 6 [48,71]", Lista.Wiersze(f, "w_Symbol,w_Dokumenty"));
                });
            }
        }

        [Fact]
        public void Email_ToolbarButtonHidesAndShowsCustomersWithoutAnAddress()
        {
            using (var db = new DemoDatabase())
            {
                // A single space as the address makes DELTA appear with w_IsEmail 0, so an address
                // of blanks counts as none.
                db.Execute("UPDATE kh__Kontrahent SET kh_EMail = ' ' WHERE kh_Symbol = 'DELTA'");
                string[] listy = new string[3];
                Otworz(db, new Uzytkownik(), f =>
                {
                    // Each pass reads the list before pressing, so the three entries are: at the
                    // start, after one press, and after two presses; the list after the third
                    // press is never read.
                    for (int i = 0; i < 3; i++)
                    {
                        listy[i] = Lista.Wiersze(f, "w_Symbol,w_IsEmail");
                        Nacisnij(f, "tbtnEmail");
                    }
                });
                // The button toggles: DELTA disappears after the first press and returns after the
                // second.
                Assert.Equal(new[] { "ALFA 1|DELTA 0|GAMMA 1", "ALFA 1|GAMMA 1", "ALFA 1|DELTA 0|GAMMA 1" }, listy);
            }
        }

        [Fact]
        public void ZaznaczanieISortowanie_SpaceAndCheckboxClickTick_AllTicksTheShownRows_MenusSort()
        {
            using (var db = new DemoDatabase())
            {
                Otworz(db, new Uzytkownik(), f =>
                {
                    Sirius.GridView gv = Lista.Siatka(f);
                    // Space on GAMMA ticks it.
                    Lista.Zaznacz(f, "w_Symbol", "GAMMA");
                    Assert.Equal("GAMMA", Lista.Zaznaczone(f, "w_Symbol"));
                    // Two clicks in row 0 (ALFA), on column 2 and then column 0, each after moving
                    // the current cell there. ALFA ends up ticked, so exactly one of the two
                    // clicks toggles the tick.
                    foreach (int nKolumna in new[] { 2, 0 })
                    {
                        gv.CurrentCell = new DataGridCell(0, nKolumna);
                        Rectangle r = gv.GetCellBounds(0, nKolumna);
                        Kliknij(f, "MyResultGridMouseClick", gv, new MouseEventArgs(MouseButtons.Left, 1, r.X + 3, r.Y + 3, 0));
                    }
                    Assert.Equal("ALFA|GAMMA", Lista.Zaznaczone(f, "w_Symbol"));
                    // Space on a row that is already ticked unticks it.
                    Lista.Zaznacz(f, "w_Symbol", "ALFA");
                    Assert.Equal("GAMMA", Lista.Zaznaczone(f, "w_Symbol"));

                    Nacisnij(f, "mnOdznaczWszystkie");
                    Assert.Equal("", Lista.Zaznaczone(f, "w_Symbol"));
                    // With only Zagranica shown, tick all reaches only GAMMA; ALFA stays unticked
                    // once all rows are shown again.
                    Wybierz(f, "tcmbGrupa", "Zagranica");
                    Nacisnij(f, "mnZaznaczWszystkie");
                    Wybierz(f, "tcmbGrupa", "> wszystkie <");
                    Assert.Equal("GAMMA", Lista.Zaznaczone(f, "w_Symbol"));

                    Assert.Equal("ALFA|GAMMA*", Lista.Wiersze(f, "w_Symbol"));
                    // By address GAMMA comes first, and mnMalejaco reverses the order.
                    Nacisnij(f, "mnAdres");
                    Assert.Equal("GAMMA*|ALFA", Lista.Wiersze(f, "w_Symbol"));
                    Nacisnij(f, "mnMalejaco");
                    Assert.Equal("ALFA|GAMMA*", Lista.Wiersze(f, "w_Symbol"));
                    // Switching to the name column keeps the descending direction: ascending by
                    // name would put ALFA first, but GAMMA comes first.
                    Nacisnij(f, "mnNazwa");
                    Assert.Equal("GAMMA*|ALFA", Lista.Wiersze(f, "w_Symbol"));
                    Assert.True(Pole<ToolStripMenuItem>(f, "mnNazwa").Checked && !Pole<ToolStripMenuItem>(f, "mnAdres").Checked);
                });
            }
        }

        [Fact]
        public void Wyslij_EachTickedCustomerGetsOneReminderWithItsUnpaidDocumentsAndTheExtraText()
        {
            using (var db = new DemoDatabase())
            {
                // DELTA gets a blank address, so it is skipped and the count message reports only
                // the two other customers.
                db.Execute("UPDATE kh__Kontrahent SET kh_EMail = ' ' WHERE kh_Symbol = 'DELTA'");
                var poczta = SerwerPoczty.Znacznik();
                // The Yes answer goes with the question asserted in Komunikaty; the text typed
                // into frmEmailBody is the sentence every mail is expected to end with.
                var u = new Uzytkownik().Odpowiedz(DialogResult.Yes)
                    .W<frmEmailBody>(b => { Kontrolka<TextBox>(b, "txtTresc").Text = "Prosimy o pilną wpłatę."; Kontrolka<Button>(b, "cmdOK").PerformClick(); });
                Otworz(db, u, f =>
                {
                    Nacisnij(f, "mnZaznaczWszystkie");
                    Nacisnij(f, "tbtnWyslij");
                });

                Assert.Equal(new[] { "Czy dołączyć dodatkową treść do wysyłanych wiadomości email?", "Wysłano do kontrahentów: 2" }, u.Komunikaty);
                // Sorting by recipient puts ALFA's mail first and GAMMA's second, whatever the
                // order of sending.
                var listy = SerwerPoczty.Od(poczta).OrderBy(w => w.Do).ToList();
                Assert.Equal(new[] { "biuro@alfa.example.pl", "einkauf@gamma.example.de" }, listy.Select(w => w.Do));
                // Body lines read number | issue date | due date | days late | amount, with dates
                // in dd-MM-yyyy.
                string rok = "/" + DateTime.Today.Year, d = "dd-MM-yyyy";
                DateTime poczatek = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                Assert.Equal("Informacja o niezapłaconych fakturach: FS 1" + rok + ";FS 3" + rok, listy[0].Temat);
                // FS 1 was issued 70 days ago and was due 56 days ago, so it is 56 days late.
                // Carriage returns are removed so that lines match on \n alone.
                Assert.Contains("\nFS 1" + rok + " | " + DateTime.Today.AddDays(-70).ToString(d) + " | " + DateTime.Today.AddDays(-56).ToString(d) + " | 56 | 110,70\n", listy[0].Tresc.Replace("\r", ""));
                // FS 3 was issued on the first of the month and is due 14 days later. Its days
                // late are today minus the due date, which is negative before the due date.
                Assert.Contains("\nFS 3" + rok + " | " + poczatek.ToString(d) + " | " + poczatek.AddDays(14).ToString(d) + " | " + (DateTime.Today - poczatek.AddDays(14)).Days + " | 221,40\n", listy[0].Tresc.Replace("\r", ""));
                // FS 6 is issued today and due in 7 days, so its days late are -7: documents that
                // are not yet due still go into the mail.
                Assert.Contains("\nFS 6" + rok + " | " + DateTime.Today.ToString(d) + " | " + DateTime.Today.AddDays(7).ToString(d) + " | -7 | 48,71\n", listy[1].Tresc.Replace("\r", ""));
                Assert.All(listy, w => Assert.EndsWith("Prosimy o pilną wpłatę.", w.Tresc.TrimEnd()));
            }
        }

        [Fact]
        public void Wyslij_WithTheDaysLateFilterListsOnlyTheLateDocuments()
        {
            using (var db = new DemoDatabase())
            {
                var poczta = SerwerPoczty.Znacznik();
                // Days late > 0 leaves only documents already past their due date.
                var u = new Uzytkownik().W<frmNaleznosciFilter>(d => { d.cmbSpoznienie.SelectedItem = ">"; d.txtSpoznienie.Text = "0"; d.AcceptButton.PerformClick(); });
                Otworz(db, u, f =>
                {
                    Nacisnij(f, "tbFilter");
                    // Only ALFA is ticked; the single mail's subject is expected to list FS 1
                    // alone.
                    Lista.Zaznacz(f, "w_Symbol", "ALFA");
                    Nacisnij(f, "tbtnWyslij");
                });
                Assert.Equal("Wysłano do kontrahentów: 1", u.Komunikaty.Last());
                Assert.Equal("Informacja o niezapłaconych fakturach: FS 1/" + DateTime.Today.Year, SerwerPoczty.Od(poczta).Single().Temat);
            }
        }
    }
}
