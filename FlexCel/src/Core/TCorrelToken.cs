/*
 * Computes a correlation coefficient from two arguments that must each evaluate to a 2-D array.
 * The work is delegated to the TStatToken helpers CalcAvg, CalcStDev and Multiply, called in that
 * order. Each helper's out values feed the next, and any non-null helper result is an error that
 * is returned at once. The final value is Multiply's result divided by the square root of sd01
 * times ym.
 */
using System;
namespace FlexCel.Core
{
    /// <summary>
    /// Summary description for TCorrelToken.
    /// </summary>
    internal sealed class TCorrelToken : TStatToken
    {
		internal TCorrelToken(ptg aId, TCellFunctionData aFuncData): base(2, aId, aFuncData)
		{
		}

		internal override object Evaluate(TParsedTokenList FTokenList, TWorkbookInfo wi, TBaseAggregate f, TCalcState CalcState, TCalcStack CalcStack)
		{
			object RArr = FTokenList.EvaluateToken(wi, TArrayAggregate.Instance, CalcState, CalcStack);
			object[,] R1 = RArr as object[,];

            object YArr = FTokenList.EvaluateToken(wi, TArrayAggregate.Instance, CalcState, CalcStack);
            object[,] R2 = YArr as object[,];

            // A plain number is not an object[,], so a scalar argument also ends here as #DIV/0!.
            if (R1 == null || R2 == null) return TFlxFormulaErrorValue.ErrDiv0;
            
            object xy = null;
            double sd10;
            double sd01;

            double ym;
            double xm;

            
            // Differing row counts switch the index arguments given to all three helpers. The same
            // set must be passed to each of them, or their outputs will not match.
            if (R1.GetLength(0) != R2.GetLength(0))
            {
                object res = CalcAvg(R1, R2, out ym, out xm, out sd10, 0, 1, 1, 0);
                if (res != null) return res;
                
                res = CalcStDev(R1, R2, xm, sd10, out sd01, out ym, 0, 1, 1, 0);
                if (res != null) return res;

                xy = Multiply(R1, R2, xm, sd10, 0, 1, 1, 0);

                if (xy is TFlxFormulaErrorValue) return xy;
                if (!(xy is double)) return TFlxFormulaErrorValue.ErrNA;            
            }
            else
            {
                object res = CalcAvg(R1, R2, out ym, out xm, out sd10, 0, 0, 1, 1);
                if (res != null) return res;

                res = CalcStDev(R1, R2, xm, sd10, out sd01, out ym, 0, 0, 1, 1);
                if (res != null) return res;
                
                xy = Multiply(R1, R2, xm, sd10, 0, 0, 1, 1);

                if (xy is TFlxFormulaErrorValue) return xy;
                if (!(xy is double)) return TFlxFormulaErrorValue.ErrNA;            
            }

            // Both factors under the square root must be positive, which also keeps the divisor
            // non-zero.
            if (sd01 <= 0 || ym <= 0) return TFlxFormulaErrorValue.ErrDiv0;

            return ((double)xy) / Math.Sqrt(sd01 * ym);                        
		}
    }
}
