/*
 * Checks the two toggle buttons, QsCheckButton with an image glyph and QsTcheckButton with text. A
 * click toggles Checked and the fill colour. Rounded corners follow the Corner flags and
 * CornerRadius, and the hover colour shows only while hovered and unchecked. Clicks and mouse
 * moves call the On methods by reflection through Pixels.Raise. The last tests paint the example
 * form's middle button and a button with radius 0.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VelbeTia.Tests
{
    public class ToggleButtonTests
    {
        /// <summary>
        /// A glyph of one colour makes any pixel drawn from it easy to recognise.
        /// </summary>
        private static Bitmap Solid(Color color)
        {
            Bitmap glyph = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(glyph))
                g.Clear(color);
            return glyph;
        }

        /// <summary>
        /// For a 40x30 button whose hover colours are yellow and whose checked colour is blue.
        /// </summary>
        private static void AssertHoverLookOnlyWhileHoveredAndUnchecked(CheckBox button)
        {
            // This runs as four steps, sampling the centre each time. First the plain look, then
            // hover, then checked while still hovered, where blue must win. Last it unchecks and
            // leaves, and the hover colour must go.
            using (Bitmap normal = Pixels.Paint(button))
                Assert.False(Pixels.Near(Color.Yellow, normal.GetPixel(20, 15)));
            Pixels.Raise(button, "OnMouseEnter", EventArgs.Empty);
            using (Bitmap hovered = Pixels.Paint(button))
                Pixels.AssertNear(Color.Yellow, hovered.GetPixel(20, 15));
            Pixels.Raise(button, "OnClick", EventArgs.Empty);
            using (Bitmap checkedAndHovered = Pixels.Paint(button))
                Pixels.AssertNear(Color.Blue, checkedAndHovered.GetPixel(20, 15));
            Pixels.Raise(button, "OnClick", EventArgs.Empty);
            Pixels.Raise(button, "OnMouseLeave", EventArgs.Empty);
            using (Bitmap left = Pixels.Paint(button))
                Assert.False(Pixels.Near(Color.Yellow, left.GetPixel(20, 15)));
        }

        [Fact]
        public void QsCheckButtonClickedShowsBackColorCheckedRoundsOnlyItsFlaggedCornersAndDrawsItsGlyph()
        {
            // With radius 8, corners TopLeft and BottomRight stay rounded. Pixel (1,1) lies about
            // 9.9 px from the arc centre (8,8), outside the radius, so it shows the red
            // background. (37,2) and (2,27) sit in square corners, so they are blue.
            QsCheckButton button = new QsCheckButton { Size = new Size(40, 30), CornerRadius = 8, CornerTopRight = false, CornerBottomLeft = false, BackColor = Color.Red, BackColorChecked = Color.Blue, GlyphEnabled = Solid(Color.Lime) };
            Pixels.Raise(button, "OnClick", EventArgs.Empty);
            Assert.True(button.Checked);
            using (Bitmap bitmap = Pixels.Paint(button))
            {
                Pixels.AssertNear(Color.Red, bitmap.GetPixel(1, 1));
                Pixels.AssertNear(Color.Blue, bitmap.GetPixel(37, 2));
                Pixels.AssertNear(Color.Blue, bitmap.GetPixel(2, 27));
                Pixels.AssertNear(Color.Red, bitmap.GetPixel(38, 28));
                Pixels.AssertNear(Color.Lime, bitmap.GetPixel(20, 15));
            }
        }

        [Fact]
        public void QsCheckButtonShowsTheHoverLookOnlyWhileHoveredAndUnchecked()
        {
            // Both hover colours are yellow, so any blend between them is still yellow at the
            // centre.
            QsCheckButton button = new QsCheckButton { Size = new Size(40, 30), BackColorHover = Color.Yellow, BackColorHover1 = Color.Yellow, BackColorChecked = Color.Blue };
            AssertHoverLookOnlyWhileHoveredAndUnchecked(button);
        }

        [Fact]
        public void QsCheckButtonDisabledDrawsGlyphDisabled()
        {
            QsCheckButton button = new QsCheckButton { Size = new Size(40, 30), GlyphEnabled = Solid(Color.Lime), GlyphDisabled = Solid(Color.Magenta), Enabled = false };
            using (Bitmap bitmap = Pixels.Paint(button))
                Pixels.AssertNear(Color.Magenta, bitmap.GetPixel(20, 15));
        }

        [Fact]
        public void QsTcheckButtonClickedShowsBackColorCheckedRoundsOnlyItsFlaggedCornersAndDrawsButtonText()
        {
            // Only CornerTopRight is off, so (77,2) is blue and the three other corner pixels show
            // red. The yellow text is counted in an inner area clear of the edges.
            QsTcheckButton button = new QsTcheckButton { Size = new Size(80, 30), CornerRadius = 8, CornerTopRight = false, BackColor = Color.Red, BackColorChecked = Color.Blue, ForeColor = Color.Yellow, ButtonText = "Text" };
            Pixels.Raise(button, "OnClick", EventArgs.Empty);
            Assert.True(button.Checked);
            using (Bitmap bitmap = Pixels.Paint(button))
            {
                Pixels.AssertNear(Color.Red, bitmap.GetPixel(1, 1));
                Pixels.AssertNear(Color.Blue, bitmap.GetPixel(77, 2));
                Pixels.AssertNear(Color.Red, bitmap.GetPixel(1, 28));
                Pixels.AssertNear(Color.Red, bitmap.GetPixel(78, 28));
                Assert.NotEqual(0, Pixels.Count(bitmap, new Rectangle(6, 6, 67, 17), Color.Yellow));
            }
        }

        [Fact]
        public void QsTcheckButtonShowsTheHoverLookOnlyWhileHoveredAndUnchecked()
        {
            QsTcheckButton button = new QsTcheckButton { Size = new Size(40, 30), BackColorHover = Color.Yellow, BackColorHover1 = Color.Yellow, BackColorChecked = Color.Blue };
            AssertHoverLookOnlyWhileHoveredAndUnchecked(button);
        }

        [Fact]
        public void TheExampleFormsMiddleButtonStartsWithTheCheckedLook()
        {
            using (Form form = new VelbeTia.Example.ExampleForm())
            {
                // The middle button is found by its ButtonText among the form head's children.
                QsTcheckButton middle = form.Controls.OfType<QsFormHead>().Single().Controls.OfType<QsTcheckButton>().Single(b => b.ButtonText == "Middle");
                using (Bitmap bitmap = Pixels.Paint(middle))
                    Pixels.AssertNear(middle.BackColorChecked, bitmap.GetPixel(70, 3));
            }
        }

        [Fact]
        public void ACornerRadiusOfZeroDrawsEveryCornerSquare()
        {
            // The test expects a radius of 0 to give square corners even though no Corner flag is
            // cleared. So (1,1) and (37,27), near opposite corners, are both blue.
            QsTcheckButton button = new QsTcheckButton { Size = new Size(40, 30), CornerRadius = 0, BackColor = Color.Red, BackColorChecked = Color.Blue };
            Pixels.Raise(button, "OnClick", EventArgs.Empty);
            using (Bitmap bitmap = Pixels.Paint(button))
            {
                Pixels.AssertNear(Color.Blue, bitmap.GetPixel(1, 1));
                Pixels.AssertNear(Color.Blue, bitmap.GetPixel(37, 27));
            }
        }
    }
}
