using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace RobotLoadPlugIn
{
	/// <summary>
	/// Contains useful static method.
	/// </summary>
	public static class MyConvert
	{
		/// <summary>
		/// Convert a string with this format "[-]xx.xx xx.xx xxxe+0x (c ...)" into a double array.
		/// </summary>
		/// <param name="value">String value.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information.</param>
		/// <returns>An array of number.</returns>
		public static double[] String2Number(string value, IFormatProvider provider)
		{
			string v = ChangeDecimalPoint(value);
			string regex = "";
			// The pattern accepts only the separator the current culture uses, matching what
			// ChangeDecimalPoint produced.
			if (DecPointComma())
				regex += @"[-+]?(\d*\,)?\d+([eE][-+]?\d+)?";//get value with the xxx.xxx or xxxe+00x type.
			else
				regex += @"[-+]?(\d*\.)?\d+([eE][-+]?\d+)?";//get value with the xxx.xxx or xxxe+00x type.

			Regex re = new Regex(regex);

			MatchCollection list = re.Matches(v);
			double[] value_d = new double[list.Count];

			for (int i = 0; i < list.Count; i++)
				value_d[i] = double.Parse(list[i].ToString(), CultureInfo.CurrentCulture);

			return value_d;
		}
		/// <summary>
		/// Convert a number array to a string with this format "[-]xx.xx xx.xx xxxe+0x (c ...)".
		/// </summary>
		/// <param name="value">Number array.</param>
		/// <param name="provider">An object that supplies culture-specific formatting information.</param>
		/// <returns>A string.</returns>
		public static string Number2String(double[] value, IFormatProvider provider)
		{
			string s = "";
			int j = value.Length;
			for (int i = 0; i < j; i++)
			{
				// Numbers are joined by single spaces, the format String2Number reads back.
				s += Convert.ToString(value[i], provider);
				if (i < j - 1)
					s += " ";
			}
			return s;
		}
		/// <summary>
		/// Change decimal point in value based on the actual culture info.
		/// </summary>
		/// <param name="value">Value containing the decimal point.</param>
		/// <returns>Value with the good decimal point based on the actual culture info.</returns>
		public static string ChangeDecimalPoint(string value)
		{
			// Every '.' or ',' is swapped, so text like "1,000.5" becomes two separators and no
			// longer parses as one number.
			StringBuilder SB = new StringBuilder();
			SB.Append(value);
			if (DecPointComma())
				SB.Replace(@".", @",", 0, SB.Length);
			else
				SB.Replace(@",", @".", 0, SB.Length);

			return SB.ToString();
		}
		private static bool DecPointComma()
		{
			double d = 1.5;
			// Formatting 1.5 as "#.#" always yields three characters, so index 1 holds the
			// culture's decimal separator.
			string formatted = string.Format(CultureInfo.CurrentCulture.NumberFormat,
												 @"{0:#.#}", d);
			char[] ch = new char[formatted.Length];
			ch = formatted.ToCharArray();
			char decpoint = ch[1];
			// Any separator other than '.' is treated as a comma.
			if (decpoint == '.')
				return false;
			else
				return true;
		}
	}
}
