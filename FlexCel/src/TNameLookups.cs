/*
 * Holds five static string-to-int dictionaries, shared by every user of the class.
 */
using System.Collections.Generic;

internal class TNameLookups
{
	internal static Dictionary<string, int> Lookup1;
	internal static Dictionary<string, int> Lookup2;
	internal static Dictionary<string, int> Lookup3;
	internal static Dictionary<string, int> Lookup4;
	internal static Dictionary<string, int> Lookup5;
}
