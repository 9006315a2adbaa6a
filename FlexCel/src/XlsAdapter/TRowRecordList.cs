/*
 * Keeps one row record per sheet row in a list indexed by row number, where a null slot means the
 * row has no record. Setters such as height, options and collapse create the record first through
 * AddRow, while readers test HasRow and return defaults for missing rows. Conditional formatting
 * for rows without a record goes to a separate hashtable keyed by row. Inserts, deletes and moves
 * shift whole slots so each record stays at its row's index.
 */
using System.Collections;
using FlexCel.Core;

namespace FlexCel.XlsAdapter
{
	/// <summary>
	/// Implements a list with storage of row records.
	/// </summary>
	/// <remarks>
	/// It contains methods to handle sub objects as <see cref="T:FlexCel.XlsAdapter.TRowRecord">TRowRecord</see>
	/// or <see cref="T:FlexCel.XlsAdapter.TDbCellCondFmtRecord">TDbCellCondFmtRecord</see>.
	///</remarks> 
	/// <seealso cref="T:FlexCel.XlsAdapter.TFixedRecordFactory">TFixedRecordFactory</seealso>
	internal class TRowRecordList: TBaseRowColRecordList
	{
        internal Hashtable EmptyRowCF = new Hashtable(); //as rows are created and deleted, it is possible lot of CF info is lost. Don't want to move ever CF info, so we keep empty rows cf here
        /// <summary>
        /// Creates a new record storage for row records.
        /// </summary>
		internal TRowRecordList()
		{
			ItemType = typeof(TRowRecord);
		}

        /// <summary>
        /// Throws for a null slot, so code that may reach an empty row checks HasRow first or reads
        /// FList directly.
        /// </summary>
        internal new TRowRecord this[int index]
        {
            get
            {
                if (FList[index] == null)
                {
                    int ErrId = (int)XlsErr.ErrNullObject;
                    XlsMessages.ThrowException((XlsErr)ErrId, index);
                }
                return (TRowRecord)FList[index];
            }
            set { SetThis(value, index); }
        }

        /// <summary>
        /// Inside the list the slot must be empty, or ErrDupRow is thrown. Past the end, nulls pad
        /// the list up to Row; with Count 3 and Row 5, nulls go to 3 and 4 and the record to 5.
        /// </summary>
        internal int AddRecord(int Row, TRowRecord aRecord)
        {
            if (Row < Count)
            {
                if ((TRowRecord)FList[Row] == null)
                {
                    this[Row] = aRecord;
                }
                else XlsMessages.ThrowException(XlsErr.ErrDupRow);
                return Row;
            }
            for (int i = Count; i < Row; i++) Add(null);
            return Add(aRecord);
        }

        internal bool HasRow(int index)
        {
            return !(index < 0 || index >= Count || FList[index] == null);

        }

        /// <summary>
        /// GetCondFmt and SetCondFmt use EmptyRowCF only when the row has no record.
        /// </summary>
        internal TCellCondFmt[] GetCondFmt(int aRow)
        {
            if (HasRow(aRow)) return ((TRowRecord)FList[aRow]).CondFmt;
            else return (TCellCondFmt[])EmptyRowCF[aRow];
        }

        internal void SetCondFmt(int aRow, TCellCondFmt[] fmt)
        {
            if (HasRow(aRow)) ((TRowRecord)FList[aRow]).CondFmt = fmt;
            else EmptyRowCF[aRow] = fmt;
        }

        internal void CleanCF()
        {
            EmptyRowCF.Clear();
            for (int i = FList.Count - 1; i >= 0; i--)
            {
                if (FList[i] != null) ((TRowRecord)FList[i]).CondFmt = null;
            }
        }
        

        internal void AddRow(int index)
        {
            if (HasRow(index)) return;

            TRowRecord r = new TRowRecord();
            AddRecord(index, r);
        }

        /// <summary>
        /// Inserts aCount copies of rows FirstRow..LastRow starting at DestRow. A slot gets null
        /// when the source row is missing or CopyMode is None.
        /// </summary>
        internal void InsertAndCopyRows(int FirstRow, int LastRow, int DestRow, int aCount, TRangeCopyMode CopyMode, TSheetInfo SheetInfo)
        {
            int Dest = DestRow;
            int RowOffset = 0;

            for (int i = 1; i <= aCount; i++)
            {
				for (int RowIndex=FirstRow; RowIndex<=LastRow; RowIndex++)
				{
                    TRowRecord rFrom = null;
                    if (RowIndex + RowOffset < Count && HasRow(RowIndex + RowOffset) && CopyMode != TRangeCopyMode.None)
                    {
                        rFrom = (TRowRecord)TBaseRecord.Clone(this[RowIndex + RowOffset], SheetInfo);
                    }

                    // Pads with nulls so Insert is valid when Dest lies past the end.
                    for (int j = Count; j < Dest; j++) Add(null);
                    Insert(Dest, rFrom);

					Dest ++;
                    // When the source is at or below the destination, each insert pushes it down
                    // one row. With FirstRow 5 and DestRow 2, row 5 is read from 6 after the first
                    // insert.
                    if (FirstRow >= DestRow) RowOffset++;
				}
            }
        }

