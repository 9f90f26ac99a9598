/*
 * Paints a grouping panel whose bottom 18 pixels form a caption strip. OnPaint works in layers: it
 * fills the whole client area with BackColor, fills the strip with a vertical gradient from
 * GradColor1 to GradColor2, and draws a dotted BorderColorDark line along the strip's top. It then
 * draws a right-edge border shading from BorderColorLight to BorderColorDark and centres
 * CaptionText in the strip. Each property setter stores the value and calls Invalidate, and
 * ResizeRedraw keeps the layout tied to the current size.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Design;
namespace VelbeTia
{
    public class QsTabGroup:System.Windows.Forms.Panel 
    {
        #region Definition
        System.Drawing.Color backColor;
        System.Drawing.Color foreColor;
        System.Drawing.Color borderColorDark;
        System.Drawing.Color borderColorLight;
        System.Drawing.Color gradColor1;
        System.Drawing.Color gradColor2;
        int textSize;      
        string captionText;
        public QsTabGroup()
        {
            backColor = System.Drawing.Color.FromArgb(94, 94, 94);
            foreColor = System.Drawing.Color.FromArgb(160, 160, 160);
            borderColorDark = System.Drawing.Color.FromArgb(66, 66, 66);
            borderColorLight = System.Drawing.Color.FromArgb(86, 86, 86);
            gradColor1 = System.Drawing.Color.FromArgb(88, 88, 88);
            gradColor2 = System.Drawing.Color.FromArgb(80, 80, 80);
            // Used as a pixel size for the caption font, not points; Font needs a positive size,
            // so zero or below fails when painting.
            textSize = 11;
            captionText = string.Empty;
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
            // Double buffering keeps the layered fills from flickering, since every paint redraws
            // the full area.
            this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
            this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);            
        }
        #endregion

        #region Properties
        public override System.Drawing.Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Invalidate(); }
        }
        public override System.Drawing.Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Invalidate(); }
        }
        public System.Drawing.Color BorderColorDark
        {
            get { return borderColorDark; }
            set { borderColorDark = value; Invalidate(); }
        }
        public System.Drawing.Color BorderColorLight
        {
            get { return borderColorLight; }
            set { borderColorLight = value; Invalidate(); }
        }
        public int TextSize
        {
            get { return textSize; }
            set { textSize = value; Invalidate(); }
        }
        public System.Drawing.Color GradColor1
        {
            get { return gradColor1; }
            set { gradColor1 = value; Invalidate(); }
        }
        public System.Drawing.Color GradColor2
        {
            get { return gradColor2; }
            set { gradColor2 = value; Invalidate(); }
        }
        public string CaptionText
        {
            get { return captionText; }
            set { captionText = value; Invalidate(); }
        }   
        #endregion
        #region Drawing
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);
            System.Drawing.Graphics g = e.Graphics;
            System.Drawing.Rectangle r = this.ClientRectangle;
            // The strip is anchored to the bottom: with a client height of 100 it starts at y 82
            // and is 18 high. A control shorter than 18 pixels gets a strip starting above the
            // top.
            System.Drawing.Rectangle rCap = new System.Drawing.Rectangle(r.Left, this.ClientRectangle.Bottom - 18, this.ClientRectangle.Width , 18);
            using (System.Drawing.Brush brBack = new System.Drawing.SolidBrush(BackColor))
                g.FillRectangle(brBack, 0, 0, this.Width, this.Height);
                        

            // An angle just over 90 degrees runs the gradient top to bottom across the strip,
            // GradColor1 at the top.
            using (LinearGradientBrush brCap = new LinearGradientBrush(rCap, GradColor1, GradColor2, 90.1F, false))
                g.FillRectangle(brCap, rCap);

            using (System.Drawing.Pen p = new System.Drawing.Pen(BorderColorDark, 1))
            {
                // The dotted line marks the boundary between the body and the caption strip.
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                g.DrawLine(p, rCap.Left, rCap.Top, rCap.Right, rCap.Top);
            } 
            //right
            using (LinearGradientBrush b2 = new LinearGradientBrush(this.ClientRectangle, BorderColorLight, BorderColorDark, 90.1F, false))
            using (System.Drawing.Pen p2 = new System.Drawing.Pen(b2, 1))
            {
                // Right is one past the last column, so subtracting 1 puts the line on the last
                // visible pixel column.
                g.DrawLine(p2, this.ClientRectangle.Right - 1, this.ClientRectangle.Top, this.ClientRectangle.Right - 1, this.ClientRectangle.Bottom);
                
            }
            using (System.Drawing.Brush brFore = new System.Drawing.SolidBrush(ForeColor))
            using (System.Drawing.StringFormat sf = new System.Drawing.StringFormat())
            {
                sf.Alignment = System.Drawing.StringAlignment.Center;
                sf.LineAlignment = System.Drawing.StringAlignment.Center;
                // NoClip lets glyphs spill past the 18-pixel strip when TextSize is large, instead
                // of being cut off.
                sf.FormatFlags = System.Drawing.StringFormatFlags.NoClip;
                using (System.Drawing.Font fn = new System.Drawing.Font("Tahoma", TextSize, System.Drawing.GraphicsUnit.Pixel))
                {
                    // An empty caption skips drawing, leaving only the strip and its borders.
                    if (CaptionText != "")
                        g.DrawString(CaptionText, fn, brFore, rCap, sf);
                }
            }
        }

        #endregion
    }
}
