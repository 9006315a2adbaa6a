/*
 * Keeps the workbook's external-sheet table as a list of entries, each holding a supporting-book
 * index and a first and last sheet. Load fills the list from a raw external-sheet record.
 * SaveToStream writes it back split into records of at most 1370 entries, and TotalSize gives the
 * byte count that SaveToStream produces. InsertSheets shifts or clears the sheet numbers of
 * entries that point to local supporting books when sheets are added or removed.
 * TSupBookRecordList holds the supporting-book records that InsertSheets consults.
 */
using System;
using System.Collections;

namespace FlexCel.XlsAdapter
{
    /// <summary>
    /// One six-byte entry of the table: supporting-book index and sheet range.
    /// </summary>
    internal class TExternRef
    {
        internal ushort SupBookRecord;
        internal int FirstSheet;
        internal int LastSheet;

        internal TExternRef(int aSupBookRecord, int aFirstSheet, int aLastSheet)
        {
            SupBookRecord = (ushort)aSupBookRecord;
            FirstSheet = aFirstSheet;
            LastSheet = aLastSheet;
        }

        /// <summary>
        /// Writes the three values as words in field order; sheet numbers above 65535 are truncated
        /// by the cast.
        /// </summary>
        internal void SaveToStream(IDataStream DataStream, TSaveData SaveData)
        {
            DataStream.Write16(SupBookRecord);
            DataStream.Write16((ushort)FirstSheet);
            DataStream.Write16((ushort)LastSheet);
        }
    }

    internal class TSupBookRecordList: TBaseRecordList
    {
        internal TSupBookRecordList()
        {
            ItemType = typeof(TSupBookRecord);
        }
        //---------------------------------------------------
        internal TSupBookRecord this[int index]
        {
            get {return (TSupBookRecord)FList[index];}
            set {SetThis(value, index);}
        }
        //---------------------------------------------------
        internal long TotalSize()
        {
            long Result = 0;
            for (int i = 0; i < Count; i++)
            {
                Result += this[i].TotalSize();
            }
            return Result;
        }
    }

	internal class TExternRefList
	{
        protected ArrayList FList;
        protected Type ItemType;

		internal TExternRefList()
		{
			FList = new ArrayList();
			ItemType = typeof(TExternRef); 
		}
		internal int Add(TExternRef a)
		{
            // The parameter type already limits what can be passed, so in practice only null fails
            // here, since IsInstanceOfType returns false for null.
            if (!ItemType.IsInstanceOfType(a))
            {
                throw new ArgumentException(XlsMessages.GetString(XlsErr.ErrValueMustBeA, 
                    ItemType.Name));                
            }
			int Result = FList.Add(a);
			return Result;
		}

        internal void Insert(int index, TExternRef a)
        {
            if (!ItemType.IsInstanceOfType(a))
            {
                throw new ArgumentException(XlsMessages.GetString(XlsErr.ErrValueMustBeA, 
                    ItemType.Name));                
            }
            FList.Insert(index, a);
        }
		//------------------------------
		//------------------------------
		protected void SetThis(TExternRef value, int index)
		{
			FList[index] = value;
		}	
		//------------------------------
		//------------------------------
		internal TExternRef this[int index]
		{
			get	{return (TExternRef)FList[index];}
			set	{SetThis(value, index);}
		}
		//---------------------------------------------------
		internal int Count 
		{
			get {return FList.Count;}
		}

		internal void Clear()
		{
			FList.Clear();
		}

		//---------------------------------------------------
		internal void Load(TExternSheetRecord aRecord)
		{
			// The first word is the entry count; i starts at 2 so the entry reads begin right
			// after it.
			int Count = BitOps.GetWord(aRecord.Data, 0);
			int i = 2;
			TxBaseRecord bb = aRecord;
			byte[] A = new byte[2]; byte[] B = new byte[2]; byte[] C = new byte[2];
			
			for (int j = 0; j < Count; j++)
			{
				BitOps.ReadMem(ref bb, ref i, A);
				BitOps.ReadMem(ref bb, ref i, B);
				BitOps.ReadMem(ref bb, ref i, C);

				// BitConverter combines the two bytes using the machine's byte order.
				TExternRef R = new TExternRef(BitConverter.ToUInt16(A, 0), 
					BitConverter.ToUInt16(B, 0), BitConverter.ToUInt16(C, 0));
				this.Add(R);
			}
		}

