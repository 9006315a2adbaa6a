using System.Drawing;

namespace FlexCel.Core
{
	/// <summary>
	/// A collection of indexed and theme colors used by <see cref="TExcelColor"/> structures.
	/// </summary>
	public interface IFlexCelPalette
	{
		///<summary>
		///Returns a color from the palette.
		///</summary>
		///<param name="index">The index in the color palette.</param>
		///<returns>The RGB color for this palette index.</returns>
        Color GetColorPalette(int index);

		///<summary>
		///Returns true if a color is in the palette.
		///</summary>
		///<param name="value">The color value to query for.</param>
		bool PaletteContainsColor(TExcelColor value);

		///<summary>
		///Returns the theme color that best matches the given color.
		///</summary>
		///<param name="value">The given color.</param>
		///<param name="tint">A tint used to combine the returned theme color with the one requested.</param>
		///<returns>The nearest theme color.</returns>
        TThemeColor NearestColorTheme(Color value, out double tint);

		///<summary>
		///Returns the best color index in the current palette that matches the given color. 
		///</summary>
		///<param name="value">The given color.</param>
		///<returns>An index in the palette that matches the required color.</returns>
		int NearestColorIndex(Color value);

		///<summary>
		///Returns the theme color definition for a specific theme index.
		///</summary>
		///<param name="themeColor">The specific index of the theme color to query for.</param>
		///<returns>The color definition.</returns>
        TThemeColorDef GetColorTheme(TThemeColor themeColor);
	}
}
