using System;

namespace VelbeTia
{
    /// <summary>
    /// The corners of a rectangle that are drawn rounded. The values are bit flags, so 3 is
    /// TopLeft | TopRight and 15 is All.
    /// </summary>
    [Flags]
    public enum RectangleEdgeFilter
    {
        None = 0,
        TopLeft = 1,
        TopRight = 2,
        BottomLeft = 4,
        BottomRight = 8,
        All = TopLeft | TopRight | BottomLeft | BottomRight
    }
}
