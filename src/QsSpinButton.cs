using System.Drawing;
using System.Windows.Forms;

namespace VelbeTia
{
	/// <summary>
	/// One of the two step buttons of QsNumericUpDown: a flat dark grey button with the down arrow
	/// while BtDown is true, else the up arrow, centred.
	/// </summary>
	public class QsSpinButton : Button
	{
		private bool btDown;

		public bool BtDown
		{
			get
			{
				return this.btDown;
			}
			set
			{
				this.btDown = value;
				base.Invalidate();
			}
		}

		public QsSpinButton()
		{
			base.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			base.FlatStyle = FlatStyle.Flat;
			base.FlatAppearance.BorderSize = 0;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using (Brush brush = new SolidBrush(Color.FromArgb(94, 94, 94)))
			{
				e.Graphics.FillRectangle(brush, base.ClientRectangle);
			}
			Image image = this.btDown ? Properties.Resources.spDown : Properties.Resources.spUp;
			e.Graphics.DrawImage(image, (base.Width - image.Width) / 2, (base.Height - image.Height) / 2, image.Width, image.Height);
		}
	}
}
