/*
 * Binds TBaseStDevToken to the constants 0 and true, leaving all evaluation to that base class.
 */
namespace FlexCel.Core
{
    /// <summary>
    /// Summary description for TStDevPAToken.
    /// </summary>
    internal sealed class TStDevPAToken : TBaseStDevToken
    {
        internal TStDevPAToken(int ArgCount, ptg aId, TCellFunctionData aFuncData)
            : base(ArgCount, aId, aFuncData, 0, true)
        {
        }

    }
}
