/*
 * Helpers over three kinds of value: bit strings made of '0' and '1' characters, ints and bools.
 * Bitwise string operators compare position by position from the left. And and Xor cut the result
 * to the shorter operand, while Or keeps the longer operand's tail. String comparisons are
 * ordinal, not numeric.
 */
using System;
using System.Globalization;

namespace ActorModel.Evolution.Operations
{
	public static class Operations
	{
		public static bool And(bool first, bool second)
		{
			if (first)
			{
				return second;
			}

			return false;
		}

		/// <summary>
		/// Bitwise AND over the common length only, e.g. "110" and "1011" give "100".
		/// </summary>
		public static string And(string first, string second)
		{
			return Intersect(first, second);
		}

		/// <summary>
		/// Parses base 2, e.g. "101" gives 5. Null or empty gives 0, and characters other than '0'
		/// and '1' throw FormatException. A 32-digit string starting with '1' comes back negative.
		/// </summary>
		public static int AsNumber(string s)
		{
			if (!string.IsNullOrEmpty(s))
			{
				return Convert.ToInt32(s, 2);
			}

			return 0;
		}

		public static int AsNumber(bool s)
		{
			if (s == false)
			{
				return 0;
			}

			return 1;
		}

		/// <summary>
		/// Binary digits without leading zeros, e.g. 5 gives "101" and 0 gives "0". A negative
		/// number gives its 32-digit two's complement.
		/// </summary>
		public static string AsString(int i)
		{
			return Convert.ToString(i, 2);
		}

