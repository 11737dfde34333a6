namespace Common.Controls
{
    /// <summary>
    /// ComboBox entry that shows a text and carries a value.
    /// </summary>
    public class ComboBoxItem<T>
    {
        private readonly string text;

        public ComboBoxItem(string text, T value)
        {
            this.text = text;
            this.Value = value;
        }

        /// <summary>The value behind the shown text.</summary>
        public T Value { get; set; }

        /// <summary>The text the ComboBox shows.</summary>
        public override string ToString()
        {
            return this.text;
        }
    }
}
