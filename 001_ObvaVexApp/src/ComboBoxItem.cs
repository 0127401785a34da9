/*
 * One item of the main window's combo boxes: the text shown and the value behind it, such as a
 * country's Chinese name and its two-letter code. ToString gives the text.
 */
namespace ObvaVex.App
{
    public class ComboBoxItem
    {
        public ComboBoxItem(string text, string value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; set; }

        public string Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
