/*
 * Computes a one-tailed z-test probability by comparing a range's mean with a hypothesized mean.
 * It uses the supplied sigma or, when that is missing, the sample standard deviation of the same
 * range. In that case the range is re-read from a saved token-list position to sum its squared
 * deviations.
 */
using System;

namespace FlexCel.Core
{
	/// <summary>
	/// Summary description for TZTestToken.
	/// </summary>
	internal sealed class TZTestToken: TStatDistToken
	{
        internal TZTestToken(int ArgCount, ptg aId, TCellFunctionData aFuncData): base(ArgCount, aId, aFuncData)
        {
        }

        internal override object Evaluate(TParsedTokenList FTokenList, TWorkbookInfo wi, TBaseAggregate f, TCalcState CalcState, TCalcStack CalcStack)
        {
            // -1 marks sigma as not given. A supplied sigma of zero or less is rejected, so a
            // negative value can only come from this default.
            double sigma = -1;
            if (FArgCount > 2)
            {
                object s = FTokenList.EvaluateToken(wi, CalcState, CalcStack);
                if (s is TFlxFormulaErrorValue) return s;
                if (!ExtToDouble(s, out sigma)) return TFlxFormulaErrorValue.ErrValue;
                if (sigma <= 0) return TFlxFormulaErrorValue.ErrNum;
            }
            
            object mu0 = FTokenList.EvaluateToken(wi, CalcState, CalcStack);
            if (mu0 is TFlxFormulaErrorValue) return mu0;
            double mue0;
            if (!ExtToDouble(mu0, out mue0)) return TFlxFormulaErrorValue.ErrValue;

            // Saving the position here lets the same range argument be evaluated again later with
            // a different aggregate.
            int pos = FTokenList.SavePosition();
            object av = FTokenList.EvaluateToken(wi, TAverageAggregate.Instance0, CalcState, CalcStack);
            if (av is TFlxFormulaErrorValue) return av;
            TAverageValue avV = av as TAverageValue;
            if (avV == null) return TFlxFormulaErrorValue.ErrValue;
            if (avV.HasErr) return avV.Err;
            if (avV.ValueCount == 0) return TFlxFormulaErrorValue.ErrNA;
            
            double mu = avV.Sum / avV.ValueCount;

            if (sigma < 0)
            {
                FTokenList.RestorePosition(pos);
                object sd = FTokenList.EvaluateToken(wi, new TSquaredDiffAggregate(mu, false), CalcState, CalcStack);
                if (sd is TFlxFormulaErrorValue) return sd;
                TAverageValue sdv = sd as TAverageValue;
                if (sdv == null) return TFlxFormulaErrorValue.ErrValue;
                if (sdv.HasErr) return sdv.Err;
                // The divisor is the count minus one, so a single value or none gives #DIV/0!.
                if (sdv.ValueCount <= 1) return TFlxFormulaErrorValue.ErrDiv0;
                double x = sdv.Sum / (sdv.ValueCount - 1);
                if (x <= 0) return TFlxFormulaErrorValue.ErrDiv0;
                sigma = Math.Sqrt(x);
                if (sigma <= 0) return TFlxFormulaErrorValue.ErrDiv0;
            }

            double n = avV.ValueCount;

            // Values 1, 2 and 3 give mu = 2. With mu0 = 1 and sigma 1, the argument is √3 ≈ 1.732
            // and the result is about 0.042.
            return 1 - CalcCumulativeNormal((mu - mue0) / sigma * Math.Sqrt(n));
        }
	
	}
}
