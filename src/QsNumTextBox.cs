using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace VelbeTia
{
	/// <summary>
	/// The text field of QsNumericUpDown. It refuses every keystroke that would leave text
	/// that could not be read as a number in the current culture. Pasted text is not checked;
	/// QsNumericUpDown keeps its Value while the text is not a number.
	/// </summary>
	public class QsNumTextBox : TextBox
	{
		private bool hasNegatives;

		private int decimalNumbers;

		public bool HasNegatives
		{
			get
			{
				return this.hasNegatives;
			}
			set
			{
				this.hasNegatives = value;
			}
		}

		public int DecimalNumbers
		{
			get
			{
				return this.decimalNumbers;
			}
			set
			{
				this.decimalNumbers = value;
			}
		}

		public QsNumTextBox()
		{
			// The same defaults as QsNumericUpDown, whose constructor sets only its own fields.
			this.hasNegatives = true;
			this.decimalNumbers = 2;
			// Dark and borderless like the field QsNumericUpDown paints around it, with the text
			// where the disabled value is drawn.
			base.BorderStyle = BorderStyle.None;
			base.BackColor = Color.FromArgb(94, 94, 94);
			base.ForeColor = Color.FromArgb(201, 201, 201);
			base.TextAlign = HorizontalAlignment.Right;
		}

		/// <summary>
		/// Backspace and Delete are refused when the text they leave could not be read. They are
		/// checked here, where both the native box and Mono's act on them.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete)
			{
				int start = this.SelectionStart;
				int length = this.SelectionLength;
				if (length == 0 && e.KeyCode == Keys.Back && start > 0)
				{
					start--;
					length = 1;
				}
				else if (length == 0 && e.KeyCode == Keys.Delete && start < this.TextLength)
				{
					length = 1;
				}
				e.SuppressKeyPress = !this.IsNumber(this.Text.Remove(start, length));
			}
			base.OnKeyDown(e);
		}

		/// <summary>
		/// A typed character is refused when the text it would give could not be read.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (!char.IsControl(e.KeyChar))
			{
				string text = this.Text.Remove(this.SelectionStart, this.SelectionLength);
				e.Handled = !this.IsNumber(text.Insert(this.SelectionStart, e.KeyChar.ToString()));
			}
			base.OnKeyPress(e);
		}

		/// <summary>
		/// Empty, or digits with a minus only in front while HasNegatives and one decimal
		/// separator with at most DecimalNumbers digits after it while DecimalNumbers is above 0,
		/// and readable: a lone minus or separator is not.
		/// </summary>
		private bool IsNumber(string text)
		{
			if (text == string.Empty)
			{
				return true;
			}
			NumberFormatInfo format = NumberFormatInfo.CurrentInfo;
			string pattern = "^";
			if (this.hasNegatives)
			{
				pattern += "(" + Regex.Escape(format.NegativeSign) + ")?";
			}
			pattern += "[0-9]*";
			if (this.decimalNumbers > 0)
			{
				pattern += "(" + Regex.Escape(format.NumberDecimalSeparator) + "[0-9]{0," + this.decimalNumbers + "})?";
			}
			double number;
			return Regex.IsMatch(text, pattern + "$") && double.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, format, out number);
		}
	}
}
