/*
 * Matches wildcard patterns in which '?' stands for any one character, '*' for any run of
 * characters (including none), and '~' makes the next character literal. FindIndexes splits the
 * pattern at the first '*'. It finds every literal match of the prefix and, recursively, every
 * match of the rest, then joins each pair where the prefix ends before the suffix starts. IndexOf
 * and Matches choose from the resulting spans.
 */
namespace FlexCel.Core
{
	internal sealed class TWildcardMatch
	{
		private TWildcardMatch(){}

		/// <summary>
		/// Returns every start i at or after start_s where the pattern fits, as the span
		/// i..i+length-1. An empty pattern yields an empty span (i, i-1) at each i up to s.Length,
		/// which lets '*' at either end match.
		/// </summary>
		private static TIndexPosList LiteralFindIndexes(string pattern, string s, int start_s, bool[] ProtectedChars)
		{
			TIndexPosList Result = new TIndexPosList();

			for (int i = start_s; i < s.Length - pattern.Length + 1; i++)
			{
				bool found = true;
				for (int j = 0; j < pattern.Length; j++)
				{
					if (ProtectedChars[j] || pattern[j] != '?')
						if (pattern[j] != s[i + j])
						{
							found = false;
							break;
						}
				}

				if (found) Result.Add(new TIndexPos(i, i + pattern.Length - 1));
			}

			return Result;
		}

		private static TIndexPosList FindIndexes(string pattern, string s, int start_s)
		{
			bool[] ProtectedChars = new bool[pattern.Length];
			for (int i = 0; i < pattern.Length; i++)
			{
				if ( pattern[i] == '~')
				{
					ProtectedChars[i] = true;
					// Removing the '~' moves the escaped character into index i, which is then
					// flagged. The continue skips that character, so it is never read as '*'.
					pattern = pattern.Remove(i, 1);
					continue;				
				}

				if (pattern[i] == '*')
				{
					TIndexPosList fi = LiteralFindIndexes(pattern.Substring(0, i), s, start_s, ProtectedChars);
					TIndexPosList si = FindIndexes(pattern.Substring(i + 1), s, start_s);
					TIndexPosList Result = new TIndexPosList();
					for (int j = 0; j < fi.Count; j++)
						for (int k = 0; k < si.Count; k++)
							if (fi[j].Last < si[k].First) Result.Add(new TIndexPos(fi[j].First, si[k].Last));

					return Result;
				}
			}

			return LiteralFindIndexes(pattern, s, start_s, ProtectedChars);
		}

		internal static int IndexOf(string pattern, string s, int start)
		{
			TIndexPosList il = FindIndexes(pattern, s, start);
			if (il.Count > 0) return il[0].First; else return -1;
		}

		internal static bool Matches(string pattern, string s)
		{
			TIndexPosList il = FindIndexes(pattern, s, 0);
			foreach (TIndexPos ip in il)
				if (ip.First == 0 && ip.Last == s.Length - 1) return true;

			return false;

		}
	}


	internal class TIndexPos
	{
		internal int First, Last;
		internal TIndexPos(int aFirst, int aLast)
		{
			First = aFirst;
			Last = aLast;
		}
	}

	internal class TIndexPosList: System.Collections.Generic.List<TIndexPos>
	{
		public TIndexPosList(): base(){}

	}

}
