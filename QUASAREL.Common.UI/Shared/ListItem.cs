/*
 * Pairs a value with display text; ToString returns Text when Verify.String accepts it, otherwise
 * an empty string.
 */
namespace QUASAREL.Common.UI.Shared
{
    public class ListItem
    {
        public ListItem()
        {
        }

        public ListItem(object value, string text)
        {
            Value = value;
            Text = text;
        }

        public object Value { get; set; }

        public string Text { get; set; }

        public override string ToString()
        {
            return Verify.String(Text) ? Text : "";
        }
    }
}
