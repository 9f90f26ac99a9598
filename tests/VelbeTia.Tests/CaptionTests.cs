/*
 * Paints a QsFormHead and a QsTabs into bitmaps and counts pixels of plain test colours in chosen
 * regions. The counts show which colour each caption's text is drawn in.
 */
using System.Drawing;
using Xunit;

namespace VelbeTia.Tests
{
    public class CaptionTests
    {
        [Fact]
        public void QsFormHeadDrawsItsHeadTextWithAShadowInBorderColorDarkOnlyWhileDrawTextShadowIsOn()
        {
            // Every background is black, so yellow pixels can come only from the text and blue
            // ones only from its shadow.
            QsFormHead head = new QsFormHead { Size = new Size(300, 100), HeadText = "Head text", TextSize = 22, BackColor = Color.Black, BackColor1 = Color.Black, ForeColor = Color.Yellow, BorderColorDark = Color.Blue };
            // The caption band inside the borders, above the inner frame.
            Rectangle caption = new Rectangle(30, 2, 260, 25);
            using (Bitmap bitmap = Pixels.Paint(head))
            {
                Assert.NotEqual(0, Pixels.Count(bitmap, caption, Color.Yellow));
                Assert.NotEqual(0, Pixels.Count(bitmap, caption, Color.Blue));
            }
            // The same head is painted again with the shadow off. Yellow must remain and blue must
            // vanish.
            head.DrawTextShadow = false;
            using (Bitmap bitmap = Pixels.Paint(head))
            {
                Assert.NotEqual(0, Pixels.Count(bitmap, caption, Color.Yellow));
                Assert.Equal(0, Pixels.Count(bitmap, caption, Color.Blue));
            }
        }

        [Fact]
        public void QsTabsDrawsTheSelectedTitleInTabTextColorAndTheOthersInTabTextInColor()
        {
            QsTabs tabs = new QsTabs { Size = new Size(300, 200), TabTextColor = Color.Yellow, TabTextInColor = Color.Cyan };
            tabs.TabPages.Add("First");
            tabs.TabPages.Add("Second");
            // The tab rectangles are laid out once the control is created.
            tabs.CreateControl();
            using (Bitmap bitmap = Pixels.Paint(tabs))
            {
                // The first tab added is selected by default, so its title should use
                // TabTextColor. Counting pixels within each tab's own rectangle keeps the two
                // titles apart.
                Rectangle first = tabs.GetTabRect(0);
                Rectangle second = tabs.GetTabRect(1);
                // Pixels.Near allows 10 per channel, so anti-aliased edges near a colour count as
                // that colour.
                Assert.NotEqual(0, Pixels.Count(bitmap, first, Color.Yellow));
                Assert.Equal(0, Pixels.Count(bitmap, first, Color.Cyan));
                Assert.NotEqual(0, Pixels.Count(bitmap, second, Color.Cyan));
                Assert.Equal(0, Pixels.Count(bitmap, second, Color.Yellow));
            }
        }
    }
}
