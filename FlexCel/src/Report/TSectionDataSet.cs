/*
 * Resolves a "dataset, separator, column" tag into a section bound to a band and a column index,
 * and on evaluation reads that column from the band's data source. Create recognises special
 * column names for full captions, row count, row position and full dataset. It finds the named
 * dataset by walking SearchBand links outward from the current band. When the dataset or column
 * can't be resolved, a default value after the parameter delimiter becomes a TSectionEqual;
 * without a default it throws. Row count uses column -1 and row position -2; negative columns are
 * passed to the data source unchanged.
 */
using System;
using FlexCel.Core;
using System.Data;
using System.Collections;

namespace FlexCel.Report   
{
	internal class TSectionDataSet: TOneSectionValue
	{ 
		TBand FBand;
		int DataSetColumn;

		private TSectionDataSet(string aTagText, TOneCellValue aParent, TBand aBand, int aDataSetColumn, int aStartFont, TValueType aValueType): base(aTagText, aParent, aValueType, aStartFont)
		{ 
			FBand = aBand;
			DataSetColumn = aDataSetColumn;
		}


		/// <summary>
		/// Only the direct detail bands of CurrentBand are searched. The name is matched
		/// case-insensitively under the current culture, and the first match that has a data source
		/// is returned; otherwise the result is null.
		/// </summary>
		internal static TBand FindDetailBand(TBand CurrentBand, String DataSetName)
		{
			if (CurrentBand == null || CurrentBand.DetailBands == null)
				return null;
			
			for (int i = 0; i <CurrentBand.DetailBands.Count; i++)
			{
				TBand b = CurrentBand.DetailBands[i];
				if (b != null && b.DataSource != null && StringCmp.Equals(b.DataSourceName, DataSetName, StringComparison.CurrentCultureIgnoreCase))
					return b;
			}
			return null;
		
		}
		/// <summary>
		/// Splits on the last separator before the first parameter delimiter, so a dataset name
		/// may itself contain the separator and a default value may too. Text after that delimiter
		/// becomes the default value, kept as rich text to preserve formatting.
		/// </summary>
		internal static void ParseDbName(TRichString aDataSetValue, out string DataSetName, out string Column, out TRichString DefaultValue, bool CanHaveEmptyCol)
		{
			string s = aDataSetValue.ToString();
			int ParamPos = s.IndexOf(ReportTag.ParamDelim);
			int Index = (ParamPos < 0 ? s : s.Substring(0, ParamPos)).LastIndexOf(ReportTag.DbSeparator);
			if (Index < 0) 
			{
				// With no separator, the whole string is taken as the dataset name with no column.
				// This is allowed only when CanHaveEmptyCol is set.
				if (!CanHaveEmptyCol) FlxMessages.ThrowException(FlxErr.ErrMissingDBSeparator, s);
				DataSetName = s;
				Column = null;
				DefaultValue = null;
				return;
			}

			DataSetName = s.Substring(0, Index);
			
			string AllColumn = s.Substring(Index + 1);
			int Params = AllColumn.IndexOf(ReportTag.ParamDelim);

			Column = Params < 0 ? AllColumn : AllColumn.Substring(0, Params);
			// Params is measured in the text after the separator, so Index + 1 + Params + 1 skips
			// both the separator and the delimiter to reach the first character of the default
			// value.
			DefaultValue = Params < 0 ? null : aDataSetValue.Substring(Index + 1 + Params + 1);
		}

