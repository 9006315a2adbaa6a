namespace FlexCel.Core
{
    /// <summary>
    /// A font of the workbook. <see cref="ExcelFile.GetFont"/> hands out a copy: change it and give
    /// it back with <see cref="ExcelFile.SetFont"/>.
    /// </summary>
    public class TFlxFont
    {
        /// <summary>
        /// Font name, for example "Calibri".
        /// </summary>
        public string Name;

        /// <summary>
        /// Height in twentieths of a point: 220 is 11 pt.
        /// </summary>
        public int Size20;

        /// <summary>
        /// Bold and the other styles.
        /// </summary>
        public TFlxFontStyles Style;

        internal TFlxFont(string aName, int aSize20)
        {
            Name = aName;
            Size20 = aSize20;
        }

        internal TFlxFont Clone()
        {
            return (TFlxFont)MemberwiseClone();
        }

        /// <summary>
        /// Fonts are equal when name, size and style are, so equal fonts share one entry of the
        /// font table.
        /// </summary>
        public override bool Equals(object obj)
        {
            TFlxFont f = obj as TFlxFont;
            return f != null && f.Name == Name && f.Size20 == Size20 && f.Style == Style;
        }

        public override int GetHashCode()
        {
            return Size20 ^ (int)Style;
        }
    }
}
