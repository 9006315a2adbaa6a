/*
 * Evaluates the Weibull distribution. It reads the cumulative flag, beta, alpha and x in that
 * order, and returns either the cumulative probability or the density.
 */
using System;

namespace FlexCel.Core
{
	/// <summary>
	/// Summary description for TWeibullToken.
	/// </summary>
	internal sealed class TWeibullToken: TStatDistToken
	{
        internal TWeibullToken(ptg aId, TCellFunctionData aFuncData): base(4, aId, aFuncData)
        {
        }

        internal override object Evaluate(TParsedTokenList FTokenList, TWorkbookInfo wi, TBaseAggregate f, TCalcState CalcState, TCalcStack CalcStack)
        {
            object c = FTokenList.EvaluateToken(wi, CalcState, CalcStack);
            if (c is TFlxFormulaErrorValue) return c;
            bool cumulative;
            if (!ExtToBool(c, out cumulative)) return TFlxFormulaErrorValue.ErrValue;

            object b = FTokenList.EvaluateToken(wi, CalcState, CalcStack);
            if (b is TFlxFormulaErrorValue) return b;
            double beta;
            if (!ExtToDouble(b, out beta)) return TFlxFormulaErrorValue.ErrValue;
            if (beta <= 0) return TFlxFormulaErrorValue.ErrNum;

            object a = FTokenList.EvaluateToken(wi, CalcState, CalcStack);
            if (a is TFlxFormulaErrorValue) return a;
            double alpha;
            if (!ExtToDouble(a, out alpha)) return TFlxFormulaErrorValue.ErrValue;
            if (alpha <= 0) return TFlxFormulaErrorValue.ErrNum;

            // x may be 0 but not negative, while beta and alpha above must be strictly positive.
            object x = FTokenList.EvaluateToken(wi, CalcState, CalcStack);
            if (x is TFlxFormulaErrorValue) return x;
            double xx;
            if (!ExtToDouble(x, out xx)) return TFlxFormulaErrorValue.ErrValue;
            if (xx < 0) return TFlxFormulaErrorValue.ErrNum;


            // With x, beta and alpha all 1, the cumulative branch gives 1 - e^-1, about 0.632, and
            // the density branch gives e^-1, about 0.368.
            if (cumulative)
            {
                return 1 - Math.Exp(-Math.Pow(xx / beta, alpha));       
            }
            else
            {
                // At x = 0 with alpha below 1, Math.Pow(0, alpha - 1) is positive infinity, so the
                // density comes back as infinity rather than as an error value.
                return alpha / Math.Pow(beta, alpha) * Math.Pow(xx, alpha - 1) * Math.Exp(-Math.Pow(xx / beta, alpha));
            }            
        }		
	}
}
