/*
 * Evaluates the lognormal cumulative distribution. It reads the standard deviation, mean and x,
 * standardizes ln(x) against the mean and deviation, and returns CalcCumulativeNormal of that
 * value. There is no density branch.
 */
using System;

namespace FlexCel.Core
{
	/// <summary>
	/// Summary description for TLogNormDistToken.
	/// </summary>
	internal sealed class TLogNormDistToken: TStatDistToken
	{
        internal TLogNormDistToken(ptg aId, TCellFunctionData aFuncData): base(3, aId, aFuncData)
        {
        }

        internal override object Evaluate(TParsedTokenList FTokenList, TWorkbookInfo wi, TBaseAggregate f, TCalcState CalcState, TCalcStack CalcStack)
        {

            object sd = FTokenList.EvaluateToken(wi, CalcState, CalcStack);
            if (sd is TFlxFormulaErrorValue) return sd;
            double standardDev;
            if (!ExtToDouble(sd, out standardDev)) return TFlxFormulaErrorValue.ErrValue;
            if (standardDev <= 0) return TFlxFormulaErrorValue.ErrNum;

            object m = FTokenList.EvaluateToken(wi, CalcState, CalcStack);
            if (m is TFlxFormulaErrorValue) return m;
            double mean;
            if (!ExtToDouble(m, out mean)) return TFlxFormulaErrorValue.ErrValue;

            object x = FTokenList.EvaluateToken(wi, CalcState, CalcStack);
            if (x is TFlxFormulaErrorValue) return x;
            double xx;
            if (!ExtToDouble(x, out xx)) return TFlxFormulaErrorValue.ErrValue;
            // x must be positive because its logarithm is taken, so zero or negative values give
            // #NUM!.
            if (xx <= 0) return TFlxFormulaErrorValue.ErrNum;

            // For x = 1 and mean 0, ln(x) is 0, so z is 0 and the result is 0.5 for any deviation.
            double z = (Math.Log(xx) - mean) / standardDev;
            return CalcCumulativeNormal(z);
        }        	
	}
}
