/*
 * Drives a QsNumericUpDown through the child controls it holds: one QsNumTextBox and two
 * QsSpinButtons. Keys go to the box through Pixels.Type, and button presses call OnMouseDown by
 * reflection. Every expected text is built with the current culture's decimal separator, so the
 * tests hold in any culture.
 */
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VelbeTia.Tests
{
    public class NumericUpDownTests
    {
        /// <summary>
        /// This is the same NumberFormatInfo that QsNumTextBox.IsNumber builds its pattern from.
        /// </summary>
        private static readonly string Separator = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;

        /// <summary>
        /// xUnit creates a new class instance for each test, so each test starts from a fresh
        /// control.
        /// </summary>
        private readonly QsNumericUpDown upDown = new QsNumericUpDown { FieldWidth = 50 };

        private QsNumTextBox Box
        {
            get { return upDown.Controls.OfType<QsNumTextBox>().Single(); }
        }

        private void Press(bool down)
        {
            // Press(false) finds the button with BtDown false, which shows the up arrow. Single
            // fails unless exactly one button has that BtDown value.
            QsSpinButton button = upDown.Controls.OfType<QsSpinButton>().Single(b => b.BtDown == down);
            Pixels.Raise(button, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
        }

        [Fact]
        public void TypingANumberSetsValue()
        {
            Pixels.Type(Box, "12" + Separator + "5");
            Assert.Equal(12.5f, upDown.Value);
            // A pasted lone minus or separator is no number yet: value stays, and at the next key too.
            foreach (string text in new[] { "-", Separator })
            {
                Box.Text = text;
                // Assigning Text skips the key checks, like a paste. D5 is neither Back nor
                // Delete, so the box lets the key down through.
                Pixels.Raise(Box, "OnKeyDown", new KeyEventArgs(Keys.D5));
                Assert.Equal(12.5f, upDown.Value);
            }
        }

        [Fact]
        public void TheBoxRefusesEveryKeyThatWouldLeaveTextThatCannotBeRead()
        {
            upDown.AllowNegative = false;
            // Trace with two decimals allowed: "1" is kept and "a" refused. The separator is kept,
            // then "2". The second separator is refused, "3" is kept, and "4" is refused as a
            // third decimal.
            Pixels.Type(Box, "1a" + Separator + "2" + Separator + "34");
            Assert.Equal("1" + Separator + "23", Box.Text);
            Box.Select(0, 0);
            // With negatives off, the pattern has no minus group, so a leading minus is refused
            // too.
            Pixels.Type(Box, "-");
            Assert.Equal("1" + Separator + "23", Box.Text);

            upDown.AllowNegative = true;
            Box.Select(1, 0);
            // A minus after the first digit breaks the pattern, which allows a minus only in
            // front.
            Pixels.Type(Box, "-");
            Assert.Equal("1" + Separator + "23", Box.Text);
            Box.Select(0, 0);
            Pixels.Type(Box, "-");
            Assert.Equal("-1" + Separator + "23", Box.Text);
            Assert.Equal(-1.23f, upDown.Value);

            // Backspace and typing that would leave a lone minus or separator are refused.
            Box.Select(1, Box.TextLength - 1);
            // The selection covers everything but the minus. Backspace would leave a lone "-",
            // which matches the pattern but fails double.TryParse.
            Pixels.Type(Box, "\b");
            Assert.Equal("-1" + Separator + "23", Box.Text);
            Box.Text = string.Empty;
            // The lone separator is refused, and a lone minus is refused after it, so the text
            // stays empty.
            Pixels.Type(Box, Separator + "-");
            Assert.Equal(string.Empty, Box.Text);

            upDown.DecNumbers = 0;
            // With DecNumbers 0 the pattern has no separator group, so "7" followed by the
            // separator is refused.
            Pixels.Type(Box, "7" + Separator);
            Assert.Equal("7", Box.Text);
        }

        [Fact]
        public void ClearingTheBoxGivesValueZero()
        {
            Pixels.Type(Box, "7");
            Assert.Equal(7f, upDown.Value);
            // Removing the only digit leaves empty text, which IsNumber accepts.
            Pixels.Type(Box, "\b");
            Assert.Equal(string.Empty, Box.Text);
            Assert.Equal(0f, upDown.Value);
        }

        [Fact]
        public void TheSpinButtonsStepValueByIncrementAndHoldAtMaximumAndMinimum()
        {
            // Trace upward: 1.5, then 3, then 4.5 held at 3. Downward: 1.5, then 0 held at 1, and
            // a further press stays at 1.
            upDown.Increment = 1.5f;
            upDown.Maximum = 3f;
            upDown.Minimum = 1f;
            Press(false);
            Assert.Equal(1.5f, upDown.Value);
            Press(false);
            Press(false);
            Assert.Equal(3f, upDown.Value);
            Assert.Equal("3", Box.Text);
            Press(true);
            Press(true);
            Assert.Equal(1f, upDown.Value);
            Press(true);
            Assert.Equal(1f, upDown.Value);
            // The buttons paint their arrow images flat on the controls' grey.
            foreach (QsSpinButton button in upDown.Controls.OfType<QsSpinButton>())
                using (Bitmap bitmap = Pixels.Paint(button))
                    Pixels.AssertNear(Color.FromArgb(94, 94, 94), bitmap.GetPixel(7, 5));
        }

        [Fact]
        public void SettingValueShowsItInTheBox()
        {
            // 3.25 is shown with two decimals in the culture's separator.
            upDown.Value = 3.25f;
            Assert.Equal("3" + Separator + "25", Box.Text);
        }

        [Fact]
        public void ADisabledUpDownShowsItsValueGreyedInPlaceOfTheBox()
        {
            upDown.Value = 88f;
            // Box.Bounds still gives its area while hidden, and the greyed value must be drawn
            // there.
            upDown.Enabled = false;
            Assert.False(Box.Visible);
            using (Bitmap bitmap = Pixels.Paint(upDown))
                Assert.NotEqual(0, Pixels.Count(bitmap, Box.Bounds, Color.FromArgb(156, 156, 156)));
            upDown.Enabled = true;
            Assert.True(Box.Visible);
        }
    }
}
