/*
 * Builds and shows one window laid out with the library's controls. The window has a header panel
 * holding a label, three toggle buttons set edge to edge, a vertical separator and a glyph button,
 * then a two-page tab control and a status bar docked at the bottom. InitializeComponent first
 * creates all the controls and suspends layout on the containers. It then sets properties and
 * nests the children, and resumes layout at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VelbeTia.Example
{
    /// <summary>
    /// One form that shows each of the library's controls, built the way a designer-made form is.
    /// </summary>
    public class ExampleForm : Form
    {
        private QsFormHead formHead;
        private QsLabel label;
        /// <summary>
        /// The three buttons sit edge to edge: 16+80=96 and 96+80=176. Only their outer corners
        /// keep rounding, so together they read as one segmented row.
        /// </summary>
        private QsTcheckButton leftButton;
        private QsTcheckButton middleButton;
        private QsTcheckButton rightButton;
        private QsSeparatorV separator;
        private QsCheckButton checkButton;
        private QsNumericUpDown numericUpDown;
        private QsNumericUpDown disabledUpDown;
        private QsTabs tabs;
        private TabPage generalPage;
        private TabPage optionsPage;
        private QsTabGroup tabGroup;
        private QsStatusBar statusBar;

        public ExampleForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.formHead = new QsFormHead();
            this.label = new QsLabel();
            this.leftButton = new QsTcheckButton();
            this.middleButton = new QsTcheckButton();
            this.rightButton = new QsTcheckButton();
            this.separator = new QsSeparatorV();
            this.checkButton = new QsCheckButton();
            this.numericUpDown = new QsNumericUpDown();
            this.disabledUpDown = new QsNumericUpDown();
            this.tabs = new QsTabs();
            this.generalPage = new TabPage();
            this.optionsPage = new TabPage();
            this.tabGroup = new QsTabGroup();
            this.statusBar = new QsStatusBar();
            this.formHead.SuspendLayout();
            this.tabs.SuspendLayout();
            this.generalPage.SuspendLayout();
            this.SuspendLayout();
            //
            // formHead
            //
            this.formHead.Controls.Add(this.label);
            this.formHead.Controls.Add(this.leftButton);
            this.formHead.Controls.Add(this.middleButton);
            this.formHead.Controls.Add(this.rightButton);
            this.formHead.Controls.Add(this.separator);
            this.formHead.Controls.Add(this.checkButton);
            this.formHead.HeadText = "VelbeTia controls";
            this.formHead.Location = new Point(10, 10);
            this.formHead.Size = new Size(460, 110);
            //
            // label
            //
            this.label.Location = new Point(16, 40);
            this.label.Size = new Size(220, 20);
            this.label.Text = "Buttons that stay pressed:";
            this.label.TextAlign = ContentAlignment.MiddleLeft;
            //
            // leftButton
            //
            this.leftButton.ButtonText = "Left";
            this.leftButton.CornerBottomRight = false;
            this.leftButton.CornerTopRight = false;
            this.leftButton.Location = new Point(16, 66);
            this.leftButton.Size = new Size(80, 30);
            //
            // middleButton
            //
            this.middleButton.ButtonText = "Middle";
            this.middleButton.CheckState = CheckState.Checked;
            this.middleButton.CornerBottomLeft = false;
            this.middleButton.CornerBottomRight = false;
            this.middleButton.CornerTopLeft = false;
            this.middleButton.CornerTopRight = false;
            this.middleButton.Location = new Point(96, 66);
            this.middleButton.Size = new Size(80, 30);
            //
            // rightButton
            //
            this.rightButton.ButtonText = "Right";
            this.rightButton.CornerBottomLeft = false;
            this.rightButton.CornerTopLeft = false;
            this.rightButton.Location = new Point(176, 66);
            this.rightButton.Size = new Size(80, 30);
            //
            // separator
            //
            this.separator.Location = new Point(272, 40);
            this.separator.Size = new Size(3, 56);
            //
            // checkButton
            //
            this.checkButton.GlyphEnabled = CreateGlyph();
            this.checkButton.Location = new Point(290, 66);
            this.checkButton.Size = new Size(30, 30);
            //
            // numericUpDown
            //
            this.numericUpDown.DecNumbers = 1;
            this.numericUpDown.FieldWidth = 60;
            this.numericUpDown.Increment = 0.5f;
            this.numericUpDown.Location = new Point(10, 10);
            this.numericUpDown.Maximum = 10f;
            this.numericUpDown.Minimum = -10f;
            this.numericUpDown.Value = 2.5f;
            //
            // disabledUpDown
            //
            this.disabledUpDown.Enabled = false;
            this.disabledUpDown.FieldWidth = 60;
            this.disabledUpDown.Location = new Point(10, 40);
            this.disabledUpDown.Value = 42f;
            //
            // tabs
            //
            this.tabs.Controls.Add(this.generalPage);
            this.tabs.Controls.Add(this.optionsPage);
            this.tabs.Location = new Point(10, 130);
            this.tabs.Size = new Size(460, 160);
            //
            // generalPage
            //
            this.generalPage.BackColor = Color.FromArgb(77, 77, 77);
            this.generalPage.Controls.Add(this.numericUpDown);
            this.generalPage.Controls.Add(this.disabledUpDown);
            this.generalPage.Controls.Add(this.tabGroup);
            this.generalPage.Text = "General";
            //
            // optionsPage
            //
            this.optionsPage.BackColor = Color.FromArgb(77, 77, 77);
            this.optionsPage.Text = "Options";
            //
            // tabGroup
            //
            this.tabGroup.CaptionText = "Tab group";
            this.tabGroup.Location = new Point(200, 10);
            this.tabGroup.Size = new Size(200, 90);
            //
            // statusBar
            //
            this.statusBar.Dock = DockStyle.Bottom;
            this.statusBar.Size = new Size(480, 22);
            //
            // ExampleForm
            //
            this.BackColor = Color.FromArgb(77, 77, 77);
            this.ClientSize = new Size(480, 322);
            this.Controls.Add(this.formHead);
            this.Controls.Add(this.tabs);
            this.Controls.Add(this.statusBar);
            this.Text = "VelbeTia example";
            this.formHead.ResumeLayout(false);
            this.generalPage.ResumeLayout(false);
            this.tabs.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A 16x16 glyph for the QsCheckButton: a light disc.
        /// </summary>
        private static Image CreateGlyph()
        {
            Bitmap glyph = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(glyph))
            using (Brush brush = new SolidBrush(Color.FromArgb(201, 201, 201)))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                // The disc is inset 2 px in the 16x16 bitmap, since 2+12+2=16.
                g.FillEllipse(brush, 2, 2, 12, 12);
            }
            return glyph;
        }

        [STAThread]
        private static void Main()
        {
            // This must run before any control is created.
            Application.EnableVisualStyles();
            Application.Run(new ExampleForm());
        }
    }
}
