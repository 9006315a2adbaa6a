/*
 * Computes a covariance from two arguments evaluated as 2-D arrays, with a lone number promoted to
 * a 1x1 array. CalcAvg and then Multiply from TStatToken run in order, with CalcAvg's out values
 * feeding Multiply. The cross-product result is divided by CalcAvg's ym output.
 */
namespace FlexCel.Core
{
    /// <summary>
    /// Summary description for TCoVarToken.
    /// </summary>
    internal sealed class TCoVarToken : TStatToken
    {
        internal TCoVarToken(ptg aId, TCellFunctionData aFuncData)
            : base(2, aId, aFuncData)
        {
        }

        internal override object Evaluate(TParsedTokenList FTokenList, TWorkbookInfo wi, TBaseAggregate f, TCalcState CalcState, TCalcStack CalcStack)
        {
            object arr1 = FTokenList.EvaluateToken(wi, TArrayAggregate.Instance, CalcState, CalcStack);
            object[,] R1 = arr1 as object[,];

            object arr2 = FTokenList.EvaluateToken(wi, TArrayAggregate.Instance, CalcState, CalcStack);
            object[,] R2 = arr2 as object[,];

            // Promotion runs before the null check, so a number becomes a one-cell array while
            // text or other non-array values still fall through to #VALUE!.
            if (arr1 is double)
            {
                R1 = new object[1, 1];
                R1[0, 0] = arr1;
            }

            if (arr2 is double)
            {
                R2 = new object[1, 1];
                R2[0, 0] = arr2;
            }

            if (R1 == null || R2 == null) return TFlxFormulaErrorValue.ErrValue;

            object xy = null;
            double sd10;
            double ym;
            double xm;
            // Differing row counts switch the index arguments given to both helpers, and both
            // calls must use the same set.
            if (R1.GetLength(0) != R2.GetLength(0))
            {
                object res = CalcAvg(R1, R2, out ym, out xm, out sd10, 0, 1, 1, 0);
                if (res != null) return res;

                xy = Multiply(R1, R2, xm, sd10, 0, 1, 1, 0);

                if (xy is TFlxFormulaErrorValue) return xy;
                if (!(xy is double)) return TFlxFormulaErrorValue.ErrNA;
            }
            else
            {
                object res = CalcAvg(R1, R2, out ym, out xm, out sd10, 0, 0, 1, 1);
                if (res != null) return res;

                xy = Multiply(R1, R2, xm, sd10, 0, 0, 1, 1);

                if (xy is TFlxFormulaErrorValue) return xy;
                if (!(xy is double)) return TFlxFormulaErrorValue.ErrNA;
            }

            // A ym of zero or below would make the division meaningless, so it returns #DIV/0!.
            if (ym <= 0) return TFlxFormulaErrorValue.ErrDiv0;

            return ((double)xy) / ym;
        }
    }
}
