/*
 * Holds one shared formula under its key, parsing its BIFF8 token bytes into an internal token
 * list on construction; the parameterless constructor leaves both fields unset.
 */
using FlexCel.Core;

namespace FlexCel.XlsAdapter
{
	/// <summary>
	/// Stores a Shared Formula, for handling purposes.
	/// </summary>
	internal class TSharedFormula
	{

        internal TSharedFormula () 		{}

        internal TSharedFormula (ulong aKey, byte[] aData, int start, int len)
        {
            Key = aKey;
            TFormulaConvertBiff8ToInternal FormulaConvert = new TFormulaConvertBiff8ToInternal();
            Data = FormulaConvert.ParseRPN(-1,-1,aData, start, len, true);
        }

        internal ulong Key;
        internal TParsedTokenList Data;
	}
}
