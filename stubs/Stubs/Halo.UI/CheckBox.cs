/*
 * Stand-in for the Halo.UI skin library's CheckBox, written from the program's callers
 * (MainForm's speed-up box). It is the standard check box; CheckBoxText is the text shown beside
 * the box.
 */

namespace Halo.UI.Controls
{
    public class CheckBox : System.Windows.Forms.CheckBox
    {
        public string CheckBoxText
        {
            get { return Text; }
            set { Text = value; }
        }
    }
}
