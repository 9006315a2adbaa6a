namespace FlexCel.Core
{
    /// <summary>
    /// A cell format. <see cref="ExcelFile.GetDefaultFormat"/> hands out a copy: change it and add
    /// it with <see cref="ExcelFile.AddFormat"/>, which gives the index to use in cells and columns.
    /// </summary>
    public class TFlxFormat
    {
        /// <summary>
        /// The font of the cell.
        /// </summary>
        public TFlxFont Font;

        /// <summary>
        /// Horizontal alignment.
        /// </summary>
        public THFlxAlignment HAlignment;

        /// <summary>
        /// Number format, for example "dd/mm/yy hh:mm:ss". Empty is the general format.
        /// </summary>
        public string Format;

        internal TFlxFormat(TFlxFont aFont)
        {
            Font = aFont;
            Format = string.Empty;
        }

        internal TFlxFormat Clone()
        {
            TFlxFormat Result = (TFlxFormat)MemberwiseClone();
            Result.Font = Font.Clone();
            return Result;
        }
    }
}
