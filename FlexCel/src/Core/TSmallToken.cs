namespace FlexCel.Core
{
    /// <summary>
    /// Summary description for TSmallToken.
    /// </summary>
    internal sealed class TSmallToken : TSmallLargeToken
    {
		internal TSmallToken(ptg aId, TCellFunctionData aFuncData): base(false, aId, aFuncData)
		{
		}
	}
}
