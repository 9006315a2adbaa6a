/*
 * Abstract base for distribution tokens that holds static numeric helpers for subclasses to call
 * from Evaluate. CalcCumulativeNormal gives the standard normal lower-tail probability using one
 * of three rational approximations, chosen by |x|. CalcZ inverts it: stvaln supplies a starting
 * estimate, and Newton-style steps calling CalcCumulativeNormal refine that estimate. The eval_pol
 * helpers evaluate polynomials from coefficient arrays. No state is shared; each helper depends
 * only on its arguments.
 */
using System;

namespace FlexCel.Core
{
	/// <summary>
	/// Summary description for TStatDistToken.	
	/// </summary>
	internal abstract class TStatDistToken: TBaseFunctionToken
	{
        internal TStatDistToken(int ArgCount, ptg aId, TCellFunctionData aFuncData): base(ArgCount, aId, aFuncData)
		{
        }

        /// <summary>
        /// Returns 2^-52, about 2.22e-16, which CalcCumulativeNormal uses as the cutoff below which
        /// x*x is treated as 0.
        /// </summary>
        protected static double MachinePrecision()
        {
            return Math.Pow(2, -52);
        }

        #region Probabilities
        /// <summary>
        /// The branches split on y = |x|: up to 0.66291, up to √32 (about 5.657), and beyond. Each
        /// coefficient table belongs to one branch and is indexed by position, so its order must
        /// stay fixed.
        /// </summary>
        internal static double CalcCumulativeNormal(double x)
        {
            double[] p = 
            { 
                0.22352520354606837E1, 0.16102823106855587E3,
                0.10676894854603709E4, 0.1815498125334356E5, 0.6568233791820745E-1
            };

            double[] q = 
            {
                0.47202581904688245E2, 0.9760985517377767E3,
                0.10260932208618979E5, 0.4550778933502673E5
            };

            double[] cc =
            {
                0.39894151208813466, 0.8883149794388377E1, 0.9350665613217785E2,
                0.5972702763948002E3, 0.24945375852903726E4, 0.6848190450536283E4,
                0.11602651437647350E5, 0.98427148383839780E4, 0.10765576773720192E-7		
            };

            double[]dd = 
            {
                0.22266688044328117E2, 0.235387901782625E3,
                0.15193775994075547E4, 0.6485558298266761E4, 0.18615571640885097E5,
                0.3490095272114598E5, 0.3891200328609327E5, 0.19685429676859992E5
            };

            double[] pp =
            {
                0.215898534057957, 0.12740116116024736, 0.22235277870649807E-1,
                0.14216191932278934E-2, 0.29112874951168793E-4, 0.23073441764940174E-1
            };

            double[] qq =
            {
                0.1284260096144911E1, 0.4682382124808651, 0.06598813786892856,
                0.37823963320275824E-2, 0.7297515550839662E-4
            };

            double gg = 1.6;
            double cum = 0.3989422804014327;
            double result = 0.0;
            double ccum = 0.0;

            double y = Math.Abs(x);
            if (y <= 0.66291)
            {
                double xsq = 0;
                // For tiny |x| the square stays 0, so x = 0 gives temp = 0 and a result of exactly
                // 0.5.
                if (y > MachinePrecision()) xsq = x * x;
                double xnum = p[4] * xsq;
                double xden = xsq;
                for (int i = 0; i < 3; i++)
                {
                    xnum = (xnum + p[i]) * xsq;
                    xden = (xden + q[i]) * xsq;
                }

                double temp = x * (xnum + p[3]) / (xden + q[3]);
                ccum = 0.5 - temp;
                result = 0.5 + temp;
            }
            else if (y <= Math.Sqrt(32.0))
            {
                double xnum = cc[8] * y;
                double xden = y;

                for (int i = 0; i < 7; i++)
                {
                    xnum = (xnum + cc[i]) * y;
                    xden = (xden + dd[i]) * y;
                }

                double temp = (xnum + cc[7]) / (xden + dd[7]);
                // xsq is y rounded down to a multiple of 0.625, and del = y² - xsq². The product
                // of the two exponentials therefore still equals e^(-y²/2).
                double xsq = Math.Floor(y * gg) / gg;
                double del = (y - xsq) * (y + xsq);
                result = Math.Exp(-(xsq * xsq * 0.5)) * Math.Exp(-(del * 0.5)) * temp;
                ccum = 1.0 - result;
                // This branch first computes the tail beyond |x|. For positive x the two tails are
                // swapped, so result ends as the lower-tail probability.
                if (x > 0.0)
                {
                    double temp2 = result;
                    result = ccum;
                    ccum = temp2;
                }
            }
            else
            {
                result = 0.0;
                double xsq = 1.0 / (x * x);
                double xnum = pp[5] * xsq;
                double xden = xsq;
                for (int i = 0; i < 4; i++)
                {
                    xnum = (xnum + pp[i]) * xsq;
                    xden = (xden + qq[i]) * xsq;
                }

                result = xsq * (xnum + pp[4]) / (xden + qq[4]);
                result = (cum - result) / y;
                // This step rounds x itself rather than y, but del = x² - xsq² keeps the product
                // equal to e^(-x²/2) for either sign.
                xsq = Math.Floor(x * gg) / gg;
                double del = (x - xsq) * (x + xsq);
                result = Math.Exp(-(xsq * xsq / 2.0)) * Math.Exp(-(del / 2.0)) * result;
                ccum = 1.0 - result;
                if (x > 0.0)
                {
                    double temp2 = result;
                    result = ccum;
                    ccum = temp2;
                }
            }

            // double.Epsilon is the smallest positive double, so only zero, negative or NaN
            // results are mapped to 0.
            if (result < double.Epsilon || double.IsNaN(result)) result = 0.0;
            return result;         
    }

