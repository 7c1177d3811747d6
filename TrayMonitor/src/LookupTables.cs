/*
 * Holds a shared static map from string names to integer indexes.
 */
using System.Collections.Generic;

internal sealed class LookupTables
{
	internal static Dictionary<string, int> NameToIndex;
}
