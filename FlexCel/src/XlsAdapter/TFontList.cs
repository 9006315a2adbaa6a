using System.Collections.Generic;
using FlexCel.Core;

namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// The font table of a workbook. Formats refer to its fonts by index.
    /// </summary>
    internal class TFontList : IFlexCelFontList
    {
        private readonly List<TFlxFont> FList = new List<TFlxFont>();

        public TFlxFont GetFont(int fontIndex)
        {
            return FList[fontIndex];
        }

        public int FontCount
        {
            get { return FList.Count; }
        }

        /// <summary>
        /// Returns the index of an equal font, adding a copy of aFont when there is none.
        /// </summary>
        public int AddFont(TFlxFont aFont)
        {
            int Result = FList.IndexOf(aFont);
            if (Result >= 0) return Result;
            FList.Add(aFont.Clone());
            return FList.Count - 1;
        }

        internal void SetFont(int fontIndex, TFlxFont aFont)
        {
            FList[fontIndex] = aFont.Clone();
        }
    }
}
