/*
 * Opens frmChange modally with preset quantities, lets a scripted user edit and accept it, and
 * checks the strings it hands back.
 */
using System.Windows.Forms;
using FakturySeryjne;
using Xunit;
using static FakturySeryjne.Tests.Uzytkownik;

namespace FakturySeryjne.Tests
{
    [Collection("Okna")]
    public class DialogsTests
    {
        [Fact]
        public void Change_ReturnsQuantitiesTheCallerCanParseOrEmpty()
        {
            var dlg = new frmChange();
            dlg.strIloscT1 = string.Format("{0:#,##0.000}", 1234.5);
            dlg.strIloscT2 = string.Empty;
            DialogResult result;
            using (new Uzytkownik().W<frmChange>(f =>
            {
                // A lone comma in the second quantity must come back as an empty string rather
                // than a value that can't be parsed.
                Kontrolka<TextBox>(f, "txtIloscT2").Text = ",";
                f.AcceptButton.PerformClick();
            }))
            {
                result = dlg.ShowDialog();
            }
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(1234.5, double.Parse(dlg.strIloscT1));
            Assert.Equal(string.Empty, dlg.strIloscT2);
        }
    }
}
