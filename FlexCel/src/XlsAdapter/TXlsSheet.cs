using System.Collections.Generic;

namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// One worksheet: its name, its cells in row and column order, and its column formats and
    /// widths (-1 where none was set). Rows and columns count from 1.
    /// </summary>
    internal class TXlsSheet
    {
        internal const int MaxColumns = 256;

        internal string Name;
        internal readonly SortedDictionary<long, TXlsCell> Cells = new SortedDictionary<long, TXlsCell>();
        internal readonly int[] ColXF = new int[MaxColumns + 1];
        internal readonly int[] ColWidth = new int[MaxColumns + 1];

        internal TXlsSheet(string aName)
        {
            Name = aName;
            for (int i = 0; i <= MaxColumns; i++)
            {
                ColXF[i] = -1;
                ColWidth[i] = -1;
            }
        }

        internal static long Key(int row, int col)
        {
            return ((long)row << 16) | (long)col;
        }

        internal static int KeyRow(long key)
        {
            return (int)(key >> 16);
        }

        internal static int KeyCol(long key)
        {
            return (int)(key & 0xFFFF);
        }

        /// <summary>
        /// The cell at row, col; a new cell takes the column's format, or the default one.
        /// </summary>
        internal TXlsCell GetOrAddCell(int row, int col)
        {
            long k = Key(row, col);
            TXlsCell Result;
            if (!Cells.TryGetValue(k, out Result))
            {
                Result = new TXlsCell(ColXF[col] >= 0 ? ColXF[col] : 0);
                Cells.Add(k, Result);
            }
            return Result;
        }
    }
}
