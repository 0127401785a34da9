/*
 * Stand-in for the Halo.UI skin library's TextBoxEx, written from the program's callers (the
 * keyword, filter and crawl boxes in MainForm). It is the standard text box, made to accept the
 * transparent BackColor its designer sets. Caption is the box's text (the designer presets the
 * exclusion words through it). The skin's decorations (border and shadow colours, rounded corners,
 * fore image and watermark) are kept as set but not drawn.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Halo.UI.Controls
{
    public class TextBoxEx : TextBox
    {
        public TextBoxEx()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        public Color BorderColor { get; set; }

        public Color ShadowColor { get; set; }

        public int Radius { get; set; }

        public Image ForeImage { get; set; }

        public string WaterMark { get; set; }

        public Color WaterMarkColor { get; set; }
    }
}
