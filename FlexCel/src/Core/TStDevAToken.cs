/*
 * Binds TBaseStDevToken to the constants 1 and true, leaving all evaluation to that base class.
 */
namespace FlexCel.Core
{
    /// <summary>
    /// Summary description for TStDevAToken.
    /// </summary>
    internal sealed class TStDevAToken : TBaseStDevToken
    {

        internal TStDevAToken(int ArgCount, ptg aId, TCellFunctionData aFuncData)
            : base(ArgCount, aId, aFuncData, 1, true)
        {
        }

    }
}
