namespace peldadex.Classes
{
    /// <summary>
    /// An item of the COM port combo: the port alias as value, the shown text with its state.
    /// </summary>
    public class ComboboxItem
    {
        public string Value { get; set; }
        public string Text { get; set; }

        public ComboboxItem(string value, string text)
        {
            Value = value;
            Text = text;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
