using System;
using System.Data;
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
    }
}
