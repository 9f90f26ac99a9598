/*
 * Draws a box title bar inside a Panel: a 28-pixel vertical gradient strip across the top, a
 * two-tone outer border, a dark frame around the content area below the strip, an optional icon at
 * the top left and a one-line caption with an optional drop shadow. Every appearance property
 * stores its value in a private field and calls Invalidate, so a change shows on the next paint,
 * and OnResize does the same after size changes. Painting enters through the WinForms OnPaint
 * override, which forwards its Graphics to the internal OnPaint overload that does all the
 * drawing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;


namespace VelbeTia
{
    /// <summary>
    /// Control used as box title
    /// </summary>
    public class QsFormHead : Panel
    {
        //
        // Params
        //

        #region Variables Declaration
        private Color _BackColor  = Color.FromArgb(  76,  76,  76);
        private Color _BackColor1 = Color.FromArgb(  82,  82,  82);
        private Color _BorderColorDark  = Color.FromArgb(  61,  61,  61);
        private Color _BorderColorLight = Color.FromArgb(  89,  89,  89);
        
        private Color _ForeColor  = Color.FromArgb( 201, 201, 201);
        
        /// <summary>
        /// Caption height in pixels, since the font is built with GraphicsUnit.Pixel; it must be
        /// above zero because the Font constructor rejects sizes of zero or less.
        /// </summary>
        private int _TextSize = 12;

        private bool _drawTextShadow = true;
        /// <summary>
        /// Shadow offsets in pixels, added to the caption's x of 30 and y of 0; with the defaults
        /// the shadow lands at (31, 1), one pixel down and right of the text.
        /// </summary>
        private int _ShadowXOffset = 1;
        private int _ShadowYOffset = 1;

        /// <summary>
        /// Drawn at its own pixel size at (8, 6) and not scaled to the header; the caption starts
        /// at x 30, so an icon wider than 22 pixels runs under the text.
        /// </summary>
        private Image _Icon;

        private string _HeadText = string.Empty;
#endregion

        //
        // Propriedades
        //


        #region  Public Properties      

        [System.ComponentModel.Browsable(true)]
        public override Color BackColor
        {
            get { return _BackColor; }
            set { _BackColor = value; Invalidate(); }
        }
     

        [System.ComponentModel.Browsable(true)]
        public Color BackColor1
        {
            get { return _BackColor1; }
            set { _BackColor1 = value; Invalidate(); }
        }
        

        [System.ComponentModel.Browsable(true)]
        public Color BorderColorDark
        {
            get { return _BorderColorDark; }
            set { _BorderColorDark = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true)]
        public Color BorderColorLight
        {
            get { return _BorderColorLight; }
            set { _BorderColorLight = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true)]
        public override Color ForeColor
        {
            get { return _ForeColor; }
            set { _ForeColor = value; Invalidate(); }
        }

        [System.ComponentModel.Browsable(true)]
        public int TextSize { get { return _TextSize; } set { _TextSize = value; Invalidate(); } }

        [System.ComponentModel.Browsable(true)]
        public bool DrawTextShadow { get { return _drawTextShadow; } set { _drawTextShadow = value; Invalidate(); } }

        [System.ComponentModel.Browsable(true)]
        public int ShadowXOffset { get { return _ShadowXOffset; } set { _ShadowXOffset = value; Invalidate(); } }

        [System.ComponentModel.Browsable(true)]
        public int ShadowYOffset { get { return _ShadowYOffset; } set { _ShadowYOffset = value; Invalidate(); } }


        [System.ComponentModel.Browsable(true)]
        public Image FormIcon { get { return _Icon; } set  { _Icon = value; Invalidate(); } }

        [System.ComponentModel.Browsable(true)]
        public string HeadText
        {
            get { return _HeadText; }
            set { _HeadText = value; Invalidate(); }
        }

        #endregion


        //
        // Constructor
        //

        public QsFormHead()
        {
            // UserPaint has the control raise its own OnPaint, where the header is drawn; the
            // border style is cleared because OnPaint draws its own two-line border.
            SetStyle(ControlStyles.UserPaint, true);
            BorderStyle = BorderStyle.None;
        }


        
        
        //
        // Method for control drawing - When windows sends a message OnPaint.
        //
        
#region OnPaint
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            OnPaint(e.Graphics);
        }

        internal void OnPaint(Graphics e)
        {
            if (!Visible) return;

            e.SmoothingMode = SmoothingMode.AntiAlias;
            e.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bicubic;
            
            // One pixel is taken off the width and height because DrawRectangle covers width+1 by
            // height+1 pixels, so the outer border stays inside the client area: for a 200x100
            // client, Base is 199x99 and the border spans x 0..199, y 0..99.
            Rectangle Base = new Rectangle(ClientRectangle.Left, ClientRectangle.Top, ClientRectangle.Width-1, ClientRectangle.Height-1);
            // The fourth argument is a height, not a bottom, so the header is Base.Top + 28 pixels
            // tall, which is 28 while the client area starts at 0.
            Rectangle Header = new Rectangle(Base.Left, Base.Top, Base.Width, Base.Top + 28);
            // Content frame below the header with a 6-pixel margin left, right and bottom: for
            // Base 199x99 it is at x 6, y 28, 187 wide and 65 tall, ending at y 93.
            Rectangle Area = new Rectangle(Base.Left + 6, Base.Top + 28, Base.Width - 12, Base.Height - 34);

            // A 90-degree angle runs the gradient downward, from BackColor1 at the header's top
            // edge to BackColor at its bottom edge.
            using (LinearGradientBrush HeaderBrush = new LinearGradientBrush(Header, BackColor1, BackColor, 90f))
            {
                e.FillRectangle(HeaderBrush, Header);

                using (Pen BorderDarkPen = new Pen(BorderColorDark))
                {
                    using (Pen BorderLightPen = new Pen(BorderColorLight))
                    {
                        // Border
                        e.DrawRectangle(BorderDarkPen, Base); // Outside
                        e.DrawRectangle(BorderLightPen, Base.Left + 1, Base.Top + 1, Base.Width - 2, Base.Height - 2); // Inside
                        
                        // Header
                        e.DrawRectangle(BorderDarkPen, Area); // Inside Rect

                        if (this.FormIcon != null)
                        {
                            Rectangle ImageBounds = new Rectangle(ClientRectangle.Left + 8, ClientRectangle.Top + 6, FormIcon.Width, FormIcon.Height);

                            e.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                            e.DrawImage(this.FormIcon, ImageBounds);
                        }
                    }
                }

                using (SolidBrush TextBrush = new SolidBrush(ForeColor))
                {
                    using (SolidBrush TextShadow = new SolidBrush(BorderColorDark))
                    {
                        using (StringFormat ControlStringFormat = new StringFormat())
                        {
                            ControlStringFormat.Alignment = StringAlignment.Near;
                            ControlStringFormat.LineAlignment = StringAlignment.Center;
                            // NoClip lets glyphs that reach past the layout rectangle still show,
                            // for example with a TextSize taller than the 28-pixel header.
                            ControlStringFormat.FormatFlags = StringFormatFlags.NoClip;
                            
                            // The two branches use different fonts, Fonts.TimesNewRomanBold with
                            // the shadow and Fonts.TahomaBold without it, so toggling
                            // DrawTextShadow also changes the typeface.
                            if (DrawTextShadow)
                            {
                                Rectangle TxtPosition =  new Rectangle(30 + ShadowXOffset, ShadowYOffset, Header.Width - 30, Header.Height);
                                Rectangle TxtPosition2 = new Rectangle(30, 0, Header.Width - 30, Header.Height);

                                using (Font ControlFont = new Font(Fonts.TimesNewRomanBold, TextSize, GraphicsUnit.Pixel))
                                {
                                    // Shadow goes first, in the dark border color, so the caption
                                    // drawn next lies on top of it.
                                    e.DrawString(HeadText, ControlFont, TextShadow, TxtPosition, ControlStringFormat);
                                    e.DrawString(HeadText, ControlFont, TextBrush, TxtPosition2, ControlStringFormat);

                                }
                            }
                            else
                            {
                                Rectangle TxtPosition2 = new Rectangle(30, 0, Header.Width - 30, Header.Height);

                                using (Font ControlFont2 = new Font(Fonts.TahomaBold, TextSize, GraphicsUnit.Pixel))
                                {
                                    e.DrawString(HeadText, ControlFont2, TextBrush, TxtPosition2, ControlStringFormat);
                                }
                            }
                        }
                    }
                }
            }
        }
#endregion

        //
        // Redesenha o controle ao redimensionar - OnResize
        //
#region OnResize
        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            // Needed because this control does not set ResizeRedraw; otherwise only newly exposed
            // areas would repaint, leaving the gradient, borders and frame, which all follow the
            // full size, stale.
            this.Invalidate();
        }
#endregion 
    }//FIM DA CLASSE 
}//FIM DO NAMESPACE
