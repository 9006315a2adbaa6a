using System.Collections;
using System.Resources;
using FlexCel.Core;

namespace FlexCel.XlsAdapter
{
	/// <summary>
	/// Implements the storage for Shared Formulas.
	/// </summary>
	/// <remarks>
	/// <para>Shared formulas are very similar to hard formulas (<see cref="T:FlexCel.XlsAdapter.TFormulaRecord">TFormulaRecord</see>), so much
	/// code is just a copy there.
	/// </para>
	/// <para>Shared formulas are stored once per group, and not once per cell, and they are
	/// kept in the tokens list in CellTokens as reference points, like described in <see cref="T:FlexCel.XlsAdapter.TPtg">TPtg</see></para>. 
	/// <para>When the formula needs to be recalculated, it is translated temporarily back into a hard formula.</para>
    /// </remarks>
    internal class TShrFmlaRecordList
    {
        /// <summary>
        /// Keys are boxed ulong values, so lookups must pass a ulong. A boxed int with the same
        /// value does not match.
        /// </summary>
        private Hashtable FList;

        /// <summary>
        /// Creates a new record storage for shared formulas.
        /// </summary>
        internal TShrFmlaRecordList()		{FList = new Hashtable();}

        internal TSharedFormula this[ulong key]
        {
            get
            {
                // Returns null for an unknown key instead of throwing.
                return (TSharedFormula)FList[key];
            }
        }

        /// <summary>
        ///  Adds a new shared formula to the list.
        /// </summary>
        /// <param name="aSharedFormula">Shared formula to be added.</param>
        internal void Add(TSharedFormula aSharedFormula)
        {
            // The first formula stored under a key is kept. Later ones with the same key are
            // ignored, where Hashtable.Add would throw.
            if (FList.ContainsKey(aSharedFormula.Key)) return;
            FList.Add(aSharedFormula.Key, aSharedFormula);
        }

    }
}
