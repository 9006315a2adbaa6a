/*
 * Binds TBaseStDevToken to the constants 1 and false, leaving all evaluation to that base class.
 */
namespace FlexCel.Core
{
    /// <summary>
    /// Summary description for TStDevToken.
    /// </summary>
    internal sealed class TStDevToken : TBaseStDevToken
    {

        internal TStDevToken(int ArgCount, ptg aId, TCellFunctionData aFuncData)
            : base(ArgCount, aId, aFuncData, 1, false)
        {
        }

    }
}
