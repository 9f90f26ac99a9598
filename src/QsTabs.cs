/*
 * Replaces a TabControl's native look with flat owner drawing: the whole client area is filled
 * with BackColor, then each tab header is painted in turn with its fill, caption and border lines.
 * The selected tab gets the active fill, a bold caption in TabTextColor and the frame around the
 * page area; other tabs get the inactive fill and a regular caption in TabTextInColor. Each color
 * property stores into a private field and calls Invalidate, and the styles set in the constructor
 * route painting through OnPaint.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace VelbeTia
{
    public class QsTabs : TabControl
    {
        /// <summary>
        /// By default the inactive tab fill equals this background (77,77,77), so unselected tabs
        /// blend into the strip and stand out only by their border lines.
        /// </summary>
        private Color __MyBackColor  = Color.FromArgb( 77,  77,  77);
        private Color __TabTextColor = Color.FromArgb(201, 201, 201);
        private Color __TabTextInColor = Color.FromArgb(180, 180, 180);

        private Color __TabActiveBgColor = Color.FromArgb(94, 94, 94);
        private Color __TabInActiveBgColor = Color.FromArgb(77, 77, 77);
        private Color __BordersColor = Color.FromArgb(66, 66, 66);

        public QsTabs()
        {
            // UserPaint has the control draw itself instead of the native tabs,
            // AllPaintingInWmPaint with DoubleBuffer paints off screen to avoid flicker, and
            // ResizeRedraw repaints everything on resize, which the page frame needs since its
            // size follows the client area.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        [System.ComponentModel.Browsable(true)]
        public override Color BackColor { get { return __MyBackColor; } set { __MyBackColor = value; Invalidate(); } }

        [System.ComponentModel.Browsable(true)]
        public Color TabTextColor { get { return __TabTextColor; } set { __TabTextColor = value; Invalidate(); } }
        [System.ComponentModel.Browsable(true)]
        public Color TabTextInColor { get { return __TabTextInColor; } set { __TabTextInColor = value; Invalidate(); } }

        [System.ComponentModel.Browsable(true)]
        public Color TabActiveBgColor { get { return __TabActiveBgColor; } set { __TabActiveBgColor = value; Invalidate(); } }
        [System.ComponentModel.Browsable(true)]
        public Color TabInActiveBgColor { get { return __TabInActiveBgColor; } set { __TabInActiveBgColor = value; Invalidate(); } }

        [System.ComponentModel.Browsable(true)]
        public Color BordersColor { get { return __BordersColor; } set { __BordersColor = value; Invalidate(); } }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            OnPaint(e.Graphics);
        }

        internal void OnPaint(Graphics e)
        {
            if (!Visible) return;

            Rectangle toda_a_area = ClientRectangle;

            // Painted first over the entire client area, so the tabs drawn next sit on a uniform
            // background.
            using (System.Drawing.Brush backgroundBrush = new SolidBrush(BackColor))
                e.FillRectangle(backgroundBrush, toda_a_area);

            // The Clip getter returns a copy, which is set back after the tabs are drawn so later
            // painting keeps the caller's clip, and is then disposed.
            using (Region regiaoGlobal = e.Clip)
            {
                e.SetClip(toda_a_area);
                {
                    for (int i = 0; i < TabCount; i++)
                        DrawTabs(e, TabPages[i], i);
                }

                e.Clip = regiaoGlobal;
            }
        }

        // Desenha cada Tab na tela
        internal void DrawTabs(Graphics e, TabPage p, int index)
        {
            // Retangulo base de cada tab que vai ser desenhada
            Rectangle _TabRect = GetTabRect(index);
            // Same bounds as float coordinates, used for the tab fills.
            RectangleF pagina = GetTabRect(index);

            // The page frame is drawn only in the selected branch, so it appears once per paint,
            // and not at all when SelectedIndex matches no tab, for example -1 with no pages.
            bool selecionado = SelectedIndex == index;
            using (System.Drawing.Brush b = new SolidBrush(BordersColor))
            {
                Rectangle areaCliente = this.ClientRectangle;

                // Frame sized from this tab's height: for a 300x200 client and 20-pixel tabs it is
                // at x 3, y 23, 293 wide and 173 tall, so its edges end at 296 and 196, three
                // pixels inside the control's last pixel on each side.
                Rectangle Area_Form = new Rectangle(areaCliente.X + 3, this.ClientRectangle.Y + _TabRect.Height + 3, this.ClientRectangle.Width - 7, this.ClientRectangle.Height - (_TabRect.Height + 7));

                using (Pen p2 = new Pen(b, 1))
                {
                    using (Pen p3 = new Pen(TabActiveBgColor, 1))
                    {
                        using (System.Drawing.Brush bTabPage = new SolidBrush(BackColor))
                        {
                            if (selecionado)
                            {

                                using (Brush bActive = new SolidBrush(TabActiveBgColor))
                                {
                                    // Fill starts one pixel right of the tab rectangle and extends
                                    // two pixels below it, lining up with the side lines drawn at
                                    // Left+1 and Right+1 and covering down to the line at
                                    // Bottom+1.
                                    e.FillRectangle(bActive, pagina.X + 1, pagina.Y, pagina.Width, pagina.Height + 2);
                                }

                                //  Desenha texto
                                using (Font fnt = new Font(Fonts.TahomaBold, 11, GraphicsUnit.Pixel))
                                {
                                    using (StringFormat format = new StringFormat())
                                    {
                                        format.Alignment = StringAlignment.Near;
                                        format.LineAlignment = StringAlignment.Near;

                                        using (System.Drawing.Brush fg_brush = new SolidBrush(TabTextColor))
                                        {
                                            e.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                                            string title = p.Text;
                                            // Caption sits at a fixed 11 pixels right and 5 down
                                            // from the tab's corner with near alignment, so it is
                                            // neither centred in nor clipped to the tab.
                                            e.DrawString(title, fnt, fg_brush, _TabRect.Left + 11, _TabRect.Top + 5, format);
                                        }
                                    }
                                }

                                using (Pen Form_outsideBorder = new Pen(BordersColor, 1))
                                {
                                    e.DrawRectangle(Form_outsideBorder, Area_Form);
                                }

                                // Drawn in the active fill color after the page frame, so where it
                                // lies on the frame's top edge it covers it and joins the selected
                                // tab to the page area; unselected tabs draw this line in the
                                // border color instead.
                                e.DrawLine(p3, _TabRect.Left + 2, _TabRect.Bottom + 1, _TabRect.Right, _TabRect.Bottom + 1);
                            }
                            else
                            {
                                using (Brush bInActive = new SolidBrush(TabInActiveBgColor))
                                {
                                    e.FillRectangle(bInActive, pagina.X + 1, pagina.Y, pagina.Width, pagina.Height + 2);
                                }

                                //  Desenha texto
                                using (Font fnt = new Font(Fonts.TahomaRegular, 11, GraphicsUnit.Pixel))
                                {
                                    using (StringFormat format = new StringFormat())
                                    {
                                        format.Alignment = StringAlignment.Near;
                                        format.LineAlignment = StringAlignment.Near;

                                        using (System.Drawing.Brush fg_brush = new SolidBrush(TabTextInColor))
                                        {
                                            e.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                                            string title = p.Text;
                                            e.DrawString(title, fnt, fg_brush, _TabRect.Left + 11, _TabRect.Top + 5, format);
                                        }
                                    }
                                }

                                e.DrawLine(p2, _TabRect.Left + 2, _TabRect.Bottom + 1, _TabRect.Right, _TabRect.Bottom + 1);
                            }
                        }

                        // Top, left and right edges are drawn for every tab in the border color,
                        // shifted one pixel right like the fill, while the bottom line comes from
                        // the branch above.
                        e.DrawLine(p2, _TabRect.Left + 1, _TabRect.Top, _TabRect.Right + 1, _TabRect.Top);
                        e.DrawLine(p2, _TabRect.Left + 1, _TabRect.Top, _TabRect.Left + 1, _TabRect.Bottom);
                        e.DrawLine(p2, _TabRect.Right + 1, _TabRect.Top, _TabRect.Right + 1, _TabRect.Bottom);
                    }
                }
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
        }
    }
}
