using System;
using FlexCel.Core;
using System.Data;
using System.Collections;
#if (COMPACT_FRAMEWORK1)
#else
using System.Drawing.Text;
using System.Drawing.Imaging;
#endif
using System.Drawing.Drawing2D;
using System.Text;
using System.Collections.Generic;
using System.Globalization;



namespace FlexCel.Report
{
	internal class TSectionList : TSectionAggDataSet
	{
		string Delim;
		private TSectionList(string aTagText, TOneCellValue aParent, TBand aBand, int aDataSetColumn, TRPNExpression aExpression, TRPNExpression aFilter, string aFilterString, string aDelim, TValueType aValueType) : base(aTagText, aParent, aBand, aDataSetColumn, aExpression, aFilter, aFilterString, aValueType)
		{
			Delim = aDelim;
		}

		internal static TOneSectionValue Create(ExcelFile Workbook, TStackData Stack, int XF1, TOneCellValue aParent, TRichString aTagText, TRichString aTagParams, TBand aCurrentBand, FlexCelReport fr)
		{
			TRichString[] Params = new TRichString[4];

			TCellParser.ParseParams(aTagText, aTagParams, Params, true);

			string DataSetName;
			string Column;
			TRichString DefaultValue;
			TSectionDataSet.ParseDbName(Params[0], out DataSetName, out Column, out DefaultValue, Params[2] != null);

			string Delimiter = Params[1] == null? " " : Convert.ToString(TCellParser.UnQuote(Params[1]), CultureInfo.InvariantCulture);

			TDataSourceInfo TableInfo = fr.GetDataTable(DataSetName, Params[0].ToString());
			TBand Band = new TBand(TableInfo.CreateDataSource(aCurrentBand, fr.ExtraRelations), aCurrentBand, new TXlsCellRange(1, 1, 1, 1), DataSetName, TBandType.Ignore, false, DataSetName);
			aCurrentBand.DetailBands.Add(Band);

			TRPNExpression Expression = null;
			if (Params[2] != null && Params[2].ToString().Trim().Length > 0)
			{
				Expression = new TRPNExpression(Params[2].ToString(), Workbook, Band, fr, Stack);
			}

			TRPNExpression Filter = null;
			if (Params[3] != null && Params[3].ToString().Trim().Length > 0)
			{
				Filter = new TRPNExpression(Params[3].ToString(), Workbook, Band, fr, Stack);
			}

			int DsColumn = -1;
			if (Expression == null)
				DsColumn = Band.DataSource.GetColumn(Column);

			return new TSectionList(
				Convert.ToString(aTagText),
				aParent,
				Band,
				DsColumn,
				Expression,
				Filter,
				FlxConvert.ToString(Params[2]),
				Delimiter,
				TValueType.Aggregate);
		}

		protected override void EvaluateInternal(int RowAbs, int ColAbs, int RowOfs, int ColOfs, TValueAndXF val)
		{
			val.Action = ValueType;

			TFlexCelDataSource ds = FBand.DataSource;
			ds.First();

			StringBuilder str = new StringBuilder();

			bool FirstRecord = true;

			while(!ds.Eof())
			{
				try
				{
					if (FilterRecord(ds, RowAbs, ColAbs, RowOfs, ColOfs, val)) continue;
				
					object o = GetValue(ds, RowAbs, ColAbs, RowOfs, ColOfs, val);

					if (Convert.IsDBNull(o) || o == null) continue;
					
					if (!FirstRecord && Delim != null) str.Append(Delim);
					str.Append(o.ToString());

					FirstRecord = false;
				}
				finally
				{
					ds.Next();
				}
			}
		
			val.Value = str.ToString();
		}
	}
}
