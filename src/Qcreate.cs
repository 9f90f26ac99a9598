/*
 * Two owner-drawn WinForms controls with a flat gray look: a label that paints its own background
 * and text, and a panel that fills itself and can draw a one-pixel border. Each control keeps its
 * colors and settings in private fields that the constructor fills with defaults. Every property
 * setter calls Invalidate, so the next paint uses the new value. The label turns TextAlign into a
 * StringFormat and picks the enabled or disabled text color at paint time. The status bar sends
 * painting through Draw and repaints when resized.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace VelbeTia
{
    public class QsLabel : Label
    {
        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose.
        /// </summary>
        private Container qsContainer = null;

        /// <summary>
        /// Takes the place of the base Label's stored background color; OnPaint fills with this
        /// field.
        /// </summary>
        private Color backColor;
        private Color foreColor;
        /// <summary>
        /// Text color used instead of ForeColor whenever Enabled is false.
        /// </summary>
        private Color foreColorDisabled;
        /// <summary>
        /// Font em size in pixels, because OnPaint builds the font with GraphicsUnit.Pixel; the
        /// default of 11 gives an 11-pixel em at any DPI.
        /// </summary>
        private int textSize;

        public QsLabel() : base()
        {
            // UserPaint hands drawing to OnPaint. OptimizedDoubleBuffer with AllPaintingInWmPaint
            // draws into an off-screen buffer to cut flicker. SupportsTransparentBackColor lets
            // the back color carry alpha.
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            backColor = Color.FromArgb(94, 94, 94);
            foreColor = Color.FromArgb(201, 201, 201);
            foreColorDisabled = Color.FromArgb(121, 121, 121);
            textSize = 11;
            InitializeComponent();
        }

        public QsLabel(IContainer container) : base()
        {
            backColor = Color.FromArgb(94, 94, 94);
            foreColor = Color.FromArgb(201, 201, 201);
            foreColorDisabled = Color.FromArgb(121, 121, 121);
            textSize = 11;
            // Adds the label to the given container, which then owns it and disposes it with its
            // other components.
            container.Add(this);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.qsContainer = new System.ComponentModel.Container();
        }

        /// <summary>
        /// The color is kept in the local field rather than the base Label's storage, and the
        /// setter repaints the control.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return backColor;
            }
            set
            {
                backColor = value;
                Invalidate();
            }
        }

        public override Color ForeColor
        {
            get
            {
                return foreColor;
            }
            set
            {
                foreColor = value;
                Invalidate();
            }
        }

        public Color ForeColorD
        {
            get
            {
                return foreColorDisabled;
            }
            set
            {
                foreColorDisabled = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Any int is accepted here, but OnPaint passes it straight to the Font constructor, which
        /// rejects sizes of zero or less.
        /// </summary>
        public int TxtSize
        {
            get
            {
                return textSize;
            }
            set
            {
                textSize = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The container is released only on explicit disposal (disposing true). Base disposal runs
        /// in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (qsContainer != null)
                {
                    qsContainer.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base paint runs first. The fill that follows covers the whole control, so the
            // background seen is always backColor.
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

            using (Brush b = new SolidBrush(backColor))
            {
                e.Graphics.FillRectangle(b, 0, 0, Width, Height);
            }

            using (StringFormat format = new StringFormat())
            {
                // The horizontal part of each of the nine ContentAlignment values maps to
                // Alignment and the vertical part to LineAlignment. For example, BottomRight gives
                // Far and Far, so the text sits in the bottom-right corner. A value matched by no
                // case keeps the StringFormat default of Near and Near.
                switch (TextAlign)
                {
                    case ContentAlignment.BottomCenter:
                        format.Alignment = StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Far;
                        break;
                    case ContentAlignment.BottomLeft:
                        format.Alignment = StringAlignment.Near;
                        format.LineAlignment = StringAlignment.Far;
                        break;
                    case ContentAlignment.BottomRight:
                        format.Alignment = StringAlignment.Far;
                        format.LineAlignment = StringAlignment.Far;
                        break;
                    case ContentAlignment.MiddleCenter:
                        format.Alignment = StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Center;
                        break;
                    case ContentAlignment.MiddleLeft:
                        format.Alignment = StringAlignment.Near;
                        format.LineAlignment = StringAlignment.Center;
                        break;
                    case ContentAlignment.MiddleRight:
                        format.Alignment = StringAlignment.Far;
                        format.LineAlignment = StringAlignment.Center;
                        break;
                    case ContentAlignment.TopCenter:
                        format.Alignment = StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Near;
                        break;
                    case ContentAlignment.TopLeft:
                        format.Alignment = StringAlignment.Near;
                        format.LineAlignment = StringAlignment.Near;
                        break;
                    case ContentAlignment.TopRight:
                        format.Alignment = StringAlignment.Far;
                        format.LineAlignment = StringAlignment.Near;
                        break;
                }

                // NoClip still draws glyphs that spill past ClientRectangle instead of cutting
                // them off.
                format.FormatFlags = StringFormatFlags.NoClip;

                // A new font is built for each paint and disposed afterwards, so a change to
                // TxtSize shows on the next repaint.
                using (Font font = new System.Drawing.Font("MS Reference Sans Serif", textSize, FontStyle.Regular, GraphicsUnit.Pixel))
                {
                    // Enabled is read at paint time, so the text color follows the enabled state
                    // on each repaint.
                    if (Enabled)
                    {
                        using (Brush b = new SolidBrush(ForeColor))
                        {
                            e.Graphics.DrawString(Text, font, b, ClientRectangle, format);
                        }
                    }
                    else
                    {
                        using (Brush b = new SolidBrush(ForeColorD))
                        {
                            e.Graphics.DrawString(Text, font, b, ClientRectangle, format);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// A panel that paints itself with a flat fill and an optional one-pixel border.
    /// </summary>
    public class QsStatusBar : Panel
    {
        private bool showborder;

        private Color backgroundcolor;
        private Color bordercolor;

        public QsStatusBar() : base()
        {
            // Only UserPaint is set here; this control does not turn on double buffering.
            SetStyle(ControlStyles.UserPaint, true);
            showborder = true;
            backgroundcolor = Color.FromArgb(94, 94, 94);
            bordercolor = Color.FromArgb(66, 66, 66);
            // Turns off the native border so the only border shown is the one Draw paints.
            BorderStyle = System.Windows.Forms.BorderStyle.None;
        }

        public bool ShowBorder
        {
            get
            {
                return showborder;
            }
            set
            {
                showborder = value;
                Invalidate();
            }
        }

        public Color BackgroundColor
        {
            get
            {
                return backgroundcolor;
            }
            set
            {
                backgroundcolor = value;
                Invalidate();
            }
        }

        public Color BorderColor
        {
            get
            {
                return bordercolor;
            }
            set
            {
                bordercolor = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics);
        }

        /// <summary>
        /// Internal, so code in the same assembly can paint the bar onto any Graphics. It draws
        /// nothing while the control is hidden.
        /// </summary>
        internal void Draw(Graphics e)
        {
            if (!Visible)
            {
                return;
            }

            using (Brush brush = new SolidBrush(BackgroundColor))
            {
                using (Brush brush2 = new SolidBrush(BorderColor))
                {
                    using (Pen p = new Pen(brush2, 1.0f))
                    {
                        Rectangle rect = ClientRectangle;

                        e.FillRectangle(brush, rect);

                        if (ShowBorder)
                        {
                            // A one-pixel pen makes DrawRectangle cover Width+1 by Height+1
                            // pixels. On a 200x20 bar the 199x19 rectangle puts the right edge on
                            // column 199 and the bottom edge on row 19, the last pixels visible.
                            Rectangle rect2 = new Rectangle(0, 0, rect.Width - 1, rect.Height - 1);
                            e.DrawRectangle(p, rect2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Repaints the whole surface after a size change so the border is drawn again at the new
        /// right and bottom edges.
        /// </summary>
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            Invalidate();
        }
    }
}
