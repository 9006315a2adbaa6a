/*
 * Looks up a result field in a named table by key values. The constructor resolves the table and
 * the result column, throwing if either is missing, and keeps a nested cell value that produces
 * the keys. On evaluation an object array result is passed as several keys and anything else as a
 * single key. The found value comes back with carriage returns replaced by spaces, or null when
 * nothing is found. The nested value is disposed with this section.
 */
using System;
using FlexCel.Core;
using System.Collections;


namespace FlexCel.Report   
{
	internal class TSectionLookup: TOneSectionValue
	{ 
		private TOneCellValue FValues;
		private int FResultField;
		private TDataSourceInfo FDInfo;

		private string SearchKeys;

		private TSectionLookup(string aTagText, TOneCellValue aParent, string aTableName, string aKeys, TOneCellValue aValues, string aResultField, int aStartFont, TDataSourceInfoList DataSourceList, string TagText): base(aTagText, aParent, TValueType.Lookup, aStartFont)
		{ 
			FValues = aValues;

			FDInfo = DataSourceList[aTableName];
			if (FDInfo == null) FlxMessages.ThrowException(FlxErr.ErrDataSetNotFound, aTableName, TagText); 
			
			FResultField = FDInfo.Table.GetColumn(aResultField);
			if (FResultField < 0) FlxMessages.ThrowException(FlxErr.ErrColumnDoesNotBelongToDataSet, aResultField, aTableName);
		
			SearchKeys = aKeys;
		}

		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					if (FValues != null)
						FValues.Dispose();
				}
			}

			finally
			{
				base.Dispose (disposing);
			}
		}

		/// <summary>
		/// The parameters are the table name, the key column names, the key value expression and
		/// the result field. StartFont is taken from the first rich-text run only when that run
		/// begins at character 0. The table list is disposed once construction returns, while
		/// FDInfo keeps a reference to its entry.
		/// </summary>
		internal static TSectionLookup Create(ExcelFile Workbook, TStackData Stack, TBand CurrentBand, FlexCelReport fr, TOneCellValue aParent, TRichString TagText, TRichString TagParams)
		{
			TRichString[] Params = new TRichString[4];

			int XF = -1;
			TCellParser.ParseParams(TagText, TagParams, Params);
			int StartFont = -1;
			if (TagText.RTFRunCount > 0 && TagText.RTFRun(0).FirstChar == 0) 
				StartFont = TagText.RTFRun(0).FontIndex;

			using (TDataSourceInfoList TabInfo = fr.GetDataTables())
			{

				return new TSectionLookup(
					TagText.ToString(),
					aParent,
					Params[0].ToString(),
					Params[1].ToString(),
					TCellParser.GetCellValue(TCellParser.TryConvert(Workbook, Params[2], ref XF), Workbook, Stack,  XF, CurrentBand, fr),
					Params[3].ToString(),
					StartFont,
					TabInfo,
					TagText.ToString());
			}
		}

		protected override void EvaluateInternal(int RowAbs, int ColAbs, int RowOfs, int ColOfs, TValueAndXF val)
		{
			val.Action = ValueType;
			
			// A separate holder keeps the key evaluation from overwriting val, and only the debug
			// stack is shared between them.
			TValueAndXF v = new TValueAndXF(val.DebugStack);
			FValues.Evaluate(RowAbs, ColAbs, RowOfs, ColOfs, v);
			object FoundVal = null;
			object[] key = v.Value as Object[];
			if (key != null)
			{ 
				FoundVal = FDInfo.Table.Lookup(FResultField, SearchKeys, key);
			}
			else
			{
				FoundVal = FDInfo.Table.Lookup(FResultField, SearchKeys, v.Value);
			}
			
			if (FoundVal == null) 
			{
				val.Value = null;
				return;
			}

			string s = FoundVal as string;
			if (s != null && s.IndexOf('\r') >= 0) FoundVal = s.Replace('\r', ' ');
		
			val.Value = FoundVal;
		}
	}
}
