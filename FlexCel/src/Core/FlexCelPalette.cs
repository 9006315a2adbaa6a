using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace FlexCel.Core
{
	/// <summary>
	/// Contains a palette that uses only RGB colors.
	/// </summary>
	internal class TDummyFlexCelPalette: IFlexCelPalette
	{
		#region IFlexCelPalette Members

		//This class is a singleton.
		private TDummyFlexCelPalette()
		{
		}

		public TThemeColor NearestColorTheme(Color value, out double tint)
		{
			tint = 0;
			return TThemeColor.None;
		}

		public int NearestColorIndex(System.Drawing.Color value)
		{
			return -1;
		}

		public TThemeColorDef GetColorTheme(TThemeColor themeIndex)
		{
			return (TThemeColorDef)Color.Empty;
		}

		public Color GetColorPalette(int index)
		{
			return Color.Empty;
		}

		public bool PaletteContainsColor(TExcelColor value)
		{
			return false;
		}

		public static TDummyFlexCelPalette Instance = new TDummyFlexCelPalette();
		#endregion
	}

	internal struct TColorIndexCache
	{
		internal TExcelColor LastColorStored;
		internal int LastColorInPalette;
		internal TThemeColorDef LastColorInTheme;

		internal int Index;
		/// <summary>
		/// Tests if a color is valid for this color index cache
		/// </summary>
		internal bool ColorIsValid(TExcelColor aColor, IFlexCelPalette xls)
		{
			// Indexes below 1 are shifted up by 8, so 0 becomes 8 and -7 becomes 1. Only results
			// from 1 to 56 are accepted.
			int i = Index < 1 ? Index + 8 : Index; //to handle CChartColorIndex
			if (i <= 0 || i > 56) return false;
			if (LastColorStored != aColor) return false;

			Color c = xls.GetColorPalette(i);
			// A theme colour stays valid only while its theme definition equals the stored one.
			if (aColor.ColorType == TColorType.Theme && xls.GetColorTheme(aColor.Theme) != LastColorInTheme) return false;
			// The entry is stale once the palette slot holds a different ARGB value.
			return c.ToArgb() == LastColorInPalette;
		}
	}
}
