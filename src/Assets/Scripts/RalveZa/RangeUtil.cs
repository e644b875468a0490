using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace RalveZa
{
	/// <summary>
	/// utility class for dealing with number ranges.
	/// </summary>
	public static class RangeUtil
	{ 
		/// <summary>
		/// Converts a start and end into an ienumerable 
		/// </summary>
		/// <example>
		/// GetRange(12, 15); // 12, 13, 14, 15
		/// </example>
		/// <param name="start">start number</param>
		/// <param name="end">end number</param>
		public static IEnumerable<int> GetRange(int start, int end)
		{
			// Both ends are inclusive and the range may run downwards: (15, 12) gives 15, 14, 13,
			// 12, and (5, 5) gives just 5.
			int dir = (start <= end) ? 1 : -1;
			// The != test works in both directions. The end value itself is yielded after the
			// loop.
			for(int i = start; i != end; i += dir) 
			{
				yield return i;
			}

			yield return end;
		}

		/// <summary>
		/// Parses a list of numbers acording to needed format to an ienumerable
		/// </summary>
		/// <example>
		/// GetRange("10, 13-15"); // 10, 13, 14, 15
		/// </example>
		/// <param name="numbers">Number string to parse</param>
		public static IEnumerable<int> GetRange(string numbers)
		{
			// Lazy: nothing is parsed until the result is enumerated. A FormatException, or a null
			// string, surfaces at that point.
			foreach(string commaDelimited in numbers.Split(','))
			{
				Regex dashDelimited = new Regex(@"\s*-\s*");
				// "13 - 15" splits into "13" and "15". A minus sign is always read as a range
				// dash, so negative numbers cannot be written, and parts after a second dash are
				// ignored.
				string[] range = dashDelimited.Split(commaDelimited.Trim());
				if(range.Length > 1)
				{
					int start = Int32.Parse(range[0]);
					int end = Int32.Parse(range[1]);
					foreach(int number in GetRange(start, end)) 
					{
						yield return number;
					}
				} 
				else
				{
					yield return Int32.Parse(range[0]);
				}
			}
		}

		/// <summary>
		/// Converts an ienumerable of numbers back to a string
		/// </summary>
		/// <returns>range as a string</returns>
		/// <param name="range">IEnumerable to convert to a string</param>
		public static string RangeToString(IEnumerable<int> range)
		{
			string seperator = ",";
			// Ranges are written out number by number, so "12-14" comes back as "12,13,14". The
			// result parses again with GetRange(string).
			return string.Join(seperator, Array.ConvertAll<int, string>(range.ToArray(), x => x.ToString())); 
		}
	}
}
