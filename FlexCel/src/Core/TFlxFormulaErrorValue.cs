namespace FlexCel.Core
{
    /// <summary>
    /// Error values a cell or formula can hold. The numbers are the error codes of the file format.
    /// </summary>
    public enum TFlxFormulaErrorValue
    {
        /// <summary>#DIV/0!</summary>
        ErrDiv0 = 0x07,
        /// <summary>#VALUE!</summary>
        ErrValue = 0x0F,
        /// <summary>#NUM!</summary>
        ErrNum = 0x24,
        /// <summary>#N/A</summary>
        ErrNA = 0x2A
    }
}
