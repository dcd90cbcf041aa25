/*
 * Tests ControlTools' decimal-entry handlers on a real TextBox by calling them directly with the
 * box as sender. It also checks the descriptions Common lists for RodzajTrVAT.
 */
using System.Linq;
using System.Windows.Forms;
using FakturySeryjne;
using Xunit;

namespace FakturySeryjne.Tests
{
    public class ControlToolsTests
    {
        /// <summary>
        /// Returns the event args so a test can read Handled (the key was refused) and KeyChar (the
        /// key was rewritten).
        /// </summary>
        static KeyPressEventArgs Press(TextBox box, char key)
        {
            var e = new KeyPressEventArgs(key);
            ControlTools.Double_KeyPress(box, e);
            return e;
        }

        [Fact]
        public void Double_KeyPress_TurnsDotIntoCommaAndRefusesSecondSeparatorAndLetters()
        {
            using (var box = new TextBox { Text = "12" })
            {
                // With no separator in the text yet, a dot is let through but rewritten to a
                // comma.
                var dot = Press(box, '.');
                Assert.False(dot.Handled);
                Assert.Equal(',', dot.KeyChar);

                // Once "12,5" holds a comma, another comma or a dot is refused, and so are
                // letters, while digits and backspace still pass.
                box.Text = "12,5";
                Assert.True(Press(box, ',').Handled);
                Assert.True(Press(box, '.').Handled);
                Assert.True(Press(box, 'a').Handled);
                Assert.False(Press(box, '7').Handled);
                Assert.False(Press(box, '\b').Handled);
            }
        }

        [Fact]
        public void Double_Leave_EmptiesTextThatIsNotANumber()
        {
            // Leave trims the text and empties it when the rest is not a number, so " 12x "
            // becomes "" and " 3 " becomes "3".
            using (var box = new TextBox { Text = " 12x " })
            {
                ControlTools.Double_Leave(box, System.EventArgs.Empty);
                Assert.Equal("", box.Text);

                box.Text = " 3 ";
                ControlTools.Double_Leave(box, System.EventArgs.Empty);
                Assert.Equal("3", box.Text);
            }
        }

        [Fact]
        public void RodzajTrVAT_DescriptionsForTheSettingsCombos()
        {
            var list = Common.GetEnumValuesAndDescriptions<RodzajTrVAT>();
            Assert.Contains(new System.Collections.Generic.KeyValuePair<string, int>("sprzedaż krajowa - S", 0), list);
            Assert.Contains(new System.Collections.Generic.KeyValuePair<string, int>("wewnątrzwspólnotowa sprzedaż towarów na odległość - WSTO (OSS)", 23), list);
            // No description may occur twice in the list.
            Assert.Equal(list.Count, list.Select(p => p.Key).Distinct().Count());
        }
    }
}