        #region Probability Inverses
        /// <summary>
        /// Gives CalcZ's rough starting quantile. y is folded to at least 0.5, so the logarithm is
        /// not positive and the square root is real. CalcZ only passes values up to 0.5, so sign is
        /// +1 on that path.
        /// </summary>
        private static double stvaln(double p)
        {
            double[] XDEN =
                { 0.099348462606, 0.588581570495,
                0.531103462366, 0.103537752850,
                0.0038560700634 };

            double[] XNUM =
                {-0.322232431088, -1.0,
                -0.342242088547, -0.0204231210245,
                -0.0000453642210148 };
            

            double sign = -1.0;

            double y = p;
            if (p <= 0.5)
            {
                sign = +1.0;
                y = 1 - p;
            }

            // Rational approximation
            double xp = Math.Sqrt(-(2 * Math.Log(y)));
            double x = xp + eval_pol(XNUM, xp) / eval_pol(XDEN, xp);
            return sign * x;
        }

        /// <summary>
        /// Evaluates A[0] + A[1]x + A[2]x² + …; for example, {2, 3} at x = 10 gives 32, and an
        /// empty array gives 0.
        /// </summary>
        protected static double eval_pol(double[] A, double x)
        {
            double p = 0.0;
            double power = 1.0;
            for (int i = 0; i < A.Length; i++)
            {
                p = p + A[i] * power;
                power = power * x;
            }

            return p;
        }

        /// <summary>
        /// Same sum with the coefficients taken from the end, so the last entry is the constant
        /// term: {2, 3} at x = 10 gives 23.
        /// </summary>
        protected static double eval_polR(double[] A, double x)
        {
            double p = 0.0;
            double power = 1.0;
            for (int i = A.Length - 1; i >= 0; i--)
            {
                p = p + A[i] * power;
                power = power * x;
            }

            return p;
        }

        /// <summary>
        /// Like eval_polR, plus x to the power of the array length as an implied leading
        /// coefficient of 1: {2, 3} at x = 10 gives 123.
        /// </summary>
        protected static double eval_polR1(double[] A, double x)
        {
            double p = 0.0;
            double power = 1.0;
            for (int i = A.Length - 1; i >= 0; i--)
            {
                p = p + A[i] * power;
                power = power * x;
            }

            p += power;
            return p;
        }

        /// <summary>
        /// Returns the standard normal quantile for P, which callers keep strictly between 0 and 1.
        /// It solves for A = min(P, 1 - P), whose quantile is at most 0, and negates the result
        /// when P is above 0.5. For example, P = 0.975 gives A = 0.025 and a result of about 1.96.
        /// </summary>
        internal static double CalcZ(double P)
        {
            double A;
            if (P > 0.5)
            {
                A = 1 - P;
            }
            else A = P;
            
            double zn = stvaln(A);

            double z = zn;
            // Runs up to 100 Newton-style passes and stops once the relative step falls below
            // 1e-13.
            for (int i = 0; i < 100; i++)
            {
                double CalcP = CalcCumulativeNormal(z);
                double error = (CalcP - A) / (0.3989422804014326 * Math.Exp(-0.5 * z * z));
                z -= error;
                
                if (Math.Abs(error / z) < 1e-13)
                {
                    if (!(P > 0.5)) return z; else return -z;
                }
            }

            // If the loop never meets the tolerance, the unrefined starting estimate is returned,
            // with the same sign rule applied.
            if (!(P > 0.5)) return zn; else return -zn;
        }
        #endregion

        #endregion
    }
}
