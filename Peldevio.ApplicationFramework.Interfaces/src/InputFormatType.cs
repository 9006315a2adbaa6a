namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Textbox input format
    /// </summary>
    public enum InputFormatType
    {
        /// <summary>
        /// Numeric is zero, so a default value means numeric input.
        /// </summary>
        Numeric = 0x00,
        AlphaNumeric = 0x01
    }
}
