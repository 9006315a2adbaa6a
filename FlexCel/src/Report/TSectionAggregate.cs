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
using System.Collections.Generic;



namespace FlexCel.Report   
{
	internal abstract class TSectionAggDataSet: TOneSectionValue
	{ 
		protected int DataSetColumn;
		protected TBand FBand;
		protected TRPNExpression Expression;
		protected TRPNExpression Filter;
		protected string FilterString;

		protected TSectionAggDataSet(string aTagText, TOneCellValue aParent, TBand aBand, int aDataSetColumn, TRPNExpression aExpression, TRPNExpression aFilter, string aFilterString, TValueType aValueType): base(aTagText, aParent, aValueType, -1)
		{ 
			DataSetColumn = aDataSetColumn;
			FBand = aBand;
			Expression = aExpression;
			Filter = aFilter;
			FilterString = aFilterString;
		}

		protected object GetValue(TFlexCelDataSource ds, int RowAbs, int ColAbs, int RowOfs, int ColOfs, TValueAndXF val)
		{
			if (Expression != null) 
				return Expression.Evaluate(RowAbs, ColAbs, RowOfs, ColOfs, val.DebugStack, val.FullDataSetColumnIndex);

			int Column = DataSetColumn < 0 ? DataSetColumn : DataSetColumn + val.FullDataSetColumnIndex;
			return ds.GetValue(Column);
		}

		protected bool FilterRecord(TFlexCelDataSource ds, int RowAbs, int ColAbs, int RowOfs, int ColOfs, TValueAndXF val)
		{
			if (Filter == null) return false;

			bool b;
			object res = Filter.Evaluate(RowAbs, ColAbs, RowOfs, ColOfs, val.DebugStack, val.FullDataSetColumnIndex);
			if (TBaseParsedToken.ExtToBool(res, out b)) return !b;

			FlxMessages.ThrowException(FlxErr.ErrFormula_NotBoolFilter, FilterString);
			return false;
		}
	}


	internal class TSectionAggregate: TSectionAggDataSet
	{
		private TAggregateType AggregateType;
		
		private TSectionAggregate(string aTagText, TOneCellValue aParent, TBand aBand, int aDataSetColumn, TRPNExpression aExpression, TRPNExpression aFilter, string aFilterString, TAggregateType aAggregateType, TValueType aValueType): base(aTagText, aParent, aBand, aDataSetColumn, aExpression, aFilter, aFilterString, aValueType)
		{ 
			AggregateType = aAggregateType;
		}


		internal static TOneSectionValue Create(ExcelFile Workbook, TStackData Stack, int XF1, TOneCellValue aParent, TRichString aTagText, TRichString aTagParams, TBand aCurrentBand, FlexCelReport fr)
		{
			TRichString[] Params = new TRichString[4];

			TCellParser.ParseParams(aTagText, aTagParams, Params, true);

			TAggregateType AggType = GetAggType(FlxConvert.ToString(Params[0]));

			string DataSetName;
			string Column;
			TRichString DefaultValue;
			TSectionDataSet.ParseDbName(Params[1], out DataSetName, out Column, out DefaultValue, Params[2] != null);


			TDataSourceInfo TableInfo = fr.GetDataTable(DataSetName, Params[1].ToString());
			TBand aBand = new TBand(TableInfo.CreateDataSource(aCurrentBand, fr.ExtraRelations), aCurrentBand, new TXlsCellRange(1, 1, 1, 1), DataSetName, TBandType.Ignore, false, DataSetName);
			aCurrentBand.DetailBands.Add(aBand);

			TRPNExpression Expression = null;
			if (Params[2] != null && Params[2].ToString().Trim().Length > 0)
			{
				Expression = new TRPNExpression(Params[2].ToString(), Workbook, aBand, fr, Stack);
			}

			TRPNExpression Filter = null;
			if (Params[3] != null && Params[3].ToString().Trim().Length > 0)
			{
				Filter = new TRPNExpression(Params[3].ToString(), Workbook, aBand, fr, Stack);
			}

			int DsColumn = -1;
			if (Expression == null)
				DsColumn = aBand.DataSource.GetColumn(Column);

			return new TSectionAggregate(
				Convert.ToString(aTagText),
				aParent,
				aBand,
				DsColumn,
				Expression,
				Filter,
				FlxConvert.ToString(Params[3]),
				AggType,
				TValueType.Aggregate);
		}

		private static TAggregateType GetAggType(string s)
		{
			if (StringCmp.Equals(s, ReportTag.StrAggSum, StringComparison.InvariantCultureIgnoreCase))
				return TAggregateType.Sum;

			if (StringCmp.Equals(s, ReportTag.StrAggAvg, StringComparison.InvariantCultureIgnoreCase))
				return TAggregateType.Average;

			if (StringCmp.Equals(s, ReportTag.StrAggMax, StringComparison.InvariantCultureIgnoreCase))
				return TAggregateType.Max;

			if (StringCmp.Equals(s, ReportTag.StrAggMin, StringComparison.InvariantCultureIgnoreCase))
				return TAggregateType.Min;

			
			FlxMessages.ThrowException(FlxErr.ErrInvalidAggregateFunction, FlxConvert.ToString(s));
			return TAggregateType.Sum;
		}


		protected override void EvaluateInternal(int RowAbs, int ColAbs, int RowOfs, int ColOfs, TValueAndXF val)
		{
			val.Action = ValueType;

			TFlexCelDataSource ds = FBand.DataSource;
			ds.First();

			double Val = 0;
			int Records = 0;
			bool FirstRecord = true;

			while(!ds.Eof())
			{
				try
				{
                    if (FilterRecord(ds, RowAbs, ColAbs, RowOfs, ColOfs, val)) continue;

					double d;
					object o = GetValue(ds, RowAbs, ColAbs, RowOfs, ColOfs, val);
					if (Convert.IsDBNull(o)) continue;
					Records++;
					if (!TBaseParsedToken.ExtToDouble(o, out d))
					{
						val.Value = TFlxFormulaErrorValue.ErrNum;
						return;
					}

					switch(AggregateType)
					{
						case TAggregateType.Sum:
							Val += d;
							break;
						case TAggregateType.Average:
							Val += d;
							break;
						case TAggregateType.Min:
                            if (FirstRecord)
                            {
                                Val = d;
                                FirstRecord = false;
                            }

							if (d < Val) Val = d;
							break;
						case TAggregateType.Max:
                            if (FirstRecord)
                            {
                                Val = d;
                                FirstRecord = false;
                            }

							if (d > Val) Val = d;
							break;
					}
				}
				finally
				{
					ds.Next();
				}
			}

			if (AggregateType == TAggregateType.Average)
			{
				if (Records <= 0) {val.Value = TFlxFormulaErrorValue.ErrDiv0; return;}
				Val /= Records;
			}
			
			val.Value = Val;
		}

	}

}