        /// <summary>
        /// The caller must ensure row aRow-1 exists. KeepTogether on that row is cleared if any row
        /// in the range is missing or has a different value.
        /// </summary>
        internal void BreakPages(int aRow, int aRowCount)
        {
            int KeepTogether = this[aRow - 1].KeepTogether;
            for (int i = aRow; i < aRow + aRowCount; i++)
            {
                if (!HasRow(i)||this[i].KeepTogether != KeepTogether)
                {
                    this[aRow - 1].KeepTogether = 0;
                    return;
                }
            }
        }

        internal void DeleteRows(int aRow, int aRowCount, TSheetInfo SheetInfo)
        {
            // Runs before removal, because BreakPages reads the rows about to be deleted.
            if (HasRow(aRow - 1) && this[aRow - 1].KeepTogether > 0) BreakPages(aRow, aRowCount);

            // Clamps to Count, so a range past the last stored row removes only existing slots.
            int iMax = aRow + aRowCount;
            if (iMax > Count)
                iMax = Count;

            // Goes backwards so RemoveAt does not shift indices not yet visited; OnDelete runs
            // only for non-null slots.
            for (int i = iMax - 1; i >= aRow; i--)
            {
                if (HasRow(i))
                    OnDelete(this[i], i);
                FList.RemoveAt(i);
            }
        }

        internal void MoveRows(TXlsCellRange CellRange, int NewRow, TSheetInfo SheetInfo)
        {
            if (CellRange.Top == NewRow) return;
            for (int i = CellRange.Top; i <= CellRange.Bottom; i++)
            {
                // Moving up goes top-down and moving down goes bottom-up, so no source is
                // overwritten before it moves. With Top 2, Bottom 4 and NewRow 3, k runs 4, 3, 2
                // to targets 5, 4, 3.
                int k = CellRange.Top > NewRow ? i : CellRange.Bottom - i + CellRange.Top;
                int n = k + NewRow - CellRange.Top;

                // Clears the target first because AddRecord throws on an occupied slot.
                if (HasRow(n)) this[n] = null;
                if (HasRow(k))
                {
                    AddRecord(n, (TRowRecord)FList[k]);
                    this[k] = null;
                }
            }

        }

        internal int RowHeight(int aRow)
        {
            if(!HasRow(aRow))return 0;
            return (int)this[aRow].Height;
        }

        /// <summary>
        /// Creates the row if needed; any explicit height also makes it manual.
        /// </summary>
        internal void SetRowHeight(int aRow, int Height)
        {
            AddRow(aRow);
            this[aRow].Height = (ushort)Height;
            this[aRow].ManualHeight();
        }

        internal void AutoRowHeight(int aRow, bool Value)
        {
            if (HasRow(aRow))
            {
                if (Value) this[aRow].AutoHeight();
                else this[aRow].ManualHeight();
            }

        }

        internal bool IsAutoRowHeight(int aRow)
        {
            // Rows without a record count as auto height.
            if (!HasRow(aRow)) return true;
            return this[aRow].IsAutoHeight();
        }

        internal int RowOptions(int aRow)
        {
            if (HasRow(aRow))
                return this[aRow].GetOptions();
            else return 0;
        }

		internal void SetRowOptions(int aRow, int aOptions)
		{
			AddRow(aRow);
			this[aRow].SetOptions(aOptions);
		}

        internal void CollapseRows(int aRow, int Level, TCollapseChildrenMode CollapseChildren, bool IsNode)
        {
            AddRow(aRow);
            this[aRow].Collapse(Level, CollapseChildren, IsNode);
        }

        /// <summary>
        /// Only stored rows add to the size.
        /// </summary>
        internal override long TotalRangeSize(TXlsCellRange CellRange)
        {
            long TotalSize = 0;
            for (int Row = CellRange.Top; Row <= CellRange.Bottom; Row++)
                if (HasRow(Row)) TotalSize += this[Row].TotalSize();
            return TotalSize;
        }

        /// <summary>
        /// Stores the highest outline level of any stored row, or 0 if none has a level.
        /// </summary>
        internal void CalcGuts(TGutsRecord Guts)
        {
            int Level = 0;
            for (int i = Count - 1; i >=0; i--)
            {
                TRowRecord r = (TRowRecord)FList[i];
                if (r != null)
                {
                    int ThisLevel = r.GetRowOutlineLevel();
                    if (ThisLevel > Level)
                        Level = ThisLevel;
                }
            }
            Guts.RowLevel = Level;
        }
    }
}
