/*
 * Calls a user-defined function with arguments built from the tag's parameters. Create parses each
 * parameter into a nested cell value. Evaluation evaluates those values in order into an object
 * array, passes it to the function's Evaluate and uses the result as the value. A null function
 * throws at construction, and the parameter values are disposed with the section.
 */
using System;
using FlexCel.Core;
using System.Collections;


namespace FlexCel.Report   
{
	internal class TSectionUserFunction: TOneSectionValue
	{ 
		internal TFlexCelUserFunction FFunction;
		internal TOneCellValue[] FParams;

		internal TSectionUserFunction(string aTagText, TOneCellValue aParent, TFlexCelUserFunction aFunction, TOneCellValue[] aParams, int aStartFont): base(aTagText, aParent, TValueType.Array, aStartFont)
		{ 
			if (aFunction == null) FlxMessages.ThrowException(FlxErr.ErrUndefinedUserFunction);
			FFunction = aFunction;
			FParams = aParams;
		}


		internal static TSectionUserFunction Create(ExcelFile Workbook, TStackData Stack, TBand CurrentBand, FlexCelReport fr, TFlexCelUserFunction aFunction, TOneCellValue aParent, TRichString TagText, TRichString TagParams, int aStartFont)
		{
			ArrayList Params = new ArrayList();
			int XF = -1;
			
			TCellParser.ParseParams(TagText, TagParams, Params);

			// All parameters share one XF variable passed by ref, so a format set by one
			// TryConvert call carries into the next parameter.
			TOneCellValue[] paramArray = new TOneCellValue[Params.Count];

			for (int i = 0; i < paramArray.Length; i++)
				paramArray[i] = TCellParser.GetCellValue(TCellParser.TryConvert(Workbook, (TRichString)Params[i], ref XF), Workbook, Stack,  XF, CurrentBand, fr);
			
			return new TSectionUserFunction(
				TagText.ToString(),
				aParent,
				aFunction,
				paramArray,
				aStartFont);
		}


		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					foreach (TOneCellValue p in FParams)
					if (p != null) 
						p.Dispose();

				}
			}

			finally
			{
				base.Dispose (disposing);
			}
		}


		protected override void EvaluateInternal(int RowAbs, int ColAbs, int RowOfs, int ColOfs, TValueAndXF val)
		{
			object[] val1 = new Object[FParams.Length];
			// One holder is reused for every argument. Clear resets it before each argument and
			// the debug stack is set again afterwards, so a value from one argument can't pass to
			// the next.
			TValueAndXF v = new TValueAndXF();
			for (int i = 0; i < val1.Length; i++)
			{
				v.Clear();
				v.DebugStack = val.DebugStack;
				FParams[i].Evaluate(RowAbs, ColAbs, RowOfs, ColOfs, v);
				val1[i] = v.Value;
			}

			val.Value = FFunction.Evaluate(val1);
			val.Action = ValueType;
		}
	}

}
