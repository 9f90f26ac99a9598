using System.Drawing;
using System.Drawing.Drawing2D;

namespace VelbeTia.RoundedDrawing
{
    /// <summary>
    /// Fills and outlines rectangles whose corners named in a RectangleEdgeFilter are rounded.
    /// </summary>
    public static class GraphicsExtension
    {
        public static void FillRoundedRectangle(Graphics g, Brush brush, Rectangle rect, int radius, RectangleEdgeFilter filter)
        {
            using (GraphicsPath path = CreatePath(rect, radius, filter))
            {
                g.FillPath(brush, path);
            }
        }

        public static void DrawRoundedRectangle(Graphics g, Pen pen, Rectangle rect, int radius, RectangleEdgeFilter filter)
        {
            using (GraphicsPath path = CreatePath(rect, radius, filter))
            {
                g.DrawPath(pen, path);
            }
        }

        /// <summary>
        /// One closed figure, clockwise from the top left. A corner in the filter is a quarter arc
        /// of the given radius; any other corner, and every corner when the radius is 0 or less,
        /// is a plain point.
        /// </summary>
        private static GraphicsPath CreatePath(Rectangle rect, int radius, RectangleEdgeFilter filter)
        {
            if (radius <= 0)
                filter = RectangleEdgeFilter.None;
            int d = radius * 2;
            GraphicsPath path = new GraphicsPath();
            if ((filter & RectangleEdgeFilter.TopLeft) != 0)
                path.AddArc(rect.Left, rect.Top, d, d, 180, 90);
            else
                path.AddLine(rect.Left, rect.Top, rect.Left, rect.Top);
            if ((filter & RectangleEdgeFilter.TopRight) != 0)
                path.AddArc(rect.Right - d, rect.Top, d, d, 270, 90);
            else
                path.AddLine(rect.Right, rect.Top, rect.Right, rect.Top);
            if ((filter & RectangleEdgeFilter.BottomRight) != 0)
                path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90);
            else
                path.AddLine(rect.Right, rect.Bottom, rect.Right, rect.Bottom);
            if ((filter & RectangleEdgeFilter.BottomLeft) != 0)
                path.AddArc(rect.Left, rect.Bottom - d, d, d, 90, 90);
            else
                path.AddLine(rect.Left, rect.Bottom, rect.Left, rect.Bottom);
            path.CloseFigure();
            return path;
        }
    }
}