		internal static TOneSectionValue Create(ExcelFile Workbook, TStackData Stack, int XF1, TOneCellValue aParent, TRichString aDataSetValue, TBand aCurrentBand, int aStartFont, FlexCelReport fr)
		{
			string TagText = aDataSetValue.ToString();

			String DataSetName;
			string Column;
			TRichString DefaultValue;
			ParseDbName(aDataSetValue, out DataSetName, out Column, out DefaultValue, false);
			// The full captions column skips band lookup, because the captions section resolves
			// its table on its own.
			if (StringCmp.Equals(Column, ReportTag.StrFullDsCaptions, StringComparison.InvariantCultureIgnoreCase))
				return new TSectionDataSetFullCaptions(TagText, aParent, DataSetName, aStartFont, fr);
			
			TBand FoundTable = aCurrentBand;
			// The walk goes outward through enclosing bands, so the nearest enclosing band with a
			// matching name wins over any detail band.
			while (FoundTable != null && !StringCmp.Equals(FoundTable.DataSourceName, DataSetName, StringComparison.CurrentCultureIgnoreCase))
				FoundTable = FoundTable.SearchBand;
			
		
			// For row count, lookup falls back first to an existing detail band. Failing that, it
			// adds a new ignored band with a 1x1 range to the current band's detail list, so the
			// dataset need not be an enclosing band.
			if (StringCmp.Equals(Column, ReportTag.StrRowCountColumn, StringComparison.InvariantCultureIgnoreCase))
			{
				if (FoundTable == null || FoundTable.DataSource == null)
					FoundTable = FindDetailBand(aCurrentBand, DataSetName);

				if (FoundTable == null || FoundTable.DataSource == null)
				{
					TDataSourceInfo TableInfo = fr.GetDataTable(DataSetName, TagText);
					FoundTable = new TBand(TableInfo.CreateDataSource(aCurrentBand, fr.ExtraRelations), aCurrentBand, new TXlsCellRange(1, 1, 1, 1), DataSetName, TBandType.Ignore, false, DataSetName);
					aCurrentBand.DetailBands.Add(FoundTable);
				}
			
				return new TSectionDataSet(TagText, aParent, FoundTable, -1, aStartFont, TValueType.DataSet);
			}
				
			bool RowPos = StringCmp.Equals(Column, ReportTag.StrRowPosColumn, StringComparison.InvariantCultureIgnoreCase);
			bool FullTable = StringCmp.Equals(Column, ReportTag.StrFullDs, StringComparison.InvariantCultureIgnoreCase);

			// GetColumnWithoutException leaves -1 for an unknown column, which lets the default
			// value path handle it instead of throwing here.
			int ColumnIndex =- 1;
			if (FoundTable != null && FoundTable.DataSource != null)
				ColumnIndex = FoundTable.DataSource.GetColumnWithoutException(Column);

			if (FoundTable == null || FoundTable.DataSource == null || (ColumnIndex < 0 && !RowPos && !FullTable))
			{
				// Without a default value, the error thrown is the most specific one that applies:
				// dataset not found, empty dataset, or column not in dataset.
				if (DefaultValue == null) 
				{
					if(FoundTable == null) FlxMessages.ThrowException(FlxErr.ErrDataSetNotFound, DataSetName, TagText);
					if (FoundTable.DataSource == null) FlxMessages.ThrowException(FlxErr.ErrEmptyDataSet, TagText);
					FlxMessages.ThrowException(FlxErr.ErrColumnDoesNotBelongToDataSet, Column, FoundTable.DataSource.Name);
				}
				return new TSectionEqual(TagText, aParent, TCellParser.GetCellValue(TCellParser.TryConvert(Workbook, DefaultValue, ref XF1), Workbook, Stack, XF1, FoundTable, fr), aStartFont);
			}
			
			// The full dataset starts at column 0. Evaluation adds val.FullDataSetColumnIndex to
			// non-negative columns, so at column index 3 it reads column 3.
			if (RowPos)
				return new TSectionDataSet(TagText, aParent, FoundTable, -2, aStartFont, TValueType.DataSet);
			if (FullTable)
				return new TSectionDataSet(TagText, aParent, FoundTable, 0, aStartFont, TValueType.FullDataSet);
			return new TSectionDataSet(TagText, aParent, FoundTable, ColumnIndex, aStartFont, TValueType.DataSet);
		
		}

		protected override void EvaluateInternal(int RowAbs, int ColAbs, int RowOfs, int ColOfs, TValueAndXF val)
		{
			// Negative special columns are not offset, so -1 and -2 reach the data source as they
			// are.
			int Column = DataSetColumn < 0 ? DataSetColumn : DataSetColumn + val.FullDataSetColumnIndex;
			object v = FBand.DataSource.GetValue(Column);

			string s = v as string;
			// Carriage returns in string values are replaced by spaces.
			if (s != null && s.IndexOf('\r') >= 0) v = s.Replace('\r', ' ');
			
			// Only the full dataset case sets the column count on the value.
			if (ValueType == TValueType.FullDataSet) val.FullDataSetColumnCount = FBand.DataSource.ColumnCount;

			val.Value = v;
			val.Action = ValueType;
		
		}

		internal override int RecordCount()
		{
			return FBand.RecordCount;
		}

		internal override TBand DataBand()
		{
			return FBand;
		}
	}

}
