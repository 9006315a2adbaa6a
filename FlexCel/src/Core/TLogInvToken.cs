/*
 * Returns the value whose lognormal cumulative probability equals the given one. It reads the
 * standard deviation, mean and probability, turns the probability into a standard normal quantile
 * with CalcZ, and exponentiates mean + sd·z.
 */
using System;

namespace FlexCel.Core
{
	/// <summary>
	/// Summary description for TLogInvToken.
	/// </summary>
	internal sealed class TLogInvToken: TStatDistToken
	{
        internal TLogInvToken(ptg aId, TCellFunctionData aFuncData): base(3, aId, aFuncData)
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

            object p = FTokenList.EvaluateToken(wi, CalcState, CalcStack);
            if (p is TFlxFormulaErrorValue) return p;
            double probability;
            if (!ExtToDouble(p, out probability)) return TFlxFormulaErrorValue.ErrValue;
            // Only probabilities strictly between 0 and 1 reach CalcZ; 0 and 1 themselves give
            // #NUM!.
            if (probability <= 0 || probability >= 1) return TFlxFormulaErrorValue.ErrNum;

            double z = CalcZ(probability);

            // For probability 0.975, mean 0 and deviation 1, z is about 1.96, so the result is
            // about e^1.96 ≈ 7.10.
            double x = Math.Exp(mean + standardDev * z);
            return x;
        }        	
	}
}
