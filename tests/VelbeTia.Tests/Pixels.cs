using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms controls are driven from one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VelbeTia.Tests
{
    /// <summary>
    /// Paints controls into bitmaps and reads their pixels back, and raises the events that a
    /// user's mouse and keys raise.
    /// </summary>
    internal static class Pixels
    {
        public static Bitmap Paint(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
            return bitmap;
        }

        public static bool Near(Color a, Color b)
        {
            return Math.Abs(a.R - b.R) <= 10 && Math.Abs(a.G - b.G) <= 10 && Math.Abs(a.B - b.B) <= 10;
        }

        public static void AssertNear(Color expected, Color actual)
        {
            Assert.True(Near(expected, actual), "expected " + expected + ", found " + actual);
        }

        /// <summary>
        /// How many pixels of the area have the colour.
        /// </summary>
        public static int Count(Bitmap bitmap, Rectangle area, Color color)
        {
            int count = 0;
            for (int x = area.Left; x < area.Right; x++)
                for (int y = area.Top; y < area.Bottom; y++)
                    if (Near(bitmap.GetPixel(x, y), color))
                        count++;
            return count;
        }

        /// <summary>
        /// Calls a protected On... method of Control, which the control's own override receives.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            MethodInfo on = typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null);
            on.Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Types into a text box the way its window does: each key goes to the control first, and
        /// reaches the text only when the control lets it through.
        /// </summary>
        public static void Type(TextBox box, string keys)
        {
            foreach (char key in keys)
            {
                if (key == '\b')
                {
                    KeyEventArgs down = new KeyEventArgs(Keys.Back);
                    Raise(box, "OnKeyDown", down);
                    if (down.Handled)
                        continue;
                    if (box.SelectionLength == 0 && box.SelectionStart > 0)
                        box.Select(box.SelectionStart - 1, 1);
                    box.SelectedText = string.Empty;
                }
                else
                {
                    KeyPressEventArgs press = new KeyPressEventArgs(key);
                    Raise(box, "OnKeyPress", press);
                    if (!press.Handled)
                        box.SelectedText = key.ToString();
                }
            }
        }
    }
}
