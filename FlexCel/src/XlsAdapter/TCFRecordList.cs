/*
 * Keeps a typed list of conditional format records and passes range edits and format evaluation on
 * to each record in turn.
 */
using FlexCel.Core;

namespace FlexCel.XlsAdapter
{
	/// <summary>
	/// A list of conditional format records.
	/// </summary>
	internal class TCFRecordList: TBaseRecordList
	{
		internal TCFRecordList()
		{
			ItemType = typeof(TCFRecord);
		}

		internal TCFRecord this[int index]
		{
			get {return (TCFRecord)FList[index];}
			set {SetThis(value, index);}
		}

		/// <summary>
		/// Forwards the insert to each record, so every rule updates its own ranges.
		/// </summary>
		internal void ArrangeInsertRange(TXlsCellRange CellRange, int FmlaRow, int FmlaCol, int aRowCount, int aColCount, TSheetInfo SheetInfo)
		{
			for (int i = 0; i < Count; i++)
			{
				this[i].ArrangeInsertRange(CellRange, FmlaRow, FmlaCol, aRowCount, aColCount, SheetInfo);
			}
		}

		internal void ArrangeMoveRange(TXlsCellRange CellRange, int FmlaRow, int FmlaCol, int NewRow, int NewCol, TSheetInfo SheetInfo)
		{
			for (int i = 0; i < Count; i++)
			{
				this[i].ArrangeMoveRange(CellRange, FmlaRow, FmlaCol, NewRow, NewCol, SheetInfo);
			}
		}

		/// <summary>
		/// Rules are tried in list order, and only the first rule whose Evaluate returns true
		/// changes Format; with rules A and B both true, only A is applied.
		/// </summary>
		internal void ConditionallyModifyFormat(TFlxFormat Format, ExcelFile aXls, int aSheetIndex, int RowOffset, int ColOffset)
		{
			for (int i = 0; i < Count; i++)
			{
				var CF = this[i];
				if (CF.Evaluate(aXls, aSheetIndex, RowOffset, ColOffset))
				{
					CF.ModifyFormat(Format);
					break;
				}
			}
		}

		/// <summary>
		/// Records are appended without clearing the list, and the count check runs before any
		/// record is added, so an oversized array adds nothing.
		/// </summary>
		internal void LoadFrom(TConditionalFormatRule[] Fmt, TCellList CellList)
		{
			if (Fmt.Length > XlsConsts.MaxCFRules) XlsMessages.ThrowException(XlsErr.ErrTooManyCFRules);

			for (int i = 0; i < Fmt.Length; i++)
			{
				Add(TCFRecord.LoadFrom(Fmt[i], CellList.GetWorkbook));
			}
		}


	}
}
