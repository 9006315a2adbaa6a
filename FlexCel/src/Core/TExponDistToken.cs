/*
 * Evaluates the exponential distribution. It reads the cumulative flag, then the rate, then x, and
 * returns either the cumulative probability or the density.
 */
using System;

namespace FlexCel.Core
{
	/// <summary>
	/// Summary description for TExponDistToken.
	/// </summary>
	internal sealed class TExponDistToken: TStatDistToken
	{
        internal TExponDistToken(ptg aId, TCellFunctionData aFuncData): base(3, aId, aFuncData)
        {
        }

        internal override object Evaluate(TParsedTokenList FTokenList, TWorkbookInfo wi, TBaseAggregate f, TCalcState CalcState, TCalcStack CalcStack)
        {
            object c = FTokenList.EvaluateToken(wi, CalcState, CalcStack);
            if (c is TFlxFormulaErrorValue) return c;
            bool cumulative;
            if (!ExtToBool(c, out cumulative)) return TFlxFormulaErrorValue.ErrValue;

            object l = FTokenList.EvaluateToken(wi, CalcState, CalcStack);
            if (l is TFlxFormulaErrorValue) return l;
            double lambda;
            if (!ExtToDouble(l, out lambda)) return TFlxFormulaErrorValue.ErrValue;
            // A rate of zero or less gives #NUM!. x below zero is rejected the same way, while x =
            // 0 is allowed.
            if (lambda <= 0) return TFlxFormulaErrorValue.ErrNum;

            object x = FTokenList.EvaluateToken(wi, CalcState, CalcStack);
            if (x is TFlxFormulaErrorValue) return x;
            double xx;
            if (!ExtToDouble(x, out xx)) return TFlxFormulaErrorValue.ErrValue;
            if (xx < 0) return TFlxFormulaErrorValue.ErrNum;

            // For rate 2 and x 0.5, the cumulative branch gives 1 - e^-1, about 0.632. The density
            // branch gives 2·e^-1, about 0.736.
            if (cumulative)
            {
                return 1 - Math.Exp(-lambda * xx);
            }
            else
            {
                return lambda * Math.Exp(-lambda * xx);
            }            
        }        

	}
}
