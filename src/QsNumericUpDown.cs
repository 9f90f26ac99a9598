/*
 * A numeric spinner built on a Panel, combining a QsNumTextBox for typed entry with two
 * QsSpinButton controls for stepping, and painting its own background, border, glyph and a greyed
 * value while disabled. The float value field is the shared state. The Value setter and the spin
 * buttons write value and then push it into the text box as text. TextChanged and KeyDown parse
 * the text back into value. Minimum and Maximum are applied only by button steps, so typed text
 * and the Value setter can leave value outside them. The buttons are positioned in FieldWidth's
 * setter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelbeTia
{
	/// <summary>
	/// The left 20 pixels hold the glyph, and the text box and buttons sit to their right.
	/// </summary>
	public class QsNumericUpDown : Panel
	{
		private const string DisabledTextFontName = "DISABLED_TEXT_FONT";

		private QsNumTextBox textBox;

		private QsSpinButton btup;

		private QsSpinButton btdown;

		/// <summary>
		/// This field is written by the setter, both text handlers and the spin handler, and read
		/// by painting.
		/// </summary>
		private float value;

		private float increment;

		private float maximum;

		/// <summary>
		/// The constructor leaves this at 0, so stepping down stops at 0 even when AllowNegative is
		/// true, until Minimum is set.
		/// </summary>
		private float minimum;

		/// <summary>
		/// This is the text box width in pixels, and it also drives the panel width and the button
		/// positions.
		/// </summary>
		private int fieldWidth;

		private bool allowNegative;

		private int decNumbers;

		private Color borderColorTop;

		private Color borderColorSide;

		private Color borderColorBottom;

		private Color textColor;

		private Image glyph;

		public float Value
		{
			get
			{
				return this.value;
			}
			set
			{
				// The value is not clamped here; setting Text below raises textBox_TextChanged,
				// which parses the string back into value.
				this.value = value;
				this.textBox.Text = Convert.ToString(this.value);
			}
		}

		public float Increment
		{
			get
			{
				return this.increment;
			}
			set
			{
				this.increment = value;
			}
		}

		public float Maximum
		{
			get
			{
				return this.maximum;
			}
			set
			{
				this.maximum = value;
			}
		}

		public float Minimum
		{
			get
			{
				return this.minimum;
			}
			set
			{
				this.minimum = value;
			}
		}

		public int FieldWidth
		{
			get
			{
				return this.fieldWidth;
			}
			set
			{
				this.fieldWidth = value;
				this.textBox.Width = this.fieldWidth;
				// With fieldWidth 50 and a button width of 15, the width is 20 + 50 + 15 + 5 = 90.
				base.Width = 20 + this.fieldWidth + this.btup.Width + 5;
				// With a text box height of 16 and a button height of 10, Y is (16 - 20) / 2 + 5 =
				// 3, so the up button sits at (74, 3) and the down button at (74, 13).
				this.btup.Location = new Point(this.fieldWidth + 24, (this.textBox.Height - 2 * this.btup.Height) / 2 + 5);
				this.btdown.Location = new Point(this.fieldWidth + 24, this.btup.Height + this.btup.Location.Y);
				base.Invalidate();
			}
		}

		public bool AllowNegative
		{
			get
			{
				return this.allowNegative;
			}
			set
			{
				this.allowNegative = value;
				// The text box enforces this itself; the panel only forwards the flag.
				this.textBox.HasNegatives = this.allowNegative;
			}
		}

		public int DecNumbers
		{
			get
			{
				return this.decNumbers;
			}
			set
			{
				this.decNumbers = value;
				// This is forwarded to the text box, which handles the decimal digits.
				this.textBox.DecimalNumbers = this.decNumbers;
			}
		}

		public Color BorderColorTop
		{
			get
			{
				return this.borderColorTop;
			}
			set
			{
				this.borderColorTop = value;
				base.Invalidate();
			}
		}

		public Color BorderColorSide
		{
			get
			{
				return this.borderColorSide;
			}
			set
			{
				this.borderColorSide = value;
				base.Invalidate();
			}
		}

		public Color BorderColorBottom
		{
			get
			{
				return this.borderColorBottom;
			}
			set
			{
				this.borderColorBottom = value;
				base.Invalidate();
			}
		}

		public Color TextColor
		{
			get
			{
				return this.textColor;
			}
			set
			{
				this.textColor = value;
				this.textBox.ForeColor = this.textColor;
				base.Invalidate();
			}
		}

		public Image Glyph
		{
			get
			{
				return this.glyph;
			}
			set
			{
				this.glyph = value;
				base.Invalidate();
			}
		}

		/// <summary>
		/// The fields are assigned directly, so none of the property side effects run, and the
		/// FieldWidth layout step does not happen here.
		/// </summary>
		public QsNumericUpDown()
		{
			this.increment = 1f;
			this.maximum = 100f;
			this.fieldWidth = 50;
			this.allowNegative = true;
			this.decNumbers = 2;
			this.borderColorTop = Color.FromArgb(61, 61, 61);
			this.borderColorSide = Color.FromArgb(74, 74, 74);
			this.borderColorBottom = Color.FromArgb(82, 82, 82);
			this.textColor = Color.FromArgb(201, 201, 201);
			this.textBox = new QsNumTextBox();
			this.textBox.Location = new Point(21, 4);
			// FieldWidth already reads 50 here, because fieldWidth is assigned above.
			this.textBox.Size = new Size(this.FieldWidth, 16);
			this.textBox.TextChanged += this.textBox_TextChanged;
			this.textBox.KeyDown += this.textBox_KeyDown;
			this.btup = new QsSpinButton();
			this.btup.Size = new Size(15, 10);
			// Both buttons share one handler, which tells them apart by reference; BtDown is the
			// flag that differs between the two.
			this.btup.BtDown = false;
			this.btup.TabStop = false;
			this.btup.MouseDown += this.spinButton_MouseDown;
			this.btdown = new QsSpinButton();
			this.btdown.Size = new Size(15, 10);
			this.btdown.BtDown = true;
			this.btdown.TabStop = false;
			this.btdown.MouseDown += this.spinButton_MouseDown;
			base.Height = 22;
			base.Controls.AddRange(new Control[]
			{
				this.textBox,
				this.btup,
				this.btdown
			});
		}

		/// <summary>
		/// The background goes first so that the border, the disabled text and the glyph are drawn
		/// over it.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			this.PaintBackground(e.Graphics);
			this.PaintBorder(e.Graphics);
			this.PaintTextBox(e.Graphics);
			this.PaintGlyph(e.Graphics);
		}

		internal void PaintBackground(Graphics g)
		{
			// Starting at x 20 with the full width leaves the glyph strip unfilled and runs 20
			// pixels past the right edge.
			Rectangle rect = new Rectangle(20, 0, base.Width, base.Height);
			using (Brush brush = new SolidBrush(Color.FromArgb(94, 94, 94)))
			{
				g.FillRectangle(brush, rect);
			}
		}

		internal void PaintGlyph(Graphics g)
		{
			// The glyph is drawn into the 20-pixel strip to the left of the field.
			Rectangle destRect = new Rectangle(0, 4, 16, 16);
			if (this.Glyph != null)
			{
				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				g.DrawImage(this.Glyph, destRect);
			}
		}

		internal void PaintBorder(Graphics g)
		{
			Rectangle rectangle = new Rectangle(20, 0, base.Width, base.Height);
			using (Pen pen = new Pen(this.BorderColorTop))
			{
				using (Pen pen2 = new Pen(this.BorderColorSide))
				{
					using (Pen pen3 = new Pen(this.BorderColorBottom))
					{
						g.DrawLine(pen, rectangle.Left, rectangle.Top, rectangle.Right, rectangle.Top);
						g.DrawLine(pen2, rectangle.Left, rectangle.Top, rectangle.Left, rectangle.Bottom);
						// The rectangle runs 20 past the control, so this line lands on its last
						// column, just right of the buttons, and closes the box.
						g.DrawLine(pen2, rectangle.Right - (this.btup.Width + 6), rectangle.Top, rectangle.Right - (this.btup.Width + 6), rectangle.Bottom);
						g.DrawLine(pen3, rectangle.Left, rectangle.Bottom - 1, rectangle.Right - (this.btup.Width + 6), rectangle.Bottom - 1);
					}
				}
			}
		}

		internal void PaintTextBox(Graphics g)
		{
			Rectangle rect = new Rectangle(this.textBox.Location.X, this.textBox.Location.Y, this.textBox.Width, this.textBox.Height);
			// This only paints while the control is disabled; when enabled, the visible text box
			// child draws itself.
			if (!this.Enabled)
			{
				g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				using (Brush brush = new SolidBrush(Color.FromArgb(94, 94, 94)))
				{
					using (Brush brush2 = new SolidBrush(Color.FromArgb(156, 156, 156)))
					{
						g.FillRectangle(brush, rect);
						using (StringFormat stringFormat = new StringFormat())
						{
							stringFormat.Alignment = StringAlignment.Far;
							stringFormat.LineAlignment = StringAlignment.Center;
							using (Font font = new Font(DisabledTextFontName, 12f, GraphicsUnit.Pixel))
							{
								// It draws Value, not the box's text, right-aligned and vertically
								// centred in the text box's rectangle.
								g.DrawString(this.Value.ToString(), font, brush2, rect, stringFormat);
							}
						}
					}
				}
			}
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			if (!this.Enabled)
			{
				// The hidden box lets PaintTextBox's greyed text show through.
				this.textBox.Visible = false;
				return;
			}
			this.textBox.Visible = true;
		}

		private void textBox_TextChanged(object sender, EventArgs e)
		{
			string text = this.textBox.Text;
			// A lone minus or separator, as a number is begun, leaves value as it was.
			double number;
			if (this.textBox.Text == string.Empty)
			{
				this.value = 0f;
			}
			else if (double.TryParse(text, out number))
			{
				this.value = (float)number;
			}
			// The box is hidden while the control is disabled, so the new value is drawn straight
			// away; the next OnPaint redraws it.
			if (!this.Enabled)
			{
				using (Graphics g = this.CreateGraphics())
				{
					this.PaintTextBox(g);
				}
			}
			// This re-raises the change as the panel's own TextChanged, so subscribers to this
			// control see edits.
			base.OnTextChanged(e);
		}

		private void spinButton_MouseDown(object sender, MouseEventArgs e)
		{
			// The cast requires QsSpinButton to derive from Button.
			Button button = (Button)sender;
			if (button == this.btup)
			{
				// A step that would pass the limit stops at it: with maximum 100, value 99.5 and
				// increment 1, a click gives 100.
				if (this.value >= this.maximum)
				{
					this.value = this.maximum;
				}
				else
				{
					this.value = Math.Min(this.value + this.increment, this.maximum);
				}
			}
			else if (button == this.btdown)
			{
				// This mirrors the up case: with minimum 0, value 0.5 and increment 1, a click
				// gives 0.
				if (this.value <= this.minimum)
				{
					this.value = this.minimum;
				}
				else
				{
					this.value = Math.Max(this.value - this.increment, this.minimum);
				}
			}
			// Setting Text raises textBox_TextChanged, which parses the string back into value, so
			// value always ends up as the parsed form of Convert.ToString.
			this.textBox.Text = Convert.ToString(this.value);
			// This re-raises the press as the panel's MouseDown.
			base.OnMouseDown(e);
		}

		private void textBox_KeyDown(object sender, KeyEventArgs e)
		{
			string text = this.textBox.Text;
			// KeyDown fires before the key's character reaches the box, so this parses the text as
			// it was before the keystroke; empty text leaves value unchanged here, unlike
			// TextChanged, and so does a lone minus or separator.
			double number;
			if (text != "" && double.TryParse(text, out number))
			{
				this.value = (float)number;
			}
			// This forwards the key to listeners on the panel's KeyDown.
			base.OnKeyDown(e);
		}
	}
}
