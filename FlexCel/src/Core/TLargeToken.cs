namespace FlexCel.Core
{
    /// <summary>
    /// Summary description for TLargeToken.
    /// </summary>
    internal sealed class TLargeToken : TSmallLargeToken
    {
		/// <summary>
		/// true selects the k-th largest in the shared base; the smallest token passes false.
		/// </summary>
		internal TLargeToken(ptg aId, TCellFunctionData aFuncData): base(true, aId, aFuncData)
		{
		}
	}
}
