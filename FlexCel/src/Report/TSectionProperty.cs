/*
 * Holds a fixed value for a property tag. Carriage returns in a string value are replaced by
 * spaces once, at construction, and evaluation returns the stored value unchanged.
 */
using System;
using FlexCel.Core;

namespace FlexCel.Report   
{
	internal class TSectionProperty: TOneSectionValue
	{ 
		internal object Value;

		internal TSectionProperty(string aTagText, TOneCellValue aParent, object aValue, int aStartFont): base(aTagText, aParent, TValueType.Property, aStartFont)
		{
			object val = aValue;
			string s = val as string;
			if (s != null && s.IndexOf('\r') >= 0) val = s.Replace('\r', ' ');
			Value = val;
		}
		protected override void EvaluateInternal(int RowAbs, int ColAbs, int RowOfs, int ColOfs, TValueAndXF val)
		{
			val.Value = Value;
			val.Action = ValueType;
		}
	}
}
