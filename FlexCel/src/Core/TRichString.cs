namespace FlexCel.Core
{
    /// <summary>
    /// The text of a cell.
    /// </summary>
    public sealed class TRichString
    {
        private readonly string FValue;

        /// <summary>
        /// Creates a text; null is kept as an empty text.
        /// </summary>
        public TRichString(string aValue)
        {
            FValue = aValue == null ? string.Empty : aValue;
        }

        /// <summary>
        /// The plain text.
        /// </summary>
        public override string ToString()
        {
            return FValue;
        }
    }
}
