/*
 * Draws a thin vertical divider panel in a fixed dark colour scheme. It defaults to 3 pixels wide,
 * and it repaints whenever it is resized or a colour property changes. OnPaint draws a single
 * one-pixel line in BorderColorDark down the left edge, as an upper and a lower segment that meet
 * at mid-height.
 */
using System.Drawing.Drawing2D;
using System.Drawing.Design;
namespace VelbeTia
{
 public class QsSeparatorV : System.Windows.Forms.Panel
    {
     #region Definition
     System.Drawing.Color backColor;
    System.Drawing.Color borderColorDark;
    
    /// <summary>
    /// Setting the colour fields first means the first paint already uses these greys, before any
    /// property is assigned.
    /// </summary>
    public QsSeparatorV()
    {
        backColor = System.Drawing.Color.FromArgb(94, 94, 94);
        borderColorDark = System.Drawing.Color.FromArgb(66, 66, 66);

        this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
        this.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
        this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
        this.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
        // Only the leftmost column is drawn on, so the other pixels of this width show the
        // background.
        this.Width = 3;
    }
    #endregion

    #region Properties
    /// <summary>
    /// The override returns the field, so the base background painting and designer both see this
    /// value, and Invalidate forces a repaint on change.
    /// </summary>
    public override System.Drawing.Color BackColor
    {
        get { return backColor; }
        set { backColor = value; Invalidate(); }
    }    
    public System.Drawing.Color BorderColorDark
    {
        get { return borderColorDark; }
        set { borderColorDark = value; Invalidate(); }
    }   
    #endregion
    #region Drawing
  protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
  {
        base.OnPaint(e);
        System.Drawing.Graphics g =  e.Graphics;
        System.Drawing.Rectangle r =this.ClientRectangle;
        // One pixel is dropped from the height, so with Height 40 the line spans y 0 to 39.
        System.Drawing.Rectangle rBack = new System.Drawing.Rectangle(0, 0, r.Width, r.Height - 1);
            
        

        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            //drawTopLine
            using (LinearGradientBrush b1 = new LinearGradientBrush(rBack, BorderColorDark, BorderColorDark, 90.1F, false))
            using (System.Drawing.Pen p1 = new System.Drawing.Pen(b1, 1))
            {
                // With Height 40 this segment runs from y 0 to 19 at x 0; the next one continues
                // from 19 to 39.
                g.DrawLine(p1, rBack.Left, rBack.Top, rBack.Left, rBack.Height / 2);
            }
            //drawBottomLine
            using (LinearGradientBrush b2 = new LinearGradientBrush(rBack, BorderColorDark, BorderColorDark, 90.1F, false))
            using (System.Drawing.Pen p2 = new System.Drawing.Pen(b2, 1))
            {
                g.DrawLine(p2, rBack.Left, rBack.Height / 2, rBack.Left, rBack.Bottom);
            }

  }
#endregion
    }
}
