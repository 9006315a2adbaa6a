/*
 * Holds note records and passes drawing-id and drawing-offset fixes to each one in list order,
 * along with the row and sheet it is given.
 */
namespace FlexCel.XlsAdapter
{
	/// <summary>
	/// A collection of TNoteREcord, Sorted by Row, Column
	/// </summary>
	internal class TNoteRecordList: TBaseRowColRecordList
	{
		internal TNoteRecordList(): base()
		{
			ItemType = typeof(TNoteRecord);
		}

		/// <summary>
		/// Reads cast each entry to TNoteRecord, and writes go through SetThis instead of straight
		/// into FList.
		/// </summary>
		internal new TNoteRecord this[int index]
		{
			get
			{
				return (TNoteRecord)FList[index];
			}
			set
			{
				SetThis(value, index);
			}
		}

		internal void FixDwgIds(TDrawing Drawing, int Row, TSheet sSheet)
		{
			for (int i = 0; i < Count; i++)
			{
				this[i].FixDwgIds(Drawing, Row, sSheet);
			}
		}

		internal void FixDwgOfs(int Row, TSheet dSheet)
		{
			for (int i = 0; i < Count; i++)
			{
				this[i].FixDwgOfs(Row, dSheet);
			}
		}
	}
}
