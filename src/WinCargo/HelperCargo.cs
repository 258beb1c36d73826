/*
 * Spells the numbers in a text as upper-case English words and leaves the rest of the text as it
 * is. PieceToENBig finds each number with a regex, and NumberToEN spells the whole part
 * recursively.
 */
using System;
using System.Text.RegularExpressions;

namespace DormeVan.WinCargo
{
	public class HelperCargo
	{
		private static string[] ones = {"ZERO", "ONE", "TWO", "THREE", "FOUR", "FIVE", "SIX", "SEVEN", "EIGHT", "NINE", "TEN",
			"ELEVEN", "TWELVE", "THIRTEEN", "FOURTEEN", "FIFTEEN", "SIXTEEN", "SEVENTEEN", "EIGHTEEN", "NINETEEN"};
		private static string[] tens = {"", "", "TWENTY", "THIRTY", "FORTY", "FIFTY", "SIXTY", "SEVENTY", "EIGHTY", "NINETY"};

		/// <summary>
		/// 件数文字中的每个数字改为英文大写，如 "10 CTNS/5 PLTS" 得 "TEN CTNS/FIVE PLTS"。
		/// </summary>
		public static string PieceToENBig(string pieces)
		{
			return Regex.Replace(pieces, @"\d+(\.\d+)?", delegate(Match m)
			{
				string[] parts = m.Value.Split('.');
				string words = NumberToEN(Convert.ToInt64(parts[0]));
				// Trailing zeros are dropped and each remaining digit is read on its own: "12.50"
				// gives "TWELVE POINT FIVE", and "3.00" gives "THREE".
				if(parts.Length > 1 && parts[1].TrimEnd('0') != "")
				{
					words += " POINT";
					foreach(char c in parts[1].TrimEnd('0'))
						words += " " + ones[c - '0'];
				}
				return words;
			});
		}

		private static string NumberToEN(long n)
		{
			if(n < 20)
				return ones[n];
			if(n < 100)
				return tens[n / 10] + (n % 10 > 0 ? " " + ones[n % 10] : "");
			if(n < 1000)
				return ones[n / 100] + " HUNDRED" + (n % 100 > 0 ? " AND " + NumberToEN(n % 100) : "");
			string[] scales = {"THOUSAND", "MILLION", "BILLION"};
			long scale = 1000;
			int i = 0;
			// Picks the largest scale up to BILLION: 1234 uses 1000 and gives "ONE THOUSAND TWO
			// HUNDRED AND THIRTY FOUR"; past BILLION the leading part recurses, so 2000 billion
			// reads "TWO THOUSAND BILLION".
			while(n / scale >= 1000 && i < 2)
			{
				scale *= 1000;
				i++;
			}
			return NumberToEN(n / scale) + " " + scales[i] + (n % scale > 0 ? " " + NumberToEN(n % scale) : "");
		}
	}
}
