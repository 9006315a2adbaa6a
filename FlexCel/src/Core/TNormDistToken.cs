/*
 * Evaluates the normal distribution at x. It reads the cumulative flag, standard deviation, mean
 * and x, then standardizes x to z. From z it returns either CalcCumulativeNormal(z) or the
 * bell-curve density scaled by the deviation.
 */
using System;

namespace FlexCel.Core
{
	/// <summary>
	/// Summary description for TNormDistToken.
	/// </summary>
	internal sealed class TNormDistToken: TStatDistToken
	{
        internal TNormDistToken(ptg aId, TCellFunctionData aFuncData): base(4, aId, aFuncData)
        {
        }

        internal override object Evaluate(TParsedTokenList FTokenList, TWorkbookInfo wi, TBaseAggregate f, TCalcState CalcState, TCalcStack CalcStack)
        {
            object b = FTokenList.EvaluateToken(wi, CalcState, CalcStack);
            if (b is TFlxFormulaErrorValue) return b;
            bool cumulative;
            if (!ExtToBool(b, out cumulative)) return TFlxFormulaErrorValue.ErrValue;

            object sd = FTokenList.EvaluateToken(wi, CalcState, CalcStack);
            if (sd is TFlxFormulaErrorValue) return sd;
            double standardDev;
            if (!ExtToDouble(sd, out standardDev)) return TFlxFormulaErrorValue.ErrValue;
            if (standardDev <= 0) return TFlxFormulaErrorValue.ErrNum;

            object m = FTokenList.EvaluateToken(wi, CalcState, CalcStack);
            if (m is TFlxFormulaErrorValue) return m;
            double mean;
            if (!ExtToDouble(m, out mean)) return TFlxFormulaErrorValue.ErrValue;

            // x has no range check; any number is accepted.
            object x = FTokenList.EvaluateToken(wi, CalcState, CalcStack);
            if (x is TFlxFormulaErrorValue) return x;
            double xx;
            if (!ExtToDouble(x, out xx)) return TFlxFormulaErrorValue.ErrValue;

            // When x equals the mean, z is 0. The cumulative branch then returns 0.5, and the
            // density branch returns 1/√(2π)/sd, about 0.399 for sd 1.
            double z = (xx - mean) / standardDev;
            if (cumulative)
            {
                return CalcCumulativeNormal(z);
            }
            else
            {
                // zsq holds half of z squared, so Exp(-zsq) is e^(-z²/2).
                double zsq = z * z / 2;
                return 1/Math.Sqrt(2 * Math.PI)/standardDev*Math.Exp(-zsq);
            }            
        }

		
	}
}
