/*
 * Binds TBaseStDevToken to the constants 0 and false, leaving all evaluation to that base class.
 */
namespace FlexCel.Core
{
    /// <summary>
    /// Summary description for TStDevPToken.
    /// </summary>
    internal sealed class TStDevPToken : TBaseStDevToken
    {

        internal TStDevPToken(int ArgCount, ptg aId, TCellFunctionData aFuncData)
            : base(ArgCount, aId, aFuncData, 0, false)
        {
        }

    }
}
