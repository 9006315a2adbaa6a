namespace FlexCel.Core
{
    /// <summary>
    /// Whether a sheet shows in the sheet tabs.
    /// </summary>
    public enum TXlsSheetVisible
    {
        /// <summary>Shown.</summary>
        Visible,
        /// <summary>Hidden; the user can show it again.</summary>
        Hidden,
        /// <summary>Hidden; only code can show it again.</summary>
        VeryHidden
    }
}
