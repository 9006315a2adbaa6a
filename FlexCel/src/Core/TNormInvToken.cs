/*
 * Inverts the normal cumulative distribution. After reading the standard deviation, mean and
 * probability, it gets the standard normal quantile from CalcZ, then scales it by the deviation
 * and shifts it by the mean.
 */
namespace FlexCel.Core
{
	/// <summary>
	/// Summary description for TNormInvToken.
	/// </summary>
	internal sealed class TNormInvToken: TStatDistToken
	{
        internal TNormInvToken(ptg aId, TCellFunctionData aFuncData): base(3, aId, aFuncData)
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
            // Only probabilities strictly inside (0, 1) reach CalcZ; 0 and 1 give #NUM!.
            if (probability <= 0 || probability >= 1) return TFlxFormulaErrorValue.ErrNum;

            double z = CalcZ(probability);

            // Probability 0.975 gives z ≈ 1.96, so mean 10 and deviation 2 yield about 13.92.
            return z * standardDev + mean;
        }        
	}
}
