/*
 * Checks the settings dialog by filling its controls, confirming or cancelling it, and reading the
 * stored values back with the queries the screens use. Settings are kept in the adr__Ewid rows
 * with symbols FAKTURY_SERYJNE, FAKTURY_SERYJNE2 and FAKTURY_SERYJNE3, and the path of the mail
 * body file is kept in the current user's registry. In each test the action passed to Otworz fills
 * in the dialog and presses OK or Cancel, and Otworz returns that result.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using FakturySeryjne;
using Microsoft.Win32;
using Xunit;
using static FakturySeryjne.Tests.Uzytkownik;

namespace FakturySeryjne.Tests
{
    [Collection("Okna")]
    public class ParametryTests
    {
        static DialogResult Otworz(object con, Action<frmParametry> user)
        {
            // The cast to dynamic on the next line lets the frmParametry constructor overload be
            // chosen from the connection's runtime type.
            using (new Uzytkownik().W(user))
            using (frmParametry dlg = new frmParametry((dynamic)con))
            {
                // ShowDialog returns only when the dialog closes, so its result is the OK or
                // Cancel pressed inside the action.
                return dlg.ShowDialog();
            }
        }

        [Fact]
        public void Parametry_SavesWhatTheScreensReadBackAndShowsItAgain()
        {
            const string klucz = @"SOFTWARE\FENVEREN\FakturySeryjne\Parametry";
            // The EmailFile value is saved here and written back in finally, because the dialog
            // writes the path into the real user registry.
            object plikPrzed = Registry.CurrentUser.CreateSubKey(klucz).GetValue("EmailFile");
            using (var db = new DemoDatabase())
            {
                try
                {
                    dynamic con = db.OpenConnection();
                    // The third settings row must not change; its fields, concatenated, are
                    // compared before and after saving.
                    string trzeci = "SELECT adr_Telefon || adr_Faks || adr_Poczta || adr_NrDomu FROM adr__Ewid WHERE adr_Symbol = 'FAKTURY_SERYJNE3'";
                    object przed3 = db.Scalar(trzeci);

                    Assert.Equal(DialogResult.OK, Otworz((object)con, f =>
                    {
                        // The starting values come from the demo data: the port of the test mail
                        // server, the stored password and the FS template.
                        Assert.Equal(SerwerPoczty.Port.ToString(), Kontrolka<TextBox>(f, "txtPort").Text);
                        Assert.Equal("Haslo.123", Kontrolka<TextBox>(f, "txtPassword").Text);
                        Assert.Equal("Faktura VAT z logo firmy", Kontrolka<ComboBox>(f, "cmbWzorzecFS").Text);
                        Kontrolka<TextBox>(f, "txtServer").Text = "smtp.demo.pl";
                        Kontrolka<TextBox>(f, "txtPort").Text = "587";
                        Kontrolka<TextBox>(f, "txtUser").Text = "jan";
                        // The password mixes Polish letters with an apostrophe; decoding it after
                        // saving checks that both survive.
                        Kontrolka<TextBox>(f, "txtPassword").Text = "Zażółć'1";
                        Kontrolka<TextBox>(f, "txtMail").Text = "biuro@demo.pl";
                        Kontrolka<TextBox>(f, "txtNadawca").Text = "Biuro Demo";
                        Kontrolka<TextBox>(f, "txtMailBcc").Text = "archiwum@demo.pl";
                        Kontrolka<TextBox>(f, "txtMailWait").Text = "4";
                        Kontrolka<TextBox>(f, "txtTimeWait").Text = "3";
                        Kontrolka<TextBox>(f, "txtEmailFile").Text = "/tmp/tresc.html";
                        foreach (string ch in new[] { "chSSL", "chEmailNotification", "chNetto", "chPrintAfterSerie", "chEmailAfterSerie", "chQuestion", "chDebug", "chRestart" })
                        {
                            Kontrolka<CheckBox>(f, ch).Checked = true;
                        }
                        Wybierz(f, "cmbCena", "Pole własne kontrahenta 3 (kh_Pole3)");
                        Wybierz(f, "cmbWzorzecFS", "Wzorzec domyślny");
                        Assert.Equal(3, Kontrolka<ComboBox>(f, "cmbWzorzecFS").Items.Count);
                        Wybierz(f, "cmbWzorzecKFS", "Korekta faktury VAT z logo firmy");
                        Wybierz(f, "cmbMagazyn", "SKLEP - Sklep");
                        f.AcceptButton.PerformClick();
                    }));

                    // odczyt tymi zapytaniami, którymi czytają frmMain.ReadParameters i frmWysylkaFV
                    DataRowView r = DataInterface.GetDataView(con, "SELECT adr_Nazwa, adr_TypAdresu, adr_Telefon, adr_Faks, adr_Poczta, adr_Gmina, adr_Powiat, adr_Skrytka, adr_NrDomu, adr_NrLokalu, adr_Miejscowosc, adr_Kod, adr_Ulica, adr_NIP, adr_NazwaPelna FROM adr__Ewid WHERE (adr_Symbol LIKE 'FAKTURY_SERYJNE')")[0];
                    // Values with a unique match: the server is in adr_Nazwa, the port is in
                    // adr_TypAdresu as a number, the user is in adr_Telefon and the sender address
                    // is in adr_Poczta. The remaining columns hold flags and numbers as text.
                    Assert.Equal(new object[] { "smtp.demo.pl", 587, "jan", "biuro@demo.pl", "1", "1", "3", "4", "3", "0", "1", "0,5", "1", "<netto>" },
                        new object[] { r[0], r[1], r[2], r[4], r[5], r[6], r[7], r[8], r[9], r[10], r[11], r[12], r[13], r[14] });
                    // The password is stored in adr_Faks as Base64 of its UTF-8 bytes.
                    Assert.Equal("Zażółć'1", new UTF8Encoding().GetString(Convert.FromBase64String(r[3].ToString())));
                    r = DataInterface.GetDataView(con, "SELECT adr_Poczta, adr_Gmina, adr_Kod, adr_NrLokalu, adr_Nazwa, adr_NrDomu, adr_Skrytka FROM adr__Ewid WHERE (adr_Symbol LIKE 'FAKTURY_SERYJNE2')")[0];
                    // In the second row the BCC address is in adr_Poczta and the sender name is in
                    // adr_Nazwa, next to further flags.
                    Assert.Equal(new object[] { "archiwum@demo.pl", "1", "2", "1", "Biuro Demo", "1", "0" }, r.Row.ItemArray);
                    Assert.Equal(przed3, db.Scalar(trzeci));
                    // The body file path goes to the registry, not to the database.
                    Assert.Equal("/tmp/tresc.html", Registry.CurrentUser.OpenSubKey(klucz).GetValue("EmailFile", "").ToString());

                    // drugie otwarcie pokazuje zapisane; Anuluj niczego nie zmienia
                    Assert.Equal(DialogResult.Cancel, Otworz((object)con, f =>
                    {
                        Assert.Equal("smtp.demo.pl|587|jan|Zażółć'1|biuro@demo.pl|Biuro Demo|archiwum@demo.pl|4|3|/tmp/tresc.html",
                            string.Join("|", new[] { "txtServer", "txtPort", "txtUser", "txtPassword", "txtMail", "txtNadawca", "txtMailBcc", "txtMailWait", "txtTimeWait", "txtEmailFile" }
                                .Select(t => Kontrolka<TextBox>(f, t).Text)));
                        Assert.All(new[] { "chSSL", "chEmailNotification", "chNetto", "chPrintAfterSerie", "chEmailAfterSerie", "chQuestion", "chDebug", "chRestart" },
                            ch => Assert.True(Kontrolka<CheckBox>(f, ch).Checked, ch));
                        // Index 3 is the entry for the contractor's own field 3, as chosen before
                        // saving.
                        Assert.Equal(3, Kontrolka<ComboBox>(f, "cmbCena").SelectedIndex);
                        Assert.Equal("Wzorzec domyślny|Korekta faktury VAT z logo firmy|SKLEP - Sklep",
                            Kontrolka<ComboBox>(f, "cmbWzorzecFS").Text + "|" + Kontrolka<ComboBox>(f, "cmbWzorzecKFS").Text + "|" + Kontrolka<ComboBox>(f, "cmbMagazyn").Text);
                        // The server is changed and then cancelled, so the database must still
                        // hold smtp.demo.pl.
                        Kontrolka<TextBox>(f, "txtServer").Text = "inny";
                        f.CancelButton.PerformClick();
                    }));
                    Assert.Equal("smtp.demo.pl", db.Scalar("SELECT adr_Nazwa FROM adr__Ewid WHERE adr_Symbol = 'FAKTURY_SERYJNE'"));
                }
                finally
                {
                    // When no value existed before, ?? "" writes an empty value, so the test's
                    // path is not left behind.
                    Registry.CurrentUser.CreateSubKey(klucz).SetValue("EmailFile", plikPrzed ?? "");
                }
            }
        }

        [Fact]
        public void Parametry_CreatesMissingRowsWithNewNegativeIds()
        {
            using (var db = new DemoDatabase())
            {
                dynamic con = db.OpenConnection();
                // Without these two rows the dialog starts from its defaults: port 25 and the
                // first price entry.
                db.Execute("DELETE FROM adr__Ewid WHERE adr_Symbol IN ('FAKTURY_SERYJNE', 'FAKTURY_SERYJNE2')");

                Assert.Equal(DialogResult.OK, Otworz((object)con, f =>
                {
                    Assert.Equal("25", Kontrolka<TextBox>(f, "txtPort").Text);
                    Assert.Equal(0, Kontrolka<ComboBox>(f, "cmbCena").SelectedIndex);
                    f.AcceptButton.PerformClick();
                }));

                // Rows are in symbol order, and adr_Id < -3 keeps only the new ones, which get -4
                // and -5 with the same number in adr_IdObiektu. concat_ws skips nulls, so the
                // second row shows only four values.
                Assert.Equal("-4 -4 25 1 0|-5 -5 -5 0", db.Scalar("SELECT string_agg(concat_ws(' ', adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Miejscowosc, adr_Gmina), '|' ORDER BY adr_Symbol)"
                    + " FROM adr__Ewid WHERE adr_Symbol LIKE 'FAKTURY_SERYJNE%' AND adr_Id < -3"));
            }
        }
    }
}
