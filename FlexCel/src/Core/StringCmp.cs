/*
 * Static wrappers over string.Equals and string.Compare that always require an explicit
 * StringComparison, so each caller states its own case and culture rules.
 */
using System;
namespace FlexCel.Core
{
	/// <summary>
	/// Locale independent Comparisons.
	/// </summary>
	internal sealed class StringCmp
	{
		private StringCmp()
		{
		}

		public static bool Equals(string s1, string s2, StringComparison comparisonType)
		{
			return string.Equals(s1, s2, comparisonType);
		}

		public static int Compare(string s1, string s2, StringComparison comparisonType) 
		{
            return string.Compare(s1, s2, comparisonType);
		}

		/// <summary>
		/// True only when the range Compare below returns zero for len characters taken from p1 in
		/// s1 and p2 in s2.
		/// </summary>
		public static bool Equals(string s1, int p1, string s2, int p2, int len, StringComparison comparisonType)
		{
			return (Compare(s1, p1, s2, p2, len, comparisonType) == 0);
		}

		public static int Compare(string s1, int p1, string s2, int p2, int len, StringComparison comparisonType) 
		{
			return string.Compare(s1, p1, s2, p2, len, comparisonType);
		}
	}
}
