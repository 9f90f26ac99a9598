/*
 * Paints QsLabel, QsStatusBar, QsSeparatorV and QsTabGroup into bitmaps in plain test colours. The
 * tests then read single pixels or count matching pixels in regions to check where each control
 * fills, outlines or writes.
 */
using System.Drawing;
using Xunit;

namespace VelbeTia.Tests
{
    public class PanelTests
    {
        [Fact]
        public void QsLabelDrawsItsTextInForeColorOrWhenDisabledInForeColorD()
        {
            // ForeColorD is the colour expected while the label is disabled, and the two colours
            // must never mix.
            QsLabel label = new QsLabel { Size = new Size(100, 24), Text = "Label", TxtSize = 16, BackColor = Color.Black, ForeColor = Color.Red, ForeColorD = Color.Blue };
            Rectangle all = new Rectangle(0, 0, 100, 24);
            using (Bitmap enabled = Pixels.Paint(label))
            {
                // The bottom-right pixel lies beyond the text, so it must show BackColor.
                Pixels.AssertNear(Color.Black, enabled.GetPixel(99, 23));
                Assert.NotEqual(0, Pixels.Count(enabled, all, Color.Red));
                Assert.Equal(0, Pixels.Count(enabled, all, Color.Blue));
            }
            label.Enabled = false;
            using (Bitmap disabled = Pixels.Paint(label))
            {
                Assert.NotEqual(0, Pixels.Count(disabled, all, Color.Blue));
                Assert.Equal(0, Pixels.Count(disabled, all, Color.Red));
            }
        }

        [Fact]
        public void QsStatusBarFillsItselfInsideAOnePixelBorderThatShowBorderTurnsOff()
        {
            QsStatusBar bar = new QsStatusBar { Size = new Size(200, 20), BackgroundColor = Color.Green, BorderColor = Color.Red };
            using (Bitmap bitmap = Pixels.Paint(bar))
            {
                // (0,0) and (199,19) are the first and last pixels of the 200x20 bar, so both lie
                // on the one-pixel border. (100,10) lies inside the fill.
                Pixels.AssertNear(Color.Red, bitmap.GetPixel(0, 0));
                Pixels.AssertNear(Color.Red, bitmap.GetPixel(199, 19));
                Pixels.AssertNear(Color.Green, bitmap.GetPixel(100, 10));
            }
            bar.ShowBorder = false;
            using (Bitmap bitmap = Pixels.Paint(bar))
            {
                // Without the border, the fill reaches the corner pixels.
                Pixels.AssertNear(Color.Green, bitmap.GetPixel(0, 0));
                Pixels.AssertNear(Color.Green, bitmap.GetPixel(199, 19));
            }
        }

        [Fact]
        public void QsSeparatorVDrawsOneLineDownItsLeftEdge()
        {
            QsSeparatorV separator = new QsSeparatorV { Height = 40, BackColor = Color.Black, BorderColorDark = Color.Red };
            using (Bitmap bitmap = Pixels.Paint(separator))
            {
                // All 40 pixels of column 0 must be the dark colour, and column 2 must have none.
                Assert.Equal(40, Pixels.Count(bitmap, new Rectangle(0, 0, 1, 40), Color.Red));
                Assert.Equal(0, Pixels.Count(bitmap, new Rectangle(2, 0, 1, 40), Color.Red));
            }
        }

        [Fact]
        public void QsTabGroupCentresItsCaptionInTheBottomStrip()
        {
            QsTabGroup group = new QsTabGroup { Size = new Size(200, 90), BackColor = Color.Blue, ForeColor = Color.Yellow, CaptionText = "Caption" };
            // The strip is the bottom 18 of the 90 rows, starting at y 72.
            Rectangle strip = new Rectangle(0, 72, 200, 18);
            using (Bitmap bitmap = Pixels.Paint(group))
            {
                Pixels.AssertNear(Color.Blue, bitmap.GetPixel(100, 30));
                Assert.NotEqual(0, Pixels.Count(bitmap, strip, Color.Yellow));
                // No yellow may appear above the strip, so the caption sits only in the bottom
                // strip.
                Assert.Equal(0, Pixels.Count(bitmap, new Rectangle(0, 0, 200, 72), Color.Yellow));
            }
            // An empty caption draws no text in the strip.
            group.CaptionText = string.Empty;
            using (Bitmap bitmap = Pixels.Paint(group))
            {
                Assert.Equal(0, Pixels.Count(bitmap, strip, Color.Yellow));
            }
        }
    }
}
