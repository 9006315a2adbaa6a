using System;
using System.Collections;

namespace FlexCel.XlsAdapter
{
	/// <summary>
	/// A list of TBaseRecord, with a list of events that are called on Add, Delete, 
	/// Change and saving to a Stream.
	/// </summary>
	/// <remarks>
	/// Inherit this class to customize the behavior of your record lists.
	/// </remarks>
	internal class TBaseRecordList: ISaveBiff8
	{
		protected bool FSorted;
		protected ArrayList FList;
		protected Type ItemType;

		internal TBaseRecordList()
		{
			FSorted = true; //empty list is sorted
			FList = new ArrayList();
			ItemType = typeof(TBaseRecord);
		}

		internal int Add(TBaseRecord a)
		{
			int Result = FList.Add(a);
			OnAdd(a, this.Count - 1);
			if (FSorted)
			{
				// The base AddUnSorts always returns true, so every Add marks the list unsorted
				// unless a subclass overrides it.
				if (AddUnSorts(a)) FSorted = false;
			}
			return Result;
		}

		internal void Insert(int index, TBaseRecord a)
		{
			FList.Insert(index, a);
			OnAdd(a, index);
		}

		protected virtual void SetThis(TBaseRecord value, int index)
		{
			// The old record is reported as deleted before it is overwritten. Null slots are
			// skipped in both directions.
			if (FList[index] != null) OnDelete((TBaseRecord)FList[index], index);
			FList[index] = value;
			FSorted = false;
			if (value != null) OnAdd(value, index);
		}

		internal TBaseRecord this[int index]
		{
			get
			{
				return (TBaseRecord)FList[index];
			}
			set
			{
				SetThis(value, index);
			}
		}

		internal virtual void Delete(int Index)
		{
			// OnDelete runs before RemoveAt so the handler still sees the record at Index.
			OnDelete((TBaseRecord)FList[Index], Index);
			FList.RemoveAt(Index);
		}

		internal virtual void OnAdd(TBaseRecord r, int index)
		{
		}

		/// <summary>
		/// This function should return true if the list is unsorted after an insertion of r. Used only to increase speed, no real
		/// effect on the behavior of the list.
		/// </summary>
		internal virtual bool AddUnSorts(TBaseRecord r)
		{
			return true;
		}

		internal virtual void OnDelete(TBaseRecord r, int index)
		{
		}

		internal int Count {get {return FList.Count;}}

		public virtual void Clear()
		{
			for (int i = 0; i < Count; i++)
				OnDelete((TBaseRecord)FList[i], i);
			FList.Clear();
		}

		internal virtual void Sort()
		{
			FList.Sort();
			FSorted = true;
		}

		/// <summary>
		/// Search for a record in a sorted list.
		/// </summary>
		/// <returns>True if the record is found. Index returns the index of the record if it is found, or the index where the item should 
		/// be inserted if the record is not found.
		/// </returns>
		internal bool Find(TBaseRecord aRecord, ref int Index)
		{
			// Find sorts first because a binary search only gives a valid answer on a sorted list.
			// Elements are compared through their own IComparable, since no comparer is passed.
			if (!FSorted) Sort();
			Index = FList.BinarySearch(0, FList.Count, aRecord, null);
			bool Result = Index >= 0;
			// A miss comes back as the complement of the insertion point. For example, -3 becomes
			// 2.
			if (Index < 0) Index = ~Index;
			return Result;
		}

		protected virtual TBaseRecord CloneRecord(TBaseRecord br, TSheetInfo SheetInfo)
		{
			return TBaseRecord.Clone(br, SheetInfo);
		}

		internal virtual void CopyFrom(TBaseRecordList aBaseRecordList, TSheetInfo SheetInfo)
		{
			// Copying a list into itself would make Count grow with every Add, so the loop below
			// would never end.
			if (aBaseRecordList != null && aBaseRecordList.FList == FList)
			{
				XlsMessages.ThrowException(XlsErr.ErrInternal);		
			}

			if (aBaseRecordList != null)
			{
				// Capacity is grown once for the whole copy instead of once per added record.
				FList.Capacity += aBaseRecordList.Count;
				for (int i = 0; i < aBaseRecordList.Count; i++)
				{
					TBaseRecord br = CloneRecord(aBaseRecordList[i], SheetInfo);
					Add(br);
				}
			}
		}

		internal virtual long TotalSize
		{
			get
			{
				int TotalSize = 0;
				for (int i = this.Count - 1; i >= 0; i--)
				{
					TBaseRecord Record = (TBaseRecord)FList[i];
					// Null slots add nothing to the size. They are also skipped when saving.
					if (Record != null)
					{
						TotalSize += Record.TotalSize();
					}
				}
				return TotalSize;
			}
		}

		internal virtual long TotalSizeNoHeaders
		{
			get
			{
				int TotalSize = 0;
				for (int i = this.Count - 1; i >= 0; i--)
				{
					TBaseRecord Record = (TBaseRecord)FList[i];
					if (Record != null)
					{
						TotalSize += Record.TotalSizeNoHeaders();
					}
				}
				return TotalSize;
			}
		}

		public virtual void SaveToStream(IDataStream DataStream, TSaveData SaveData, int Row)
		{
			int tc = this.FList.Count;
			for (int i = 0; i < tc; i++)
			{
				TBaseRecord Record = (TBaseRecord)(FList[i]);
				if (Record != null)
				{
					Record.SaveToStream(DataStream, SaveData, Row);
				}
			}
		}

		public virtual void SaveToPxl(TPxlStream PxlStream, int Row, TPxlSaveData SaveData)
		{
			int tc = FList.Count;
			for (int i = 0; i < tc; i++)
			{
				TBaseRecord Record = (TBaseRecord)(FList[i]);
				if (Record != null)
				{
					Record.SaveToPxl(PxlStream, Row, SaveData);
				}
			}
		}
	}
}
