/*
 * Draws a CheckBox as a flat toggle button with rounded corners, and OnPaint picks one of three
 * looks: an idle top-to-bottom gradient, a hover gradient while the pointer is over the control,
 * or a solid colour while it is checked. Two private flags carry that choice. isHovered is set by
 * the mouse enter and leave overrides, and isChecked mirrors Checked in OnCheckStateChanged. Each
 * look is a fill method followed by a border method, with a centred 16 by 16 glyph drawn last.
 * Every paint method rebuilds the same corner selection from the four corner flags and passes it,
 * with CornerRadius, to RoundedDrawing.GraphicsExtension.
 */
#pragma warning disable 1591

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace VelbeTia
{
    /// <summary>
    /// Inherits CheckBox, so Checked, CheckState and their change events come from the base class.
    /// This class adds only the drawing, the hover flag and the styling properties, and each
    /// property setter calls Invalidate so a change appears on the next repaint.
    /// </summary>
    public class QsCheckButton :CheckBox
    {

        /// <summary>
        /// Paint-state flags that only OnPaint reads. isChecked follows Checked through
        /// OnCheckStateChanged, and isHovered is true between OnMouseEnter and OnMouseLeave. Both
        /// start false, which matches an unchecked control with no pointer over it.
        /// </summary>
        bool isChecked;
        bool isHovered;
        /// <summary>
        /// Optional glyph images, and either may be null. OnPaintGlyphs draws the enabled image
        /// when the control is enabled, prefers the disabled image when it is not, and draws
        /// nothing if the needed images are missing.
        /// </summary>
        Image glyphEnabled;
        Image glyphDisabled;
        /// <summary>
        /// Radius passed to the rounded fill and outline helpers together with the corner filter
        /// that the paint methods build from the four corner flags.
        /// </summary>
        int cornerRadius = 3;
        /// <summary>
        /// Default palette. backColor fills the whole client area behind the rounded shape, and
        /// backColor1 is the top of the idle gradient, whose bottom end is a fixed gray in
        /// OnPaintBackground.
        /// </summary>
        Color backColor = Color.FromArgb(94, 94, 94);
        Color backColor1=Color.FromArgb(94, 94, 94);
        /// <summary>
        /// Hover gradient colours: backColorHover1 is used at the top and backColorHover at the
        /// bottom, because OnPaintHover passes them to the gradient brush in that order.
        /// </summary>
        Color backColorHover = Color.FromArgb(90, 90, 90);
        Color backColorHover1 = Color.FromArgb(98, 98, 98);
        /// <summary>
        /// backColorChecked is a solid fill with no gradient. bordersColor is the 1-pixel outline
        /// colour in both the checked and unchecked border passes.
        /// </summary>
        Color backColorChecked = Color.FromArgb(76, 76, 76);
        Color bordersColor = Color.FromArgb(73, 73, 73);
        /// <summary>
        /// Stored and returned by the ForeColor override; the setter keeps it in this field rather
        /// than in the base control.
        /// </summary>
        Color foreColor = Color.FromArgb(201, 201, 201);
        /// <summary>
        /// All four corner flags default to true, so each paint method's cascade ends on
        /// RectangleEdgeFilter.All unless a flag is turned off.
        /// </summary>
        bool cornerTopLeft = true;
        bool cornerTopRight = true;
        bool cornerBottomLeft = true;
        bool cornerBottomRight = true;
        
        /// <summary>
        /// Prepares the CheckBox for owner drawing: button appearance, flat style, and user
        /// painting so that OnPaint below does all of the drawing.
        /// </summary>
        public QsCheckButton()
        {
            // Button appearance makes the control behave as a push-style toggle rather than a box
            // with a label.
            this.Appearance = Appearance.Button;
            this.FlatStyle = FlatStyle.Flat;
            // UserPaint routes drawing through the OnPaint override; without it the custom layers
            // would not be used.
            this.SetStyle(ControlStyles.UserPaint, true);
            // Lets the control accept a back colour with an alpha component.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Starts unchecked, which agrees with isChecked's default of false.
            this.Checked = false;
            // Keeps the control out of Tab key navigation.
            this.TabStop = false;
            // The control keeps the size it is given instead of resizing itself to its content.
            this.AutoSize = false;
        }

        //#Properties
        /// <summary>
        /// Enabled Image
        /// </summary>
        public Image GlyphEnabled { get { return glyphEnabled; } set { glyphEnabled = value; Invalidate(); } }
        /// <summary>
        /// Disabled Image
        /// </summary>
        public Image GlyphDisabled { get { return glyphDisabled; } set { glyphDisabled = value; Invalidate(); } }

        /// <summary>
        /// Control Rounding
        /// </summary>
        public int CornerRadius { get { return cornerRadius; } set { cornerRadius = value; Invalidate(); } }
        /// <summary>
        /// MainColor
        /// </summary>
        public override Color BackColor { get { return backColor; } set { backColor = value; Invalidate(); } }
        /// <summary>
        /// ForeColor
        /// </summary>
        public override Color ForeColor { get { return foreColor; } set { foreColor = value; Invalidate(); } }
        /// <summary>
        /// GradientColour
        /// </summary>
        public Color BackColor1 { get { return backColor1; } set { backColor1 = value; Invalidate(); } }
        /// <summary>
        /// Color while mouse over
        /// </summary>
        public Color BackColorHover { get { return backColorHover; } set { backColorHover = value; Invalidate(); } }
        /// <summary>
        /// GradientColour while mouse over
        /// </summary>
        public Color BackColorHover1 { get { return backColorHover1; } set { backColorHover1 = value; Invalidate(); } }
        /// <summary>
        /// Control color when is checked
        /// </summary>
        public Color BackColorChecked { get { return backColorChecked; } set { backColorChecked = value; Invalidate(); } }
        /// <summary>
        /// Border Color
        /// </summary>
        public Color BordersColor { get { return bordersColor; } set { bordersColor = value; Invalidate(); } }
        /// <summary>
        /// Top left corner rounded if true
        /// </summary>
        public bool CornerTopLeft { get { return cornerTopLeft; } set { cornerTopLeft = value; Invalidate(); } }
        /// <summary>
        /// Top right corner rounded if true
        /// </summary>
        public bool CornerTopRight { get { return cornerTopRight; } set { cornerTopRight = value; Invalidate(); } }
        /// <summary>
        /// Bottom left corner rounded if true
        /// </summary>
        public bool CornerBottomLeft { get { return cornerBottomLeft; } set { cornerBottomLeft = value; Invalidate(); } }
        /// <summary>
        /// Bottom right corner rounded if true
        /// </summary>
        public bool CornerBottomRight { get { return cornerBottomRight; } set { cornerBottomRight = value; Invalidate(); } }

        //#Overridden Methods
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {

        }
        /// <summary>
        /// The empty OnPaintBackground(PaintEventArgs) override above skips the default background
        /// erase, so every branch here must cover the whole client area itself. The fill methods do
        /// this with a rectangle that extends one pixel past each edge.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // Bicubic interpolation affects how a glyph of any size is scaled into the 16 by 16
            // box, and anti-aliasing smooths the curved corners of the fills and outlines.
            pevent.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // The base class paints first, so the fill, border and glyph layers that follow are
            // drawn over whatever it renders.
            base.OnPaint(pevent);
            // The checked state takes precedence over hover: a checked control under the pointer
            // still shows the solid checked look, and the hover gradient appears only while it is
            // unchecked.
            if (!isChecked)
            {
                if (isHovered)
                {
                    // Hover look: the hover gradient, then the normal outline drawn over its edge.
                    OnPaintHover(pevent.Graphics);
                    OnPaintBorders(pevent.Graphics);
                }
                else
                {
                    // This call passes a Graphics, not a PaintEventArgs, so it resolves to the
                    // internal OnPaintBackground(Graphics) overload that draws the idle gradient,
                    // not to the empty override.
                    OnPaintBackground(pevent.Graphics);
                    OnPaintBorders(pevent.Graphics);
                }
            }
            else
            {
                // Checked look: a solid fill, then the checked outline pass.
                OnPaintChecked(pevent.Graphics);
                OnPaintBordersChecked(pevent.Graphics);
            }
            // The glyph is drawn last in every state, so it sits on top of both the fill and the
            // outline.
            OnPaintGlyphs(pevent.Graphics);
        }

        //#Painting Functions
        internal void OnPaintBackground(Graphics e)
        {
            // StationaryRectangle1 runs from -1 to Width and from -1 to Height, one pixel past
            // every edge, so the flat fill leaves no client pixel unpainted; this matters because
            // background erase is suppressed. StationaryRectangle0 is one pixel narrower and
            // shorter so that a 1-pixel outline on its right and bottom edges stays inside. With
            // Width 80, for example, it spans x 0 to 79, which is the last visible column.
            Rectangle StationaryRectangle1 = new Rectangle(-1, -1, Width + 1, Height + 1);
            Rectangle StationaryRectangle0 = new Rectangle(0, 0, Width - 1, Height - 1);

            // Turns the four corner flags into the filter for exactly the corners that are true.
            // Later matches overwrite earlier ones, and checks with more corners come later, so
            // the largest matching combination wins. Example: with only TopLeft and BottomRight
            // true, the single-corner checks end on BottomRight, the pair check for TopLeft and
            // BottomRight then sets both, and no three-corner check matches.
            RectangleEdgeFilter Borders = RectangleEdgeFilter.None;
            if (CornerTopLeft == true)
            { Borders = RectangleEdgeFilter.TopLeft; }
            if (CornerTopRight == true)
            { Borders = RectangleEdgeFilter.TopRight; }
            if (CornerBottomLeft == true)
            { Borders = RectangleEdgeFilter.BottomLeft; }
            if (CornerBottomRight == true)
            { Borders = RectangleEdgeFilter.BottomRight; }

            // The six pair checks cover every two-corner combination. When exactly two flags are
            // true, only one of these checks matches, so it replaces the single-corner value set
            // above.
            if ((CornerTopLeft == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight; }
            if ((CornerTopLeft == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft; }
            if ((CornerTopLeft == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopRight == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopRight == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft; }
            if ((CornerBottomLeft == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            // Three-corner checks override any pair set above. With three flags true, three pairs
            // match, but one of these four checks then sets the full three-corner combination.
            if ((CornerTopLeft == true) && (CornerTopRight == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopLeft == true) && (CornerTopRight == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft; }
            if ((CornerTopLeft == true) && (CornerBottomRight == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopRight == true) && (CornerBottomRight == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }

            // These checks test the same four three-corner combinations in a different operand
            // order and assign the same values, so they leave the result unchanged.
            if ((CornerTopRight == true) && (CornerBottomLeft == true) && (CornerTopLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft; }
            if ((CornerTopRight == true) && (CornerTopLeft == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomRight == true) && (CornerBottomLeft == true) && (CornerTopLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomRight == true) && (CornerBottomLeft == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomRight == true) && (CornerTopLeft == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomLeft == true) && (CornerTopLeft == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft; }
            if ((CornerBottomLeft == true) && (CornerTopRight == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomLeft == true) && (CornerTopLeft == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            // With all four flags true, the selection becomes All and every corner is rounded.
            if ((CornerBottomLeft == true) && (CornerTopLeft == true) && (CornerBottomRight == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.All; }

            // With all flags false, none of the checks above matched, so Borders is still None and
            // this sets it to the same value.
            if ((CornerBottomLeft == false) && (CornerTopLeft == false) && (CornerBottomRight == false) && (CornerTopRight == false))
            { Borders = RectangleEdgeFilter.None; }

            // BackColor is painted over the whole client area first, so the pixels cut away
            // outside the rounded corners show BackColor rather than whatever was behind the
            // control.
            using (Brush Background = new SolidBrush(BackColor))
            {
                e.FillRectangle(Background, StationaryRectangle1);
                // The gradient angle is just past 90 degrees, so the gradient runs vertically:
                // BackColor1 at the top and the fixed gray at the bottom, filled inside the
                // rounded shape.
                using (LinearGradientBrush BaseColor1 = new LinearGradientBrush(StationaryRectangle0, BackColor1, System.Drawing.Color.FromArgb(85, 85, 85), 90.1f))
                    RoundedDrawing.GraphicsExtension.FillRoundedRectangle(e, BaseColor1, StationaryRectangle0, CornerRadius, Borders);
            }
        }
        /// <summary>
        /// Strokes a 1-pixel BordersColor outline around the same rectangle and corner selection
        /// that the fills use, so the outline's corners line up with the fill's corners. It only
        /// strokes, leaving the fill drawn before it visible inside.
        /// </summary>
        internal void OnPaintBorders(Graphics e)
        {
            Rectangle StationaryRectangle0 = new Rectangle(0, 0, Width - 1, Height - 1);

            // Same corner selection as in OnPaintBackground. The fill and outline methods must
            // build identical filters, or the outline corners will not match the fill beneath
            // them.
            RectangleEdgeFilter Borders = RectangleEdgeFilter.None;
            if (CornerTopLeft == true)
            { Borders = RectangleEdgeFilter.TopLeft; }
            if (CornerTopRight == true)
            { Borders = RectangleEdgeFilter.TopRight; }
            if (CornerBottomLeft == true)
            { Borders = RectangleEdgeFilter.BottomLeft; }
            if (CornerBottomRight == true)
            { Borders = RectangleEdgeFilter.BottomRight; }

            if ((CornerTopLeft == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight; }
            if ((CornerTopLeft == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft; }
            if ((CornerTopLeft == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopRight == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopRight == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft; }
            if ((CornerBottomLeft == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopLeft == true) && (CornerTopRight == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopLeft == true) && (CornerTopRight == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft; }
            if ((CornerTopLeft == true) && (CornerBottomRight == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopRight == true) && (CornerBottomRight == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }

            if ((CornerTopRight == true) && (CornerBottomLeft == true) && (CornerTopLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft; }
            if ((CornerTopRight == true) && (CornerTopLeft == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomRight == true) && (CornerBottomLeft == true) && (CornerTopLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomRight == true) && (CornerBottomLeft == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomRight == true) && (CornerTopLeft == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomLeft == true) && (CornerTopLeft == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft; }
            if ((CornerBottomLeft == true) && (CornerTopRight == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomLeft == true) && (CornerTopLeft == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomLeft == true) && (CornerTopLeft == true) && (CornerBottomRight == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.All; }

            if ((CornerBottomLeft == false) && (CornerTopLeft == false) && (CornerBottomRight == false) && (CornerTopRight == false))
            { Borders = RectangleEdgeFilter.None; }

            // The 1-pixel pen runs along StationaryRectangle0, whose right and bottom edges are at
            // Width - 1 and Height - 1, so the whole outline stays visible.
            using (Pen Borders1 = new Pen(BordersColor, 1f))
                RoundedDrawing.GraphicsExtension.DrawRoundedRectangle(e, Borders1, StationaryRectangle0, CornerRadius, Borders);
        }
        /// <summary>
        /// Hover version of the idle fill: the same full-area BackColor fill and rounded shape, but
        /// with the two hover colours as the gradient.
        /// </summary>
        internal void OnPaintHover(Graphics e)
        {
            Rectangle StationaryRectangle1 = new Rectangle(-1, -1, Width + 1, Height + 1);
            Rectangle StationaryRectangle0 = new Rectangle(0, 0, Width - 1, Height - 1);

            // Same corner selection as in OnPaintBackground, keeping the hover fill's corners
            // aligned with the outline that OnPaint draws after it.
            RectangleEdgeFilter Borders = RectangleEdgeFilter.None;
            if (CornerTopLeft == true)
            { Borders = RectangleEdgeFilter.TopLeft; }
            if (CornerTopRight == true)
            { Borders = RectangleEdgeFilter.TopRight; }
            if (CornerBottomLeft == true)
            { Borders = RectangleEdgeFilter.BottomLeft; }
            if (CornerBottomRight == true)
            { Borders = RectangleEdgeFilter.BottomRight; }

            if ((CornerTopLeft == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight; }
            if ((CornerTopLeft == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft; }
            if ((CornerTopLeft == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopRight == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopRight == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft; }
            if ((CornerBottomLeft == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopLeft == true) && (CornerTopRight == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopLeft == true) && (CornerTopRight == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft; }
            if ((CornerTopLeft == true) && (CornerBottomRight == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopRight == true) && (CornerBottomRight == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }

            if ((CornerTopRight == true) && (CornerBottomLeft == true) && (CornerTopLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft; }
            if ((CornerTopRight == true) && (CornerTopLeft == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomRight == true) && (CornerBottomLeft == true) && (CornerTopLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomRight == true) && (CornerBottomLeft == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomRight == true) && (CornerTopLeft == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomLeft == true) && (CornerTopLeft == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft; }
            if ((CornerBottomLeft == true) && (CornerTopRight == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomLeft == true) && (CornerTopLeft == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomLeft == true) && (CornerTopLeft == true) && (CornerBottomRight == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.All; }

            if ((CornerBottomLeft == false) && (CornerTopLeft == false) && (CornerBottomRight == false) && (CornerTopRight == false))
            { Borders = RectangleEdgeFilter.None; }

            using (Brush Background = new SolidBrush(BackColor))
            {
                // The full-area BackColor fill comes before the gradient so the corners outside
                // the rounded shape do not keep the previous frame's pixels.
                e.FillRectangle(Background, StationaryRectangle1);
                // BackColorHover1 is at the top of the vertical gradient and BackColorHover at the
                // bottom, following the brush's colour order at this near-90-degree angle.
                using (LinearGradientBrush BaseColor1 = new LinearGradientBrush(StationaryRectangle0, BackColorHover1, BackColorHover, 90.1f))
                    RoundedDrawing.GraphicsExtension.FillRoundedRectangle(e, BaseColor1, StationaryRectangle0, CornerRadius, Borders);
            }
        }
        /// <summary>
        /// Checked fill: the same full-area BackColor layer, then a solid BackColorChecked rounded
        /// shape with no gradient.
        /// </summary>
        internal void OnPaintChecked(Graphics e)
        {
            Rectangle StationaryRectangle1 = new Rectangle(-1, -1, Width + 1, Height + 1);
            Rectangle StationaryRectangle0 = new Rectangle(0, 0, Width - 1, Height - 1);

            // Same corner selection as in OnPaintBackground, so the checked fill and its outline
            // share their corners.
            RectangleEdgeFilter Borders = RectangleEdgeFilter.None;
            if (CornerTopLeft == true)
            { Borders = RectangleEdgeFilter.TopLeft; }
            if (CornerTopRight == true)
            { Borders = RectangleEdgeFilter.TopRight; }
            if (CornerBottomLeft == true)
            { Borders = RectangleEdgeFilter.BottomLeft; }
            if (CornerBottomRight == true)
            { Borders = RectangleEdgeFilter.BottomRight; }

            if ((CornerTopLeft == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight; }
            if ((CornerTopLeft == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft; }
            if ((CornerTopLeft == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopRight == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopRight == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft; }
            if ((CornerBottomLeft == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopLeft == true) && (CornerTopRight == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopLeft == true) && (CornerTopRight == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft; }
            if ((CornerTopLeft == true) && (CornerBottomRight == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopRight == true) && (CornerBottomRight == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }

            if ((CornerTopRight == true) && (CornerBottomLeft == true) && (CornerTopLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft; }
            if ((CornerTopRight == true) && (CornerTopLeft == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomRight == true) && (CornerBottomLeft == true) && (CornerTopLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomRight == true) && (CornerBottomLeft == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomRight == true) && (CornerTopLeft == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomLeft == true) && (CornerTopLeft == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft; }
            if ((CornerBottomLeft == true) && (CornerTopRight == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomLeft == true) && (CornerTopLeft == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomLeft == true) && (CornerTopLeft == true) && (CornerBottomRight == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.All; }

            if ((CornerBottomLeft == false) && (CornerTopLeft == false) && (CornerBottomRight == false) && (CornerTopRight == false))
            { Borders = RectangleEdgeFilter.None; }

            using (Brush Background = new SolidBrush(BackColor))
            {
                using (Brush BaseColor1 = new SolidBrush(BackColorChecked))
                {
                    // The flat background has to be drawn before the rounded fill, otherwise it
                    // would cover the fill.
                    e.FillRectangle(Background, StationaryRectangle1);
                    RoundedDrawing.GraphicsExtension.FillRoundedRectangle(e, BaseColor1, StationaryRectangle0, CornerRadius, Borders);
                }
            }
        }
        /// <summary>
        /// Draws the same pen, rectangle and corner selection as OnPaintBorders, so a checked
        /// button's outline looks identical to an unchecked one.
        /// </summary>
        internal void OnPaintBordersChecked(Graphics e)
        {
            Rectangle StationaryRectangle0 = new Rectangle(0, 0, Width - 1, Height - 1);

            // Same corner selection as in OnPaintBackground.
            RectangleEdgeFilter Borders = RectangleEdgeFilter.None;
            if (CornerTopLeft == true)
            { Borders = RectangleEdgeFilter.TopLeft; }
            if (CornerTopRight == true)
            { Borders = RectangleEdgeFilter.TopRight; }
            if (CornerBottomLeft == true)
            { Borders = RectangleEdgeFilter.BottomLeft; }
            if (CornerBottomRight == true)
            { Borders = RectangleEdgeFilter.BottomRight; }

            if ((CornerTopLeft == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight; }
            if ((CornerTopLeft == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft; }
            if ((CornerTopLeft == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopRight == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopRight == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft; }
            if ((CornerBottomLeft == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopLeft == true) && (CornerTopRight == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopLeft == true) && (CornerTopRight == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft; }
            if ((CornerTopLeft == true) && (CornerBottomRight == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerTopRight == true) && (CornerBottomRight == true) && (CornerBottomLeft == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }

            if ((CornerTopRight == true) && (CornerBottomLeft == true) && (CornerTopLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft; }
            if ((CornerTopRight == true) && (CornerTopLeft == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomRight == true) && (CornerBottomLeft == true) && (CornerTopLeft == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomRight == true) && (CornerBottomLeft == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomRight == true) && (CornerTopLeft == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomLeft == true) && (CornerTopLeft == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft; }
            if ((CornerBottomLeft == true) && (CornerTopRight == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopRight | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomLeft == true) && (CornerTopLeft == true) && (CornerBottomRight == true))
            { Borders = RectangleEdgeFilter.TopLeft | RectangleEdgeFilter.BottomLeft | RectangleEdgeFilter.BottomRight; }
            if ((CornerBottomLeft == true) && (CornerTopLeft == true) && (CornerBottomRight == true) && (CornerTopRight == true))
            { Borders = RectangleEdgeFilter.All; }

            if ((CornerBottomLeft == false) && (CornerTopLeft == false) && (CornerBottomRight == false) && (CornerTopRight == false))
            { Borders = RectangleEdgeFilter.None; }

            // Stroked last among the layers except the glyph, so the outline sits on the edge of
            // the solid checked fill.
            using (Pen Borders1 = new Pen(BordersColor, 1f))
                RoundedDrawing.GraphicsExtension.DrawRoundedRectangle(e, Borders1, StationaryRectangle0, CornerRadius, Borders);
        }

        /// <summary>
        /// Draws the glyph scaled into a fixed 16 by 16 box at the centre of the control, whatever
        /// the image's own size.
        /// </summary>
        internal void OnPaintGlyphs(Graphics e)
        {
            // The integer halves of Width and Height, minus 8, centre the box. For example, a
            // control 100 wide and 30 high puts it at x 42, y 7, and an odd width such as 25
            // rounds down to x 4.
            Rectangle Glyph = new Rectangle(Width / 2 - 8, Height / 2 - 8, 16, 16);
            // When enabled, only GlyphEnabled is drawn; if it is null, no glyph appears.
            if (Enabled == true)
            {
                if (GlyphEnabled != null)
                {
                    e.DrawImage(GlyphEnabled, Glyph);
                }
            }
            else
            {
                // When disabled, GlyphDisabled is used if it is set; otherwise GlyphEnabled is
                // drawn unchanged as a fallback, and if both are null nothing is drawn.
                if (GlyphDisabled != null)
                { e.DrawImage(GlyphDisabled, Glyph); }
                else
                { if (GlyphEnabled != null)                                       { e.DrawImage(GlyphEnabled, Glyph); } }
            }
        }

        //#Overridden Functions
        protected override void OnMouseEnter(EventArgs e)
        {
            // The flag is set before the base handler raises MouseEnter, so handlers and any
            // repaint see the hover state. This method does not call Invalidate, so the hover look
            // appears on the control's next repaint.
            isHovered = true;
            base.OnMouseEnter(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            // Clearing the flag returns OnPaint to the idle gradient on the next repaint, unless
            // the control is checked, in which case the checked look stays.
            isHovered = false;
            base.OnMouseLeave(e);
        }
        protected override void OnCheckStateChanged(EventArgs e)
        {
            // Copies Checked into isChecked so OnPaint can pick the checked look. An indeterminate
            // CheckState also counts as checked here, because Checked is true for any state other
            // than Unchecked.
            if (this.Checked == true)
            {
                isChecked = true;
            }
            else
            {
                isChecked = false;
            }
            // The base call raises CheckStateChanged after the flag is updated, so subscribers
            // that trigger a repaint get the new look.
            base.OnCheckStateChanged(e);
        }


    }
}
