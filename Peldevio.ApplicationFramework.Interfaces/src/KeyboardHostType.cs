namespace Peldevio.ApplicationFramework.Interfaces
{
    /// <summary>
    /// Enumeration of the supported keyboard types.
    /// </summary>
    public enum KeyboardHostType
    {
        /// <summary>
        /// Bit flag values, so a value can hold both keyboard types.
        /// </summary>
        PeldevioOnScreenKeyboard = 1 << 0,
        SoftwareInputPanel = 1 << 1
    }
}
