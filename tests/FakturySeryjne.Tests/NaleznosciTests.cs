using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FakturySeryjne;
using Xunit;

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
                Uzytkownik.Kliknij(main, "CmdSendNaleznosciClick");
            }
        }

        static DataView Widok(Form f)
        {
            return Uzytkownik.Pole<Sirius.GridView>(f, "myResultGrid").dataView;
        }

        // Wiersze listy w kolejności widoku: symbol i dokumenty (numery bez roku).
        static string Lista(Form f)
        {
            return string.Join("; ", Widok(f).Cast<DataRowView>().Select(r => Regex.Replace(r["w_Symbol"] + ": " + r["w_Dokumenty"], @"/\d{4}", "")));
        }

        static string Symbole(Form f)
        {
            return string.Join(" ", Widok(f).Cast<DataRowView>().Select(r => r["w_Symbol"]));
        }

        static string Zaznaczone(Form f)
        {
            return string.Join(" ", Widok(f).Table.Select("w_IsSelect = 1", "w_Symbol").Select(r => r["w_Symbol"]));
        }

        static void Klik(Form f, string A_Pole)
        {
            Uzytkownik.Pole<ToolStripItem>(f, A_Pole).PerformClick();
        }

        static void Wybierz(Form f, string A_Combo, string A_Tekst)
        {
            ToolStripComboBox cmb = Uzytkownik.Pole<ToolStripComboBox>(f, A_Combo);
            cmb.SelectedIndex = cmb.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf(A_Tekst);
        }

        // Kursor na wierszu, w którym kolumna ma dany tekst, i spacja.
        static void Spacja(Form f, string A_Kolumna, string A_Tekst)
        {
            Sirius.GridView gv = Uzytkownik.Pole<Sirius.GridView>(f, "myResultGrid");
            gv.CurrentCell = new DataGridCell(Enumerable.Range(0, gv.dataView.Count).First(i => gv.dataView[i][A_Kolumna].ToString() == A_Tekst), 0);
            Uzytkownik.Kliknij(f, "MyResultGridKeyDown", gv, new KeyEventArgs(Keys.Space));
        }

        [Fact]
        public void Lista_ActiveCustomersWithEmailAndOpenReceivables_RefreshShowsChanges()
        {
            using (var db = new DemoDatabase())
            {
                string przed = null, adresy = null, po = null;
                Otworz(db, new Uzytkownik(), f =>
                {
                    przed = Lista(f);
                    adresy = string.Join("; ", Widok(f).Cast<DataRowView>().Select(r => r["w_Nazwa"] + ", " + r["w_Adres"] + ", " + r["w_IsEmail"]));
                    db.Execute("UPDATE kh__Kontrahent SET kh_Zablokowany = true WHERE kh_Symbol = 'ALFA';"
                        + "UPDATE kh__Kontrahent SET kh_EMail = 'biuro@delta.example.pl' WHERE kh_Symbol = 'DELTA';"
                        + "UPDATE nz__Finanse SET nzf_Wartosc = 20 WHERE nzf_IdDokumentAuto = 6");
                    Klik(f, "mnOdswiez");
                    po = Lista(f);
                });
                Assert.Equal("ALFA: FS 1 [110,70], FS 3 [221,40]; GAMMA: FS 6 [48,71]", przed);
                Assert.Equal("Alfa Sp. z o.o., ul. Długa 5, 1; Gamma Bau GmbH, Hauptstraße 10, 1", adresy);
                Assert.Equal("DELTA: FS 2 [232,47]; GAMMA: FS 6 [20,00]", po);
            }
        }

        [Fact]
        public void Filtr_DialogFieldsAndOperatorsReachTheList_DaysLateInTheQuery_RemovalAndCancelShowAll()
        {
            const string wszystkie = "ALFA: FS 1 [110,70], FS 3 [221,40]; GAMMA: FS 6 [48,71]";
            var kroki = new Tuple<Action<frmNaleznosciFilter>, string>[]
            {
                Tuple.Create<Action<frmNaleznosciFilter>, string>(d => { d.cmbIloscDok.SelectedItem = ">"; d.txtIloscDok.Text = "1"; }, "ALFA: FS 1 [110,70], FS 3 [221,40]"),
                Tuple.Create<Action<frmNaleznosciFilter>, string>(d => { d.txtIloscDok.Text = ""; d.cmbSpoznienie.SelectedItem = ">="; d.txtSpoznienie.Text = "30"; }, "ALFA: FS 1 [110,70]"),
                Tuple.Create<Action<frmNaleznosciFilter>, string>(d => { d.cmbIloscDok.SelectedItem = "<"; d.txtIloscDok.Text = "2"; }, "ALFA: FS 1 [110,70]"),
                Tuple.Create<Action<frmNaleznosciFilter>, string>(d => { d.txtSpoznienie.Text = ""; }, "GAMMA: FS 6 [48,71]"),
                Tuple.Create<Action<frmNaleznosciFilter>, string>(d => { d.txtIloscDok.Text = ""; d.txtAdres.Text = "straße"; }, "GAMMA: FS 6 [48,71]"),
                Tuple.Create<Action<frmNaleznosciFilter>, string>(d => { d.txtAdres.Text = ""; d.txtSymbol.Text = "lf"; }, "ALFA: FS 1 [110,70], FS 3 [221,40]"),
                Tuple.Create<Action<frmNaleznosciFilter>, string>(d => { d.txtSymbol.Text = ""; d.txtNazwa.Text = "Bau"; }, "GAMMA: FS 6 [48,71]"),
            };
            using (var db = new DemoDatabase())
            {
                var u = new Uzytkownik();
                Otworz(db, u, f =>
                {
                    foreach (var krok in kroki)
                    {
                        u.W<frmNaleznosciFilter>(d => { krok.Item1(d); d.AcceptButton.PerformClick(); });
                        Klik(f, "tbFilter");
                        Assert.Equal(krok.Item2, Lista(f));
                    }
                    Klik(f, "tbDeleteFilter");
                    Assert.Equal(wszystkie, Lista(f));

                    u.W<frmNaleznosciFilter>(d => { d.txtSpoznienie.Text = "30"; d.CancelButton.PerformClick(); });
                    Klik(f, "mnFilter");
                    Assert.Equal(wszystkie, Lista(f));
                    Assert.True(Uzytkownik.Pole<ToolStripButton>(f, "tbDeleteFilter").Checked);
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
                    Wybierz(f, "tcmbGrupa", "Hurt");
                    Assert.Equal("ALFA", Symbole(f));

                    u.W<frmGrupy>(g => { Spacja(g, "w_Nazwa", "Detal"); Spacja(g, "w_Nazwa", "Zagranica"); Klik(g, "tcmdWybierz"); });
                    Wybierz(f, "tcmbGrupa", "> wybrane <");
                    Assert.Equal("GAMMA: FS 6 [48,71]", Lista(f));
                    Assert.Equal("2 grupy", Uzytkownik.Pole<ToolStripLabel>(f, "lGrupa").Text);

                    Wybierz(f, "tcmbGrupa", "> wszystkie <");
                    u.W<frmCechy>(c => { Spacja(c, "w_Nazwa", "Newsletter"); Spacja(c, "w_Nazwa", "Windykacja"); Klik(c, "tcmdWybierz"); });
                    Wybierz(f, "tcmbCecha", "> wybrane <");
                    Assert.Equal("ALFA: FS 1 [110,70], FS 3 [221,40]", Lista(f));
                    Assert.Equal("2 cechy", Uzytkownik.Pole<ToolStripLabel>(f, "lCecha").Text);

                    Wybierz(f, "tcmbCecha", "VIP");
                    Wybierz(f, "tcmbGrupa", "Zagranica");
                    Assert.Equal("GAMMA: FS 6 [48,71]", Lista(f));
                });
            }
        }

        [Fact]
        public void Email_ToolbarButtonHidesAndShowsCustomersWithoutAnAddress()
        {
            using (var db = new DemoDatabase())
            {
                db.Execute("UPDATE kh__Kontrahent SET kh_EMail = ' ' WHERE kh_Symbol = 'DELTA'");
                string[] listy = new string[3];
                Otworz(db, new Uzytkownik(), f =>
                {
                    for (int i = 0; i < 3; i++)
                    {
                        listy[i] = string.Join(" ", Widok(f).Cast<DataRowView>().Select(r => r["w_Symbol"] + "=" + r["w_IsEmail"]));
                        Klik(f, "tbtnEmail");
                    }
                });
                Assert.Equal(new[] { "ALFA=1 DELTA=0 GAMMA=1", "ALFA=1 GAMMA=1", "ALFA=1 DELTA=0 GAMMA=1" }, listy);
            }
        }

        [Fact]
        public void ZaznaczanieISortowanie_SpaceAndCheckboxClickTick_AllTicksTheShownRows_MenusSort()
        {
            using (var db = new DemoDatabase())
            {
                Otworz(db, new Uzytkownik(), f =>
                {
                    Sirius.GridView gv = Uzytkownik.Pole<Sirius.GridView>(f, "myResultGrid");
                    Spacja(f, "w_Symbol", "GAMMA");
                    Assert.Equal("GAMMA", Zaznaczone(f));
                    foreach (int nKolumna in new[] { 2, 0 })
                    {
                        gv.CurrentCell = new DataGridCell(0, nKolumna);
                        Rectangle r = gv.GetCellBounds(0, nKolumna);
                        Uzytkownik.Kliknij(f, "MyResultGridMouseClick", gv, new MouseEventArgs(MouseButtons.Left, 1, r.X + 3, r.Y + 3, 0));
                    }
                    Assert.Equal("ALFA GAMMA", Zaznaczone(f));
                    Spacja(f, "w_Symbol", "ALFA");
                    Assert.Equal("GAMMA", Zaznaczone(f));

                    Klik(f, "mnOdznaczWszystkie");
                    Assert.Equal("", Zaznaczone(f));
                    Wybierz(f, "tcmbGrupa", "Zagranica");
                    Klik(f, "mnZaznaczWszystkie");
                    Wybierz(f, "tcmbGrupa", "> wszystkie <");
                    Assert.Equal("GAMMA", Zaznaczone(f));

                    Assert.Equal("ALFA GAMMA", Symbole(f));
                    Klik(f, "mnAdres");
                    Assert.Equal("GAMMA ALFA", Symbole(f));
                    Klik(f, "mnMalejaco");
                    Assert.Equal("ALFA GAMMA", Symbole(f));
                    Klik(f, "mnNazwa");
                    Assert.Equal("GAMMA ALFA", Symbole(f));
                    Assert.True(Uzytkownik.Pole<ToolStripMenuItem>(f, "mnNazwa").Checked && !Uzytkownik.Pole<ToolStripMenuItem>(f, "mnAdres").Checked);
                });
            }
        }

        [Fact]
        public void Wyslij_EachTickedCustomerGetsOneReminderWithItsUnpaidDocumentsAndTheExtraText()
        {
            using (var db = new DemoDatabase())
            {
                db.Execute("UPDATE kh__Kontrahent SET kh_EMail = ' ' WHERE kh_Symbol = 'DELTA'");
                var poczta = SerwerPoczty.Znacznik();
                var u = new Uzytkownik().Odpowiedz(DialogResult.Yes)
                    .W<frmEmailBody>(b => { Uzytkownik.Kontrolka<TextBox>(b, "txtTresc").Text = "Prosimy o pilną wpłatę."; Uzytkownik.Kontrolka<Button>(b, "cmdOK").PerformClick(); });
                Otworz(db, u, f =>
                {
                    Klik(f, "mnZaznaczWszystkie");
                    Klik(f, "tbtnWyslij");
                });

                Assert.Equal(new[] { "Czy dołączyć dodatkową treść do wysyłanych wiadomości email?", "Wysłano do kontrahentów: 2" }, u.Komunikaty);
                var listy = SerwerPoczty.Od(poczta).OrderBy(w => w.Do).ToList();
                Assert.Equal(new[] { "biuro@alfa.example.pl", "einkauf@gamma.example.de" }, listy.Select(w => w.Do));
                string rok = "/" + DateTime.Today.Year, d = "dd-MM-yyyy";
                DateTime poczatek = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                Assert.Equal("Informacja o niezapłaconych fakturach: FS 1" + rok + ";FS 3" + rok, listy[0].Temat);
                Assert.Contains("\nFS 1" + rok + " | " + DateTime.Today.AddDays(-70).ToString(d) + " | " + DateTime.Today.AddDays(-56).ToString(d) + " | 56 | 110,70\n", listy[0].Tresc.Replace("\r", ""));
                Assert.Contains("\nFS 3" + rok + " | " + poczatek.ToString(d) + " | " + poczatek.AddDays(14).ToString(d) + " | " + (DateTime.Today - poczatek.AddDays(14)).Days + " | 221,40\n", listy[0].Tresc.Replace("\r", ""));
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
                var u = new Uzytkownik().W<frmNaleznosciFilter>(d => { d.cmbSpoznienie.SelectedItem = ">"; d.txtSpoznienie.Text = "0"; d.AcceptButton.PerformClick(); });
                Otworz(db, u, f =>
                {
                    Klik(f, "tbFilter");
                    Spacja(f, "w_Symbol", "ALFA");
                    Klik(f, "tbtnWyslij");
                });
                Assert.Equal("Wysłano do kontrahentów: 1", u.Komunikaty.Last());
                Assert.Equal("Informacja o niezapłaconych fakturach: FS 1/" + DateTime.Today.Year, SerwerPoczty.Od(poczta).Single().Temat);
            }
        }
    }
}
