namespace FlexCel.Core
{
    /// <summary>
    /// A formula, held with the result it was last calculated to.
    /// </summary>
    public class TFormula
    {
        /// <summary>
        /// The calculated value of the formula.
        /// </summary>
        public object Result;

        /// <summary>
        /// Creates a formula whose last calculation gave aResult.
        /// </summary>
        public TFormula(object aResult)
        {
            Result = aResult;
        }
    }
}
