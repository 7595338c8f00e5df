/*
 * Lenient float parser: it first tries an invariant-culture parse, and on failure keeps the
 * leading run of digits with at most one period and parses that, returning 0 when the run is
 * empty.
 */
using System.Collections.Generic;
using System.Globalization;
using Rnd = UnityEngine.Random;
using UnityEngine;

public static class StringExt
{
	public static float ForceParse(this string str)
	{
		float value;
		if (float.TryParse(str, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value))
		{
			return value;
		}

		bool period = false;
		List<char> arry = new List<char>(str);
		for (int i = 0; i < arry.Count; i++)
		{
			if (str[i] == '.')
			{
				if (period)
				{
					// A second period ends the number, so "1.2.3" keeps "1.2" and returns 1.2.
					arry.RemoveRange(i, arry.Count - i);
					break;
				}
				else
				{
					period = true;
					continue;
				}
			}
			else if (CharUnicodeInfo.GetUnicodeCategory(str[i]) != UnicodeCategory.DecimalDigitNumber)
			{
				// The first character that is neither a digit nor a period ends the run, so "12ab"
				// returns 12 and "a5" returns 0.
				arry.RemoveRange(i, arry.Count - i);
				break;
			}
		}
		if (arry.Count == 0)
		{
			return 0f;
		}
		str = new string(arry.ToArray());
		if (!float.TryParse(str, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out value))
		{
			Debug.LogError("Could not parse " + str);
		}
		return value;
	}
}
