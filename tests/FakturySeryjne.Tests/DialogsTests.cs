using System;
using System.Linq;
using System.Windows.Forms;
using FakturySeryjne;
using Xunit;

namespace FakturySeryjne.Tests
{
    [Collection("Okna")]
    public class DialogsTests
    {
        // Pokazuje okno modalnie tak jak program i odpowiada w nim jak użytkownik.
        static DialogResult Answer<T>(T dlg, Action<T> user) where T : Form
        {
            Exception error = null;
            EventHandler h = null;
            h = (s, e) =>
            {
                Application.Idle -= h;
                try
                {
                    user(Application.OpenForms.OfType<T>().Single());
                }
                catch (Exception ex)
                {
                    error = ex;
                    dlg.Close();
                }
            };
            Application.Idle += h;
            DialogResult result = dlg.ShowDialog();
            if (error != null)
            {
                throw error;
            }
            return result;
        }

        static T Control<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true).Single();
        }

        [Fact]
        public void Okres_MonthModeGivesFirstAndLastDayOfTheChosenMonth()
        {
            var dlg = new frmOkres(true, DateTime.Today, DateTime.Today);
            var result = Answer(dlg, f =>
            {
                Control<DateTimePicker>(f, "dtpOd").Value = new DateTime(2024, 2, 15, 13, 30, 0);
                f.AcceptButton.PerformClick();
            });
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(new DateTime(2024, 2, 1), dlg.GetDateFrom());
            Assert.Equal(new DateTime(2024, 2, 29), dlg.GetDateTo());
        }

        [Fact]
        public void Change_ReturnsQuantitiesTheCallerCanParseOrEmpty()
        {
            var dlg = new frmChange();
            dlg.strIloscT1 = string.Format("{0:#,##0.000}", 1234.5);
            dlg.strIloscT2 = string.Empty;
            var result = Answer(dlg, f =>
            {
                Control<TextBox>(f, "txtIloscT2").Text = ",";
                f.AcceptButton.PerformClick();
            });
            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(1234.5, double.Parse(dlg.strIloscT1));
            Assert.Equal(string.Empty, dlg.strIloscT2);
        }

        [Fact]
        public void WyborTypuDokumentu_ConfirmingAnswersYesWithTheChosenType()
        {
            using (var dlg = new frmWyborTypuDokumentu(3))
            {
                string info = null;
                var result = Answer(dlg, f =>
                {
                    info = Control<Label>(f, "lInfo").Text;
                    Control<RadioButton>(f, "rbPAi").Checked = true;
                    f.AcceptButton.PerformClick();
                });
                Assert.Contains("3 pozycje", info);
                Assert.Equal(DialogResult.Yes, result);
                Assert.True(dlg.IsPAi);
            }
        }
    }
}
