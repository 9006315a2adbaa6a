using FlexCel.Core;

namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// Represents a set of boolean that indicate on each position if that name is referenced by any formula.
    /// </summary>
    internal class TDeletedRanges
    {
        /// <summary>
        /// Indicates if a name was referenced or not by any formula.
        /// </summary>
        private bool[] Refs;
        /// <summary>
        /// Offs[i] counts the names marked for delete at or before position i. For example, marking
        /// 2 and 5 out of 8 names gives 0,0,1,1,1,2,2,2.
        /// </summary>
        private int[] Offs;
        internal TReferences References;
        internal TNameRecordList Names;
        internal int Length;
        internal bool Update; //if any of the names in the chained list was deleted, we need to update the chain.

        internal TDeletedRanges(int NameCount, TReferences aReferences, TNameRecordList aNames)
        {
            Refs = new bool[NameCount];
            Offs = new int[NameCount];
            Length = NameCount;
            References = aReferences;
            Names = aNames;
            Update = false;
        }
        internal bool Referenced(int i) { return Refs[i]; }
        internal void Reference(int i) { Refs[i] = true; }
        internal bool NeedsUpdate
        {
            get
            {
                if (Length <= 0) return false;
                int iMax = Length - 1;
                if (iMax<0) return false;

                // Offs is cumulative, so its last entry is nonzero exactly when at least one name
                // was marked for delete.
                return Offs[iMax] != 0;
            }
        }


        internal void AddNameForDelete(int n)
        {
            for (int i = n; i < Length; i++)
                Offs[i]++;
        }

        internal int Offset(int n) {return Offs[n];}
        internal int Count { get { return Length; } }
    }
}
