/*
 * Produces column captions of a named table for a full-dataset captions tag. The constructor opens
 * its own data source on the table and throws if the table is missing. Each evaluation returns the
 * caption at val.FullDataSetColumnIndex together with the total column count. That data source
 * belongs to this section and is disposed with it.
 */
using FlexCel.Core;

namespace FlexCel.Report   
{
	internal class TSectionDataSetFullCaptions: TOneSectionValue
	{ 
		TFlexCelDataSource FDataSource;

		internal TSectionDataSetFullCaptions(string aTagText, TOneCellValue aParent, string aTableName, int aStartFont, FlexCelReport fr): base(aTagText, aParent, TValueType.FullDataSetCaptions, aStartFont)
		{ 
			TDataSourceInfoList TabInfo = fr.GetDataTables();
			TDataSourceInfo TableInfo = TabInfo[aTableName];
			VirtualDataTable t = TableInfo == null ? null : TableInfo.Table;
			if (t == null)
				FlxMessages.ThrowException(FlxErr.ErrDataSetNotFound, aTableName, string.Empty);

			FDataSource = new TFlexCelDataSource(aTableName, t, fr.ExtraRelations, null, string.Empty);
		}

		protected override void EvaluateInternal(int RowAbs, int ColAbs, int RowOfs, int ColOfs, TValueAndXF val)
		{
			base.EvaluateInternal(RowAbs, ColAbs, RowOfs, ColOfs, val);
			// A table with zero columns gives a null value rather than asking for a caption that
			// doesn't exist.
			if (FDataSource.ColumnCount > 0)
				val.Value = FDataSource.ColumnCaption(val.FullDataSetColumnIndex);
			else val.Value = null;

			val.FullDataSetColumnCount = FDataSource.ColumnCount;
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					if (FDataSource != null)
						FDataSource.Dispose();
				}
			}

			finally
			{
				base.Dispose (disposing);
			}
		}


	}
}
