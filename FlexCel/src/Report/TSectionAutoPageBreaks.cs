/*
 * Parses an automatic page break tag into two integers, a percent of used page and a page scale.
 * Each is checked to lie in 0..100, falls back to 20 or 95 when missing, and is fixed at
 * construction. Evaluation runs the base evaluation and then copies both settings onto the output
 * value.
 */
using System;
using FlexCel.Core;
using System.Collections;
using System.Globalization;

namespace FlexCel.Report   
{
	internal class TSectionAutoPageBreaks: TOneSectionValue
	{ 
		private int PageScale;
		private int PercentOfUsedPage;

		internal TSectionAutoPageBreaks(string aTagText, TOneCellValue aParent, string aPercentOfUsedPage, string aPageScale) : base(aTagText, aParent, TValueType.AutoPageBreaks, -1)
		{
			PercentOfUsedPage = GetValue(aPercentOfUsedPage, 20, FlxErr.ErrInvalidAutoPageBreaksPercent);
			PageScale = GetValue(aPageScale, 95, FlxErr.ErrInvalidAutoPageBreaksPageScale);
		}

		/// <summary>
		/// Text is converted with the invariant culture and truncated, so "33.9" gives 33. Null or
		/// empty text yields DefaultPercent. A result such as 150 or -1 throws with the given
		/// ErrorCode.
		/// </summary>
		private static int GetValue(string StrValue, int DefaultPercent, FlxErr ErrorCode)
		{
			int r = -1;
			if (StrValue == null || StrValue.Length == 0)
				r = DefaultPercent;
			else 
			{
				double val = 0;
				if (TCompactFramework.ConvertToNumber(StrValue, ref val, CultureInfo.InvariantCulture))
					r = (int) val;
				else
					FlxMessages.ThrowException(ErrorCode, StrValue);
			}
			
			if (r < 0 || r > 100)
				FlxMessages.ThrowException(ErrorCode, StrValue);

			return r;
		}
		
		internal static TSectionAutoPageBreaks Create(TRichString aTagText, TOneCellValue aParent, TRichString TagParams)
		{
			ArrayList l = new ArrayList();
			TCellParser.ParseParams(aTagText, TagParams, l);

			// More than two parameters throws. Missing parameters become null, which the
			// constructor turns into the defaults.
			if (l.Count >2 ) FlxMessages.ThrowException(FlxErr.ErrInvalidParameters, aTagText);
			string PercentOfUsedPage;
			if (l.Count<1) PercentOfUsedPage = null;
			else PercentOfUsedPage = FlxConvert.ToString(l[0]);
			
			string PageScale;
			if (l.Count < 2) PageScale = null;
			else PageScale = FlxConvert.ToString(l[1]);

			return new TSectionAutoPageBreaks(aTagText.ToString(), aParent, PercentOfUsedPage, PageScale);
		}
		
		protected override void EvaluateInternal(int RowAbs, int ColAbs, int RowOfs, int ColOfs, TValueAndXF val)
		{
			// The base evaluation fills the value first, and the two page break settings are then
			// added onto that same value.
			base.EvaluateInternal(RowAbs, ColAbs, RowOfs, ColOfs, val);
			val.AutoPageBreaksPercent = PercentOfUsedPage;
			val.AutoPageBreaksPageScale = PageScale;
		}

	}
}