		internal void SaveToStream(IDataStream DataStream, TSaveData SaveData)
		{
			// An empty table is still written as one record holding just the count word.
			if (Count == 0)
			{
				DataStream.WriteHeader(0x17, 2);
				DataStream.Write16((ushort)Count);
				return;
			}

			// Each block holds up to 8220 data bytes, which is 1370 entries of 6 bytes; Blocks is
			// the index of the last block. Example: Count 2000 gives 11999 / 8220 = 1, so there
			// are two blocks: 1370 entries, then ((11999 % 8220) + 1) / 6 = 630.
			int Blocks = (6 * Count - 1) / 8220;
			for (int k = 0; k <= Blocks; k++)
			{
				int EntriesThisBlock = 0;
				if (k < Blocks) EntriesThisBlock = 1370;
				else EntriesThisBlock = (((6 * Count - 1) % 8220) + 1) / 6;
				
				int Size = EntriesThisBlock * 6;
				int Id = 0x3c;
				// Only the first block uses id 0x17 and carries the 2-byte count, so its size
				// grows by 2; later blocks use id 0x3c. For Count 2000 the sizes are 8222 and
				// 3780.
				if (k == 0)
				{
					Id = 0x17;
					Size += 2;
				}

				DataStream.WriteHeader((ushort)Id, (ushort)Size);
				if (k == 0) DataStream.Write16((ushort)Count);
				for (int i = k * 1370; i < (k * 1370 + EntriesThisBlock); i++)
				{
					this[i].SaveToStream(DataStream, SaveData);
				}
			}
		}
		//---------------------------------------------------
		internal long TotalSize()
		{
			// Must match SaveToStream: 4 header bytes per block, 2 for the count and 6 per entry,
			// so an empty table gives 4 + 2. For Count 2000: 2 + 2 * 4 + 12000 = 12010.
			if (Count == 0) return 6;
			return 2 + (((6 * Count - 1) / 8220) + 1) * 4 + 6 * Count;
		}
        //---------------------------------------------------
        internal void InsertSheets(int BeforeSheet, int SheetCount, TSupBookRecordList SupBooks)
        {
            // Only entries whose supporting-book index is in range and points to a local book are
            // changed.
            for (int i = 0; i < Count; i++)
            {
                int sup = this[i].SupBookRecord;
                if (sup >= 0 && sup < SupBooks.Count && SupBooks[sup].IsLocal)
                {
                    // This range is empty unless SheetCount is negative: with BeforeSheet 3 and
                    // SheetCount -2, references to sheets 3 and 4 become 0xffff.
                    if (this[i].FirstSheet >= BeforeSheet && this[i].FirstSheet < BeforeSheet - SheetCount) this[i].FirstSheet = 0xffff;
                    if (this[i].LastSheet >= BeforeSheet && this[i].LastSheet < BeforeSheet - SheetCount) this[i].LastSheet = 0xffff;

                    // Values 0xFFFE and 0xFFFF, including those just set, are left alone; other
                    // sheets at or after BeforeSheet move by SheetCount, so sheet 5 becomes 3 in
                    // the example above.
                    if (this[i].FirstSheet < 0xFFFE && this[i].FirstSheet >= BeforeSheet) BitOps.IncWord(ref this[i].FirstSheet, SheetCount, 0xFFFA);
                    if (this[i].LastSheet < 0xFFFE && this[i].LastSheet >= BeforeSheet) BitOps.IncWord(ref this[i].LastSheet, SheetCount, 0xFFFA);
                }
            }
        }
	}

    internal struct TSheetRange
    {
        internal int FirstSheet;
        internal int LastSheet;

        internal TSheetRange(int aFirstSheet, int aLastSheeet)
        {
            FirstSheet = aFirstSheet;
            LastSheet = aLastSheeet;
        }
    }
}
