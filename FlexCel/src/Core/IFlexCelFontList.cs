/*
 * Declares how to read fonts by index, count them and add one.
 */
namespace FlexCel.Core
{
	internal interface IFlexCelFontList
	{
		TFlxFont GetFont(int fontIndex);
		int FontCount { get; }
		int AddFont(TFlxFont aFont);
	}
}
