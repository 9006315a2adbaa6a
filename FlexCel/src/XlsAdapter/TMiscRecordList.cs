using FlexCel.Core;

namespace FlexCel.XlsAdapter
{
	/// <summary>
	/// Implements a list with misc record storage.
	/// </summary>
	/// <remarks>This record storage is a very broad, and its use is controlled at
	/// <see cref="T:FlexCel.XlsAdapter.TFixedRecordFactory">TFixedRecordFactory</see>
	///</remarks> 
    internal class TMiscRecordList: TBaseRecordList
	{
        /// <summary>
        /// Creates a new record storage for misc records.
        /// </summary>
        public TMiscRecordList() 
		{
		}
		
	}

    internal class TBoundSheetRecordList : TBaseRecordList
    {
        internal TBoundSheetRecordList()
            : base()
        {
            ItemType = typeof(TBoundSheetRecord);
        }
        /// <summary>
        /// Hides the base indexer to return typed records. The getter casts, so an entry of another
        /// type throws InvalidCastException.
        /// </summary>
        internal new TBoundSheetRecord this[int index]
        {
            get { return (TBoundSheetRecord)FList[index]; }
            set { SetThis(value, index); }
        }

        internal string GetSheetName(int index)
        {
            return this[index].SheetName;
        }

        internal void SetSheetName(int index, string Value)
        {
            this[index].SheetName = Value;
        }


        internal TXlsSheetVisible GetSheetVisible(int index)
        {
            // The low two bits hold visibility: 1 is hidden, 2 is very hidden, and both 0 and 3
            // read as visible.
            switch (this[index].OptionFlags & 3)
            {
                case 1: return TXlsSheetVisible.Hidden;
                case 2: return TXlsSheetVisible.VeryHidden;
                default: return TXlsSheetVisible.Visible;
            }
        }

        internal void SetSheetVisible(int index, TXlsSheetVisible Value)
        {
            byte OptionFlags = this[index].OptionFlags1;
            // 252 clears the two visibility bits and keeps the rest of the byte, so Visible ends
            // with both bits zero.
            OptionFlags &= 252;
            switch (Value)
            {
                case TXlsSheetVisible.Hidden: OptionFlags |= 1; break;
                case TXlsSheetVisible.VeryHidden: OptionFlags |= 2; break;
            }
            this[index].OptionFlags1 = OptionFlags;
        }
    }
}
