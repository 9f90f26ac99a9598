/*
 * Draws a toggle button, a CheckBox shown with Appearance.Button, entirely by hand with GDI+.
 * OnPaint picks one of three looks from isChecked and mouse_over: the idle gradient (Normal then
 * Border), the hover gradient (Hover then Border) or the flat pressed fill (CheckedFill then
 * CheckedBorder). It then always draws ButtonText on top with Caption. Each look first floods a
 * rectangle a little larger than the control with BackColor, then draws a rounded shape whose
 * corners come from the four Corner flags and CornerRadius through
 * RoundedDrawing.GraphicsExtension. mouse_over follows OnMouseEnter and OnMouseLeave, isChecked
 * follows OnCheckStateChanged, and every appearance setter stores its value and calls Invalidate
 * so the next paint uses it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace VelbeTia
{
    /// <summary>
    /// Keeps its own fields for the colours, text and alignment it draws, and paints every state
    /// itself instead of using the standard CheckBox rendering.
    /// </summary>
    public class QsTcheckButton : CheckBox
    {
        #region " Variables / Declarations / Properties "

        /// <summary>
        /// Mirrors Checked; it is set only in OnCheckStateChanged.
        /// </summary>
        bool isChecked;
        /// <summary>
        /// True between OnMouseEnter and OnMouseLeave. OnPaint reads it only while unchecked, to
        /// choose Hover over Normal. Those two handlers do not call Invalidate themselves, so the
        /// change shows on whatever repaint follows.
        /// </summary>
        bool mouse_over;
        /// <summary>
        /// Radius handed to both the rounded fill and the rounded outline in every look; using one
        /// value for both keeps the fill's curve and the border's curve on top of each other.
        /// </summary>
        int cornerRadius = 3;
        /// <summary>
        /// Each look floods the whole control with this colour before drawing the rounded shape, so
        /// it is the colour that shows in the pixels cut away at each rounded corner.
        /// </summary>
        Color backColor = Color.FromArgb(94, 94, 94);
        /// <summary>
        /// Top colour of the idle gradient in Normal. The bottom colour there is fixed at 85,85,85
        /// and has no property, so with the defaults the idle look runs from 94 grey at the top
        /// down to 85 grey.
        /// </summary>
        Color backColor1 = Color.FromArgb(94, 94, 94);
        /// <summary>
        /// With the defaults the hover gradient runs from 98 at the top to 90 at the bottom, a
        /// little lighter than the idle gradient's 94 to 85 at both ends.
        /// </summary>
        Color backColorHover = Color.FromArgb(90, 90, 90);
        Color backColorHover1 = Color.FromArgb(98, 98, 98);
        /// <summary>
        /// Flat fill of the pressed look in CheckedFill; no gradient is used while checked.
        /// </summary>
        Color backColorChecked = Color.FromArgb(76, 76, 76);
        /// <summary>
        /// Colour of the 1-pixel outline drawn by both Border and CheckedBorder, so the edge colour
        /// is the same in every state.
        /// </summary>
        Color bordersColor = Color.FromArgb(73, 73, 73);
        Color foreColor = Color.FromArgb(201, 201, 201);

        /// <summary>
        /// Each flag decides whether one corner is rounded. They are read again on every paint and
        /// turned into a RectangleEdgeFilter by the chain of tests in each drawing method.
        /// </summary>
        bool cornerTopLeft = true;
        bool cornerTopRight = true;
        bool cornerBottomLeft = true;
        bool cornerBottomRight = true;

        /// <summary>
        /// Caption draws this string, not the inherited Text property. It stays null until
        /// ButtonText is set.
        /// </summary>
        string buttonTextString;
        ContentAlignment buttonTextAlign = ContentAlignment.MiddleCenter;

        public int CornerRadius
        {
            get { return cornerRadius; }
            set
            {
                cornerRadius = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Both accessors use the backColor field and never call the base property, so setting it
        /// does not raise BackColorChanged. Within this class the value is used only as the flood
        /// colour in Normal, Hover and CheckedFill.
        /// </summary>
        public override Color BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Kept in a field of this class, like BackColor. It is used only as the text colour in
        /// Caption.
        /// </summary>
        public override Color ForeColor
        {
            get { return foreColor; }
            set
            {
                foreColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Read only by Normal; the hover and checked looks ignore it.
        /// </summary>
        public Color BackColor1
        {
            get { return backColor1; }
            set
            {
                backColor1 = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Used by Hover as the gradient's bottom colour.
        /// </summary>
        public Color BackColorHover
        {
            get { return backColorHover; }
            set
            {
                backColorHover = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Used by Hover as the gradient's top colour.
        /// </summary>
        public Color BackColorHover1
        {
            get { return backColorHover1; }
            set
            {
                backColorHover1 = value;
                this.Invalidate();
            }
        }

        public Color BackColorChecked
        {
            get { return backColorChecked; }
            set
            {
                backColorChecked = value;
                this.Invalidate();
            }
        }

        public Color BordersColor
        {
            get { return bordersColor; }
            set
            {
                bordersColor = value;
                this.Invalidate();
            }
        }

        
        #region CornerToroundToggles

        /// <summary>
        /// Turning a corner off makes it square in fill and outline alike, because all four drawing
        /// methods read these same flags on each paint.
        /// </summary>
        public bool CornerTopLeft
        {
            get { return cornerTopLeft; }
            set
            {
                cornerTopLeft = value;
                this.Invalidate();
            }
        }

        public bool CornerTopRight
        {
            get { return cornerTopRight; }
            set
            {
                cornerTopRight = value;
                this.Invalidate();
            }
        }

        public bool CornerBottomLeft
        {
            get { return cornerBottomLeft; }
            set
            {
                cornerBottomLeft = value;
                this.Invalidate();
            }
        }

        public bool CornerBottomRight
        {
            get { return cornerBottomRight; }
            set
            {
                cornerBottomRight = value;
                this.Invalidate();
            }
        }

        #endregion
        
        /// <summary>
        /// Invalidate is needed here because Caption reads this value only during OnPaint, and
        /// changing the field would not trigger a repaint by itself.
        /// </summary>
        public string ButtonText
        {
            get { return buttonTextString; }
            set
            {
                buttonTextString = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Overridden so that the alignment is kept locally and applied only by Caption. The
        /// default is MiddleCenter.
        /// </summary>
        public override ContentAlignment TextAlign
        {
            get { return buttonTextAlign; }
            set
            {
                buttonTextAlign = value;
                this.Invalidate();
            }
        }

        #endregion

        /// <summary>
        /// Sets up owner drawing and a button-style toggle. The colours, radius and corners come
        /// from the field initialisers above, so a new instance paints with the grey theme before
        /// any property is set.
        /// </summary>
        public QsTcheckButton()
        {
            
            // UserPaint makes OnPaint and OnPaintBackground do the drawing, which is what lets the
            // overrides below replace the standard look.
            SetStyle(ControlStyles.UserPaint, true);
            // Turns on the Control style that allows a background colour with alpha.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Appearance.Button makes a click toggle Checked as a push button rather than showing
            // a tick box; the look itself comes entirely from OnPaint.
            this.Appearance = Appearance.Button;
            this.FlatStyle = FlatStyle.Flat;
            // The control starts unchecked, which also leaves isChecked false, so the first paint
            // uses the idle look.
            this.Checked = false;
            // Left out of the Tab order, so pressing Tab does not move keyboard focus onto it.
            this.TabStop = false;
            // With AutoSize off the control keeps the size it is given, and every drawing
            // rectangle is derived from that Width and Height.
            this.AutoSize = false;
        }

        #region " Private Functions "

        /// <summary>
        /// Converts one ContentAlignment into the StringFormat that DrawString needs. The first
        /// switch sets the vertical position (LineAlignment) from the row, and the second sets the
        /// horizontal position (Alignment) from the column. Example: BottomRight gives Far and Far,
        /// and MiddleLeft gives Center vertically and Near horizontally. A value that matches no
        /// case leaves both at Near, the StringFormat defaults. The caller owns the returned object
        /// and must dispose it, as Caption does with using.
        /// </summary>
        private StringFormat GetStringFormat(ContentAlignment alignment)
        {
            StringFormat sf = new StringFormat();
            switch (alignment)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    sf.LineAlignment = StringAlignment.Near;
                    break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    sf.LineAlignment = StringAlignment.Center;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    sf.LineAlignment = StringAlignment.Far;
                    break;
            }
            switch (alignment)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    sf.Alignment = StringAlignment.Near;
                    break;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    sf.Alignment = StringAlignment.Center;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    sf.Alignment = StringAlignment.Far;
                    break;
            }
            return sf;
        }

        #endregion

        #region " Events "

        /// <summary>
        /// Left empty so the base class does not erase the background before OnPaint. The first
        /// FillRectangle of each look covers the whole client area itself.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        /// <summary>
        /// Runs on every repaint and redraws the whole control from the current fields in a fixed
        /// order: quality settings, base painting, one fill-and-border pair, then the caption. It
        /// changes no state, so repeated paints give the same picture.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // AntiAlias smooths the curved corners of the rounded fill and outline. Both settings
            // are made before any drawing in this method.
            pevent.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            pevent.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            // The base call runs the standard button painting. Whatever it draws lies under the
            // full-size fill that follows, so only the drawing done after it is visible.
            base.OnPaint(pevent);

            // While checked, the hover look is never shown, even with the pointer over the control.
            if (!isChecked)
            {
                // Both unchecked branches end with the same Border, so the outline does not change
                // when the pointer enters or leaves.
                if (mouse_over == false)
                {
                    Normal(pevent.Graphics);
                    Border(pevent.Graphics);
                }
                else
                {
                    Hover(pevent.Graphics);
                    Border(pevent.Graphics);
                }
            }
            else
            {
                CheckedFill(pevent.Graphics);
                CheckedBorder(pevent.Graphics);
            }

            // Drawn last, so the text sits above whichever fill and border were chosen.
            Caption(pevent.Graphics);
        }

        #region " States "

        /// <summary>
        /// Idle look: floods the whole control with BackColor, then fills the rounded shape with a
        /// vertical gradient from BackColor1 down to a fixed 85,85,85. It draws no outline itself;
        /// OnPaint follows it with Border.
        /// </summary>
        internal void Normal(Graphics e)
        {
            // Starts one pixel outside the top-left corner and is one pixel larger in each
            // direction, so its solid fill covers every client pixel. Example: Width 100 gives x
            // from -1 up to 100, which includes pixels 0 to 99.
            Rectangle rect_normal = new Rectangle(-1, -1, this.Width + 1, this.Height + 1);
            // One pixel smaller than the client size, because a 1-pixel outline on a
            // Width-by-Height rectangle would put its right and bottom lines just outside the
            // control. Example: Width 100 gives x = 0..99. The fill uses the same rectangle so it
            // lines up with the border drawn by Border.
            Rectangle rect_b = new Rectangle(0, 0, this.Width - 1, this.Height - 1);

            // The chain of ifs below turns the four corner flags into one RectangleEdgeFilter.
            // Every later test overrides the earlier ones, and each combination is tested, so the
            // final value is exactly the union of the enabled corners. With all four off it ends
            // as None and the shape is drawn square. The same chain is repeated in Border,
            // Hover, CheckedFill and CheckedBorder, and all copies must stay in step or the fill
            // and border corners will differ.
            RectangleEdgeFilter x = RectangleEdgeFilter.None;
            // Single-corner tests. When only one flag is on, the last of these that matches is
            // also the final value, because no pair or triple test below can match.
            if (CornerTopLeft)
                x = RectangleEdgeFilter.TopLeft;
            if (CornerTopRight)
                x = RectangleEdgeFilter.TopRight;
            if (CornerBottomLeft)
                x = RectangleEdgeFilter.BottomLeft;
            if (CornerBottomRight)
                x = RectangleEdgeFilter.BottomRight;

            // Pair tests: each one overwrites the earlier result when both of its corners are on.
            // Example: with TopLeft and BottomRight on, the single tests leave BottomRight, this
            // block sets TopLeft|BottomRight, and no triple matches, so that is the result.
            if (CornerTopLeft & CornerTopRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight;
            if (CornerTopLeft & CornerBottomLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopLeft & CornerBottomRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomRight;
            if (CornerTopRight & CornerBottomRight)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight;
            if (CornerTopRight & CornerBottomLeft)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerBottomLeft & CornerBottomRight)
                x = RectangleEdgeFilter.BottomLeft |
                    RectangleEdgeFilter.BottomRight;
            // Triple tests. Each set of three corners is tested three times with the operands in
            // different orders, and every copy assigns the same three flags, so the repetition
            // does not change the result.
            if (CornerTopLeft & CornerTopRight & CornerBottomRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight;
            if (CornerTopLeft & CornerTopRight & CornerBottomLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopLeft & CornerBottomRight & CornerBottomLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopRight & CornerBottomRight & CornerBottomLeft)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopRight & CornerBottomLeft & CornerTopLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopRight & CornerTopLeft & CornerBottomRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight;
            if (CornerBottomRight & CornerBottomLeft & CornerTopLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomLeft |
                    RectangleEdgeFilter.BottomRight;
            if (CornerBottomRight & CornerBottomLeft & CornerTopRight)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft |
                    RectangleEdgeFilter.BottomRight;
            if (CornerBottomRight & CornerTopLeft & CornerTopRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight;
            if (CornerBottomLeft & CornerTopLeft & CornerTopRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerBottomLeft & CornerTopRight & CornerBottomRight)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerBottomLeft & CornerTopLeft & CornerBottomRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomRight |
                    RectangleEdgeFilter.BottomLeft;
            // With all four flags on, every triple above has matched, and this test then sets All.
            if (CornerBottomLeft & CornerTopLeft & CornerBottomRight & CornerTopRight)
                x = RectangleEdgeFilter.All;
            // Reached only with all flags off, when no earlier test has matched, so x keeps the
            // None it started with.
            if (CornerBottomLeft == false & CornerTopLeft == false
                & CornerBottomRight == false & CornerTopRight == false)
                x = RectangleEdgeFilter.None;

            // The solid flood goes first, so that after the rounded shape is drawn the cut-away
            // corner pixels show BackColor rather than whatever was there before. The gradient
            // brush that follows is built on rect_b at 90.1 degrees, which runs BackColor1 at the
            // top edge to the fixed grey at the bottom.
            using (Brush brk_fo = new SolidBrush(BackColor))
            {
                // Background filler for each round corner
                e.FillRectangle(brk_fo, rect_normal);

                // The gradient and the round corners
                using (LinearGradientBrush brk_ba = new LinearGradientBrush(rect_b,
                       BackColor1, Color.FromArgb(85, 85, 85), 90.1F))
                        RoundedDrawing.GraphicsExtension.FillRoundedRectangle(e, brk_ba, rect_b, CornerRadius, x);
            }
        }

        /// <summary>
        /// Outline for the unchecked looks, drawn after Normal or Hover so it lies on top of their
        /// fill. It uses the same radius and corner filter as those fills, so the line follows the
        /// fill's edge.
        /// </summary>
        internal void Border(Graphics e)
        {
            // Matches rect_b in Normal, Hover and CheckedFill exactly. Changing one without the
            // others moves the outline off the fill.
            Rectangle fullSize = new Rectangle(0, 0, this.Width - 1, this.Height - 1);

            // Example: with only BottomLeft off, the single tests leave BottomRight and the pair
            // tests end at TopRight|BottomRight. The triple tests for TopLeft, TopRight and
            // BottomRight then set the final TopLeft|TopRight|BottomRight, and the four-way test
            // does not match.
            RectangleEdgeFilter x = RectangleEdgeFilter.None;
            if (CornerTopLeft)
                x = RectangleEdgeFilter.TopLeft;
            if (CornerTopRight)
                x = RectangleEdgeFilter.TopRight;
            if (CornerBottomLeft)
                x = RectangleEdgeFilter.BottomLeft;
            if (CornerBottomRight)
                x = RectangleEdgeFilter.BottomRight;

            if (CornerTopLeft & CornerTopRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight;
            if (CornerTopLeft & CornerBottomLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopLeft & CornerBottomRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomRight;
            if (CornerTopRight & CornerBottomRight)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight;
            if (CornerTopRight & CornerBottomLeft)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerBottomLeft & CornerBottomRight)
                x = RectangleEdgeFilter.BottomLeft |
                    RectangleEdgeFilter.BottomRight;
            if (CornerTopLeft & CornerTopRight & CornerBottomRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight;
            if (CornerTopLeft & CornerTopRight & CornerBottomLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopLeft & CornerBottomRight & CornerBottomLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopRight & CornerBottomRight & CornerBottomLeft)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopRight & CornerBottomLeft & CornerTopLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopRight & CornerTopLeft & CornerBottomRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight;
            if (CornerBottomRight & CornerBottomLeft & CornerTopLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomLeft |
                    RectangleEdgeFilter.BottomRight;
            if (CornerBottomRight & CornerBottomLeft & CornerTopRight)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft |
                    RectangleEdgeFilter.BottomRight;
            if (CornerBottomRight & CornerTopLeft & CornerTopRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight;
            if (CornerBottomLeft & CornerTopLeft & CornerTopRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerBottomLeft & CornerTopRight & CornerBottomRight)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerBottomLeft & CornerTopLeft & CornerBottomRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerBottomLeft & CornerTopLeft & CornerBottomRight & CornerTopRight)
                x = RectangleEdgeFilter.All;
            if (CornerBottomLeft == false & CornerTopLeft == false
                & CornerBottomRight == false & CornerTopRight == false)
                x = RectangleEdgeFilter.None;

            // The pen is 1 pixel wide and is disposed after the single draw call. BordersColor is
            // read at paint time, so a colour change takes effect on the next repaint.
            using (Pen pn = new Pen(BordersColor, 1))
                RoundedDrawing.GraphicsExtension.DrawRoundedRectangle(e, pn, fullSize, CornerRadius, x);
        }

        /// <summary>
        /// Hover look for an unchecked button under the pointer. It uses the same flood and rounded
        /// gradient as Normal, but both gradient ends come from properties, with BackColorHover1 at
        /// the top and BackColorHover at the bottom.
        /// </summary>
        internal void Hover(Graphics e)
        {
            // Same oversized rectangle as rect_normal in Normal, so switching between idle and
            // hover repaints every pixel.
            Rectangle rect_hover = new Rectangle(-1, -1, this.Width + 1, this.Height + 1);
            Rectangle rect_b = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            // Example: with only CornerTopRight on, the single tests set TopRight and no pair or
            // triple test matches, so only that corner is rounded.
            RectangleEdgeFilter x = RectangleEdgeFilter.None;
            if (CornerTopLeft)
                x = RectangleEdgeFilter.TopLeft;
            if (CornerTopRight)
                x = RectangleEdgeFilter.TopRight;
            if (CornerBottomLeft)
                x = RectangleEdgeFilter.BottomLeft;
            if (CornerBottomRight)
                x = RectangleEdgeFilter.BottomRight;

            if (CornerTopLeft & CornerTopRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight;
            if (CornerTopLeft & CornerBottomLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopLeft & CornerBottomRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomRight;
            if (CornerTopRight & CornerBottomRight)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight;
            if (CornerTopRight & CornerBottomLeft)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerBottomLeft & CornerBottomRight)
                x = RectangleEdgeFilter.BottomLeft |
                    RectangleEdgeFilter.BottomRight;
            if (CornerTopLeft & CornerTopRight & CornerBottomRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight;
            if (CornerTopLeft & CornerTopRight & CornerBottomLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopLeft & CornerBottomRight & CornerBottomLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopRight & CornerBottomRight & CornerBottomLeft)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopRight & CornerBottomLeft & CornerTopLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopRight & CornerTopLeft & CornerBottomRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight;
            if (CornerBottomRight & CornerBottomLeft & CornerTopLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomLeft |
                    RectangleEdgeFilter.BottomRight;
            if (CornerBottomRight & CornerBottomLeft & CornerTopRight)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft |
                    RectangleEdgeFilter.BottomRight;
            if (CornerBottomRight & CornerTopLeft & CornerTopRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight;
            if (CornerBottomLeft & CornerTopLeft & CornerTopRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerBottomLeft & CornerTopRight & CornerBottomRight)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerBottomLeft & CornerTopLeft & CornerBottomRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerBottomLeft & CornerTopLeft & CornerBottomRight & CornerTopRight)
                x = RectangleEdgeFilter.All;
            if (CornerBottomLeft == false & CornerTopLeft == false
                & CornerBottomRight == false & CornerTopRight == false)
                x = RectangleEdgeFilter.None;

            using (Brush brk_fo = new SolidBrush(BackColor))
            {
                e.FillRectangle(brk_fo, rect_hover);
               
                // The 90.1-degree angle runs the gradient top to bottom, so BackColorHover1, the
                // first colour, lies along the top edge of rect_b.
                using (LinearGradientBrush brk_ba = new LinearGradientBrush(rect_b,
                       BackColorHover1, BackColorHover, 90.1F))
                    RoundedDrawing.GraphicsExtension.FillRoundedRectangle(e, brk_ba, rect_b, CornerRadius, x);
              
            }
        }

        /// <summary>
        /// Pressed look: the same BackColor flood as the other looks, then a flat BackColorChecked
        /// fill of the rounded shape with no gradient. OnPaint pairs it with CheckedBorder and uses
        /// it whether or not the pointer is over the button.
        /// </summary>
        internal void CheckedFill(Graphics e)
        {
            Rectangle rect_c = new Rectangle(-1, -1, this.Width + 1, this.Height + 1);
            Rectangle rect_b = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
            // Example: with all four flags on, every single, pair and triple test matches in turn,
            // and the four-way test at the end sets All.
            RectangleEdgeFilter x = RectangleEdgeFilter.None;
            if (CornerTopLeft)
                x = RectangleEdgeFilter.TopLeft;
            if (CornerTopRight)
                x = RectangleEdgeFilter.TopRight;
            if (CornerBottomLeft)
                x = RectangleEdgeFilter.BottomLeft;
            if (CornerBottomRight)
                x = RectangleEdgeFilter.BottomRight;

            if (CornerTopLeft & CornerTopRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight;
            if (CornerTopLeft & CornerBottomLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopLeft & CornerBottomRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomRight;
            if (CornerTopRight & CornerBottomRight)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight;
            if (CornerTopRight & CornerBottomLeft)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerBottomLeft & CornerBottomRight)
                x = RectangleEdgeFilter.BottomLeft |
                    RectangleEdgeFilter.BottomRight;
            if (CornerTopLeft & CornerTopRight & CornerBottomRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight;
            if (CornerTopLeft & CornerTopRight & CornerBottomLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopLeft & CornerBottomRight & CornerBottomLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopRight & CornerBottomRight & CornerBottomLeft)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopRight & CornerBottomLeft & CornerTopLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopRight & CornerTopLeft & CornerBottomRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight;
            if (CornerBottomRight & CornerBottomLeft & CornerTopLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomLeft |
                    RectangleEdgeFilter.BottomRight;
            if (CornerBottomRight & CornerBottomLeft & CornerTopRight)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft |
                    RectangleEdgeFilter.BottomRight;
            if (CornerBottomRight & CornerTopLeft & CornerTopRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight;
            if (CornerBottomLeft & CornerTopLeft & CornerTopRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerBottomLeft & CornerTopRight & CornerBottomRight)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerBottomLeft & CornerTopLeft & CornerBottomRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerBottomLeft & CornerTopLeft & CornerBottomRight & CornerTopRight)
                x = RectangleEdgeFilter.All;
            if (CornerBottomLeft == false & CornerTopLeft == false
                & CornerBottomRight == false & CornerTopRight == false)
                x = RectangleEdgeFilter.None;

            // Both brushes are created together and disposed when the block ends. The flood must
            // come before the rounded fill, or it would paint over it.
            using (Brush brk_fo = new SolidBrush(BackColor))
            using (Brush brk_ba = new SolidBrush(BackColorChecked))
            {
                e.FillRectangle(brk_fo, rect_c);
                RoundedDrawing.GraphicsExtension.FillRoundedRectangle(e, brk_ba, rect_b, CornerRadius, x);
            }
        }

        /// <summary>
        /// Border for the pressed state. It uses the same BordersColor and rectangle as Border,
        /// so the outline does not shift when the button toggles.
        /// </summary>
        internal void CheckedBorder(Graphics e)
        {
            Rectangle rect_b = new Rectangle(0, 0, this.Width - 1, this.Height - 1);

            RectangleEdgeFilter x = RectangleEdgeFilter.None;
            if (CornerTopLeft)
                x = RectangleEdgeFilter.TopLeft;
            if (CornerTopRight)
                x = RectangleEdgeFilter.TopRight;
            if (CornerBottomLeft)
                x = RectangleEdgeFilter.BottomLeft;
            if (CornerBottomRight)
                x = RectangleEdgeFilter.BottomRight;

            if (CornerTopLeft & CornerTopRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight;
            if (CornerTopLeft & CornerBottomLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopLeft & CornerBottomRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomRight;
            if (CornerTopRight & CornerBottomRight)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight;
            if (CornerTopRight & CornerBottomLeft)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerBottomLeft & CornerBottomRight)
                x = RectangleEdgeFilter.BottomLeft |
                    RectangleEdgeFilter.BottomRight;
            if (CornerTopLeft & CornerTopRight & CornerBottomRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight;
            if (CornerTopLeft & CornerTopRight & CornerBottomLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopLeft & CornerBottomRight & CornerBottomLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopRight & CornerBottomRight & CornerBottomLeft)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopRight & CornerBottomLeft & CornerTopLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerTopRight & CornerTopLeft & CornerBottomRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight;
            if (CornerBottomRight & CornerBottomLeft & CornerTopLeft)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomLeft |
                    RectangleEdgeFilter.BottomRight;
            if (CornerBottomRight & CornerBottomLeft & CornerTopRight)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft |
                    RectangleEdgeFilter.BottomRight;
            if (CornerBottomRight & CornerTopLeft & CornerTopRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight;
            if (CornerBottomLeft & CornerTopLeft & CornerTopRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerBottomLeft & CornerTopRight & CornerBottomRight)
                x = RectangleEdgeFilter.TopRight |
                    RectangleEdgeFilter.BottomRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerBottomLeft & CornerTopLeft & CornerBottomRight)
                x = RectangleEdgeFilter.TopLeft |
                    RectangleEdgeFilter.BottomRight |
                    RectangleEdgeFilter.BottomLeft;
            if (CornerBottomLeft & CornerTopLeft & CornerBottomRight & CornerTopRight)
                x = RectangleEdgeFilter.All;
            if (CornerBottomLeft == false & CornerTopLeft == false
                & CornerBottomRight == false & CornerTopRight == false)
                x = RectangleEdgeFilter.None;

            using (Pen pn_b = new Pen(BordersColor, 1))
                RoundedDrawing.GraphicsExtension.DrawRoundedRectangle(e, pn_b, rect_b, CornerRadius, x);
        }

        /// <summary>
        /// Draws ButtonText in the control's Font and ForeColor inside a box inset from the edges,
        /// positioned according to TextAlign. OnPaint calls it after the state drawing on every
        /// paint, so no fill covers the text.
        /// </summary>
        internal void Caption(Graphics e)
        {
            // The StringFormat from GetStringFormat is created and disposed once per paint.
            using (StringFormat stringFormat = GetStringFormat(TextAlign))
            {
                // The inset box starts at 6,6 and is 13 pixels smaller in each direction, leaving
                // 6 pixels at the left and top and 7 at the right and bottom. Example: a 100 by 30
                // control gives x from 6 up to 93 and y from 6 up to 23.
                Rectangle g_rect = new Rectangle(6, 6, this.Width - 13, this.Height - 13);

                using (Brush textBrush = new SolidBrush(ForeColor))
                {
                    // TextAlign positions the text within g_rect rather than the whole control.
                    // MiddleCenter is therefore the centre of the inset box, which for a 100-wide
                    // control is x 49.5 instead of 50.
                    e.DrawString(ButtonText, this.Font, textBrush, g_rect, stringFormat);
                }
            }
        }

        #endregion

        #region " Click / Change "

        /// <summary>
        /// The flag is set before the base call, so any repaint started from the base handler
        /// already draws the hover look.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            mouse_over = true;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Cleared before the base call for the same reason, so the next paint of an unchecked
            // button returns to the idle look.
            mouse_over = false;
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Keeps isChecked equal to Checked. It is set before the base call so any handler or
        /// repaint triggered from there already sees the new state.
        /// </summary>
        protected override void OnCheckStateChanged(EventArgs e)
        {
            // Reads Checked rather than the event argument. Checked is true for any state other
            // than Unchecked, so Indeterminate also draws the pressed look.
            if (Checked == true)
            {
                isChecked = true;
            }
            else
            {
                isChecked = false;
            }
            base.OnCheckStateChanged(e);
        }

        #endregion

        #endregion

    }
}