		/// <summary>
		/// Gives "0" or "1", which AsNumber(string) reads back as 0 or 1.
		/// </summary>
		public static string AsString(bool i)
		{
			if (i == false)
			{
				return 0.ToString(CultureInfo.InvariantCulture);
			}

			return 1.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Integer division truncates toward zero, and j = 0 throws DivideByZeroException.
		/// </summary>
		public static int Devide(int i, int j)
		{
			return i / j;
		}

		public static bool Equals(int i, int j)
		{
			return i == j;
		}

		public static bool Equals(string i, string j)
		{
			return i == j;
		}

		public static bool Equals(bool i, bool j)
		{
			return i == j;
		}

		public static int GetLenth(string source)
		{
			return source.Length;
		}

		public static string Intersect(string one, string another)
		{
			// The tail of the longer operand is dropped.
			var result = new char[Math.Min(one.Length, another.Length)];
			for (var i = 0; i < result.Length; i++)
			{
				if (one[i] == '1' && another[i] == '1')
				{
					result[i] = '1';
				}
				else
				{
					result[i] = '0';
				}
			}

			return new string(result);
		}

		/// <summary>
		/// Reverses character order rather than flipping bits, e.g. "110" gives "011".
		/// </summary>
		public static string Inverse(string source)
		{
			var result = new char[source.Length];
			for (var i = 0; i < source.Length; i++)
			{
				result[i] = source[(source.Length - i) - 1];
			}

			return new string(result);
		}

		/// <summary>
		/// True when target occurs inside source, so an empty target always gives true.
		/// </summary>
		public static bool IsSubstring(string target, string source)
		{
			return source.Contains(target);
		}

		public static bool Less(int i, int j)
		{
			return i < j;
		}

		/// <summary>
		/// Lexicographical less compare for strings!</summary>
		public static bool Less(string i, string j)
		{
			// Ordinal order compares character codes, so "1" < "10" and "10" < "9", whatever the
			// numeric values.
			var compareResult = string.CompareOrdinal(i, j);

			if (compareResult < 0)
			{
				return true;
			}

			return false;
		}

		public static bool LessOrEquals(int i, int j)
		{
			return i <= j;
		}

		public static bool LessOrEquals(string i, string j)
		{
			return Less(i, j) || i == j;
		}

		public static int Max(int i, int j)
		{
			return Math.Max(i, j);
		}

		public static int Min(int i, int j)
		{
			return Math.Min(i, j);
		}

		public static int Minus(int i, int j)
		{
			return i - j;
		}

		/// <summary>
		/// The sign follows the dividend, e.g. -7 % 3 is -1.
		/// </summary>
		public static int Modulo(int i, int j)
		{
			return i % j;
		}

		public static bool More(int i, int j)
		{
			return i > j;
		}

		/// <summary>
		/// lexicographical more compare for strings!</summary>
		public static bool More(string i, string j)
		{
			var compareResult = string.CompareOrdinal(i, j);

			if (compareResult > 0)
			{
				return true;
			}

			return false;
		}

		public static bool MoreOrEquals(int i, int j)
		{
			return i >= j;
		}

		public static bool MoreOrEquals(string i, string j)
		{
			return More(i, j) || i == j;
		}

		public static int Multiply(int i, int j)
		{
			return i * j;
		}

		public static bool Not(bool first)
		{
			return !first;
		}

		/// <summary>
		/// Any character that is not '1' becomes '1', e.g. "1x0" gives "011".
		/// </summary>
		public static string Not(string source)
		{
			var result = new char[source.Length];
			for (var i = 0; i < source.Length; i++)
			{
				if (source[i] == '1')
				{
					result[i] = '0';
				}
				else
				{
					result[i] = '1';
				}
			}

			return new string(result);
		}

		public static bool NotEquals(int i, int j)
		{
			return !(i == j);
		}

		public static bool NotEquals(string i, string j)
		{
			return i != j;
		}

		public static bool NotEquals(bool i, bool j)
		{
			return !(i == j);
		}

		public static bool Or(bool first, bool second)
		{
			if (first == false)
			{
				return second;
			}

			return true;
		}

		public static string Or(string first, string second)
		{
			return Union(first, second);
		}

		public static int Plus(int i, int j)
		{
			return i + j;
		}

		/// <summary>
		/// Concatenation, not binary addition: "1" and "1" give "11".
		/// </summary>
		public static string Plus(string i, string j)
		{
			return i + j;
		}

		/// <summary>
		/// Overwrites positions from..to inclusive with value's characters and keeps the source
		/// length; value needs at least to - from + 1 characters. A null or empty source is first
		/// replaced by to + 1 zeros, e.g. from 2, to 3, value "11" gives "0011".
		/// </summary>
		public static string ReplaceSubstring(int from, int to, string value, string source)
		{
			if (string.IsNullOrEmpty(source))
			{
				var anArray = new char[to + 1];
				for (var j = 0; j < anArray.Length; j++)
				{
					anArray[j] = '0';
				}

				return ReplaceSubstring(from, to, value, new string(anArray));
			}

			var result = new char[source.Length];
			for (var i = 0; i < result.Length; i++)
			{
				if (i >= from && i <= to)
				{
					result[i] = value[i - from];
				}
				else
				{
					result[i] = source[i];
				}
			}

			return new string(result);
		}

		public static string Substring(string source, int from, int to)
		{
			// The upper bound is inclusive, e.g. ("10110", 1, 3) gives "011".
			return source.Substring(from, to - from + 1);
		}

		/// <summary>
		/// ORs the common length, then appends the longer operand's tail, e.g. "10" and "0011" give
		/// "10" + "11" = "1011".
		/// </summary>
		public static string Union(string one, string another)
		{
			var rest = new char[Math.Abs(one.Length - another.Length)];

			if (one.Length > another.Length)
			{
				for (var i = 0; i < one.Length - another.Length; i++)
				{
					rest[i] = one[another.Length + i];
				}
			}

			if (another.Length > one.Length)
			{
				for (var i = 0; i < another.Length - one.Length; i++)
				{
					rest[i] = another[one.Length + i];
				}
			}

			var minimum = new char[Math.Min(one.Length, another.Length)];
			for (var i = 0; i < minimum.Length; i++)
			{
				if (one[i] == '0' && another[i] == '0')
				{
					minimum[i] = '0';
				}
				else
				{
					minimum[i] = '1';
				}
			}

			return new string(minimum) + new string(rest);
		}

		public static string Xor(string one, string another)
		{
			var result = new char[Math.Min(one.Length, another.Length)];

			for (var i = 0; i < result.Length; i++)
			{
				if (one[i] != another[i])
				{
					result[i] = '1';
				}
				else
				{
					result[i] = '0';
				}
			}

			return new string(result);
		}
	}
}
