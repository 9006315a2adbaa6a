/*
 * Reads one cell of a dataset at a row and a column that are computed as expressions. The tag
 * takes a dataset name, a row, a column and an optional default. Create finds the dataset through
 * the SearchBand chain, or else adds a new ignored detail band under the current band, and then
 * compiles the row and column expressions against that band. Evaluation indexes the data source by
 * position and does not use its current record.
 */
using System;
using FlexCel.Core;
using System.Collections;

namespace FlexCel.Report
{
	internal class TSectionDbValue: TOneSectionValue
	{
		protected TBand FBand;
		protected TRPNExpression DataSetColumn;
		protected TRPNExpression DataSetRow;
		TRichString DefaultValue;

		protected TSectionDbValue(string aTagText, TOneCellValue aParent, TBand aBand, TRPNExpression aDataSetRow, TRPNExpression aDataSetColumn, TRichString aDefaultValue, TValueType aValueType): base(aTagText, aParent, aValueType, -1)
		{ 
			FBand = aBand;
			DataSetColumn = aDataSetColumn;
			DataSetRow = aDataSetRow;
			DefaultValue = aDefaultValue;
		}

		internal new static TOneSectionValue Create(ExcelFile Workbook, TStackData Stack, int XF1, TOneCellValue aParent, TRichString aTagText, TRichString aTagParams, TBand aCurrentBand, FlexCelReport fr)
		{
			TRichString[] Params = new TRichString[4];

			TCellParser.ParseParams(aTagText, aTagParams, Params, true);

			// The first three parameters must be present and non-blank. The fourth, the default
			// value, may be null.
			if (Params[0] == null || Params[1] == null || Params[2] == null ) FlxMessages.ThrowException(FlxErr.ErrMissingParamInDbValue, aTagText.ToString());
			string DataSetName = Params[0].ToString().Trim();
			string Row = Params[1].ToString().Trim();
			string Column = Params[2].ToString().Trim();
			if (DataSetName.Length == 0 ||Row.Length == 0 || Column.Length == 0)  FlxMessages.ThrowException(FlxErr.ErrMissingParamInDbValue, aTagText.ToString());


			TBand aBand = aCurrentBand;
			while (aBand != null && !StringCmp.Equals(aBand.DataSourceName, DataSetName, StringComparison.CurrentCultureIgnoreCase))
				aBand = aBand.SearchBand;
			
			
			if (aBand == null || aBand.DataSource == null)
			{
				TDataSourceInfo TableInfo = fr.GetDataTable(DataSetName, DataSetName);
				aBand = new TBand(TableInfo.CreateDataSource(aCurrentBand, fr.ExtraRelations), aCurrentBand, new TXlsCellRange(1, 1, 1, 1), DataSetName, TBandType.Ignore, false, DataSetName);
				aCurrentBand.DetailBands.Add(aBand);
			}
			
			TRPNExpression RowParam = new TRPNExpression(Row, Workbook, aBand, fr, Stack);
			TRPNExpression ColParam = new TRPNExpression(Column, Workbook, aBand, fr, Stack);
			
			return new TSectionDbValue(
				Convert.ToString(aTagText),
				aParent,
				aBand,
				RowParam,
				ColParam,
				Params[3],
				TValueType.Aggregate);
		}


	
		protected override void EvaluateInternal(int RowAbs, int ColAbs, int RowOfs, int ColOfs, TValueAndXF val)
		{
			val.Action = ValueType;

			TFlexCelDataSource ds = FBand.DataSource;

			object or = DataSetRow.Evaluate(RowAbs, ColAbs, RowOfs, ColOfs, val.DebugStack, val.FullDataSetColumnIndex);
			// A row that is not a double throws. Convert.ToInt32 rounds to the nearest even
			// integer, so 2.5 gives 2 and 3.5 gives 4.
			if (!(or is double)) FlxMessages.ThrowException(FlxErr.ErrFormula_NotDoubleInParam, FlxConvert.ToString(or));
			int rRowPos = Convert.ToInt32(or);

			int rColumnPos = -1;
			object oc = DataSetColumn.Evaluate(RowAbs, ColAbs, RowOfs, ColOfs, val.DebugStack, val.FullDataSetColumnIndex);
			// A numeric column result is used as a column index. Any other result is converted to
			// text and looked up as a column name, so the text "3" is treated as a name.
			if (oc is double) rColumnPos = Convert.ToInt32(oc);
			else rColumnPos = ds.GetColumn(FlxConvert.ToString(oc));
			
			// An out-of-range row or column returns the rich-text default as it is, when a default
			// exists. Without a default, execution falls through to GetValueForRow with those
			// positions.
			if (rRowPos < 0 || rRowPos >= ds.RecordCount || rColumnPos < 0 || rColumnPos >= ds.ColumnCount)
			{
				if (DefaultValue != null)
				{
					val.Value = DefaultValue;
					return;
				}
			}
			val.Value = ds.GetValueForRow(rRowPos, rColumnPos);
		}
	}
}
