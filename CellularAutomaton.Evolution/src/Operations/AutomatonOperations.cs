/*
 * Static helpers that treat strings of '0' and '1' characters as bit rows, alongside plain int and
 * bool arithmetic and comparison. Most operator names are overloaded for int, bool and string so
 * one name covers each operand type, and the string And and Or hand off to Intersect and Union.
 * Bitwise string results are built character by character, and each method handles unequal lengths
 * in its own way: Intersect and Xor truncate to the shorter input, while Union keeps the longer
 * input's tail.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CellularAutomaton.Evolution.Operations
{
    public static class ConnectorStatesOperations
    {
        public static string ExtractState(IEnumerable<string> connectorsStates, int index)
        {
            // ElementAt walks the sequence, and an index outside it throws
            // ArgumentOutOfRangeException.
            return connectorsStates.ElementAt(index);
        }
    }

    public static class Operations
    {
        public static bool And(bool first, bool second)
        {
            return first && second;
        }

        public static string And(string first, string second)
        {
            return Intersect(first, second);
        }

        public static bool Or(bool first, bool second)
        {
            return first || second;
        }

        public static string Or(string first, string second)
        {
            return Union(first, second);
        }

        public static bool Not(bool first)
        {
            return !first;
        }

        /// <summary>
        /// Any character other than '1' becomes '1', so "10x" yields "011".
        /// </summary>
        public static string Not(string source)
        {
            var arr = new char[source.Length];

            for (var i = 0; i < source.Length; i++)
            {
                if (source[i] == '1')
                {
                    arr[i] = '0';
                }
                else
                {
                    arr[i] = '1';
                }
            }

            return new string(arr);
        }

        /// <summary>
        /// Reverses the characters, so "110" becomes "011".
        /// </summary>
        public static string Inverse(string source)
        {
            var arr = new char[source.Length];

            for (var i = 0; i < source.Length; i++)
            {
                arr[i] = source[source.Length - i - 1];
            }

            return new string(arr);
        }

        public static bool IsSubstring(string target, string source)
        {
            return source.Contains(target);
        }

        /// <summary>
        /// Both bounds are inclusive: Substring("10110", 1, 3) takes 3 characters and returns
        /// "011".
        /// </summary>
        public static string Substring(string source, int from, int to)
        {
            return source.Substring(from, to - from + 1);
        }

        public static bool More(int i, int j)
        {
            return i > j;
        }

        /// <summary>
        /// This is an ordinal text comparison, not a numeric one: "100" is less than "11" because
        /// the second characters compare '0' against '1'.
        /// </summary>
        public static bool More(string i, string j)
        {
            var comparingResult = string.CompareOrdinal(i, j);

            if (comparingResult > 0)
            {
                return true;
            }
            return false;
        }

        public static bool Less(int i, int j)
        {
            return i < j;
        }

        public static bool Less(string i, string j)
        {
            var comparingResult = string.CompareOrdinal(i, j);

            if (comparingResult < 0)
            {
                return true;
            }
            return false;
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

        public static bool NotEquals(int i, int j)
        {
            return i != j;
        }

        public static bool NotEquals(string i, string j)
        {
            return i != j;
        }

        public static bool NotEquals(bool i, bool j)
        {
            return i != j;
        }

        public static int Plus(int i, int j)
        {
            return i + j;
        }

        public static string Plus(string i, string j)
        {
            return i + j;
        }

        public static int Minus(int i, int j)
        {
            return i - j;
        }

        public static int Modulo(int i, int j)
        {
            // A zero divisor throws DivideByZeroException.
            return i % j;
        }

        public static int Min(int i, int j)
        {
            return Math.Min(i, j);
        }

        public static int Max(int i, int j)
        {
            return Math.Max(i, j);
        }

        /// <summary>
        /// ORs the shared prefix, where only a pair of '0' characters gives '0', then appends the
        /// longer string's extra tail unchanged. For example, "1001" with "01" gives "11" plus the
        /// tail "01", which makes "1101".
        /// </summary>
        public static string Union(string one, string another)
        {
            var diff = new char[Math.Abs(one.Length - another.Length)];
            if (one.Length > another.Length)
            {
                for (var i = 0; i < one.Length - another.Length; i++)
                {
                    diff[i] = one[another.Length + i];
                }
            }
            if (another.Length > one.Length)
            {
                for (var i = 0; i < another.Length - one.Length; i++)
                {
                    diff[i] = another[one.Length + i];
                }
            }

            var arr = new char[Math.Min(one.Length, another.Length)];

            for (var i = 0; i < arr.Length; i++)
            {
                if (one[i] == '0' && another[i] == '0')
                {
                    arr[i] = '0';
                }
                else
                {
                    arr[i] = '1';

                }
            }

            return new string(arr) + new string(diff);
        }

        /// <summary>
        /// Only positions present in both strings are kept, so "1101" with "011" compares three
        /// pairs and returns "010".
        /// </summary>
        public static string Intersect(string one, string another)
        {
            var arr = new char[Math.Min(one.Length, another.Length)];

            for (var i = 0; i < arr.Length; i++)
            {
                if (one[i] == '1' && another[i] == '1')
                {
                    arr[i] = '1';
                }
                else
                {
                    arr[i] = '0';
                }
            }

            return new string(arr);
        }

        /// <summary>
        /// Differing characters give '1' and the result has the shorter length, so "1100" with
        /// "101" gives "011".
        /// </summary>
        public static string Xor(string one, string another)
        {
            var arr = new char[Math.Min(one.Length, another.Length)];

            for (var i = 0; i < arr.Length; i++)
            {
                if (one[i] != another[i])
                {
                    arr[i] = '1';
                }
                else
                {
                    arr[i] = '0';
                }
            }

            return new string(arr);
        }

        /// <summary>
        /// Parses base 2, so "101" gives 5. Null or empty gives 0, and any character other than '0'
        /// or '1' makes Convert throw FormatException.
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
            return s ? 1 : 0;
        }

        /// <summary>
        /// Writes base-2 text without padding, so 5 gives "101".
        /// </summary>
        public static string AsString(int i)
        {
            return Convert.ToString(i, 2);
        }

        public static string AsString(bool i)
        {
            return i ? 1.ToString(System.Globalization.CultureInfo.InvariantCulture) : 0.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        public static int GetLenth(string source)
        {
            return source.Length;
        }

        /// <summary>
        /// Overwrites the inclusive range from..to with value and keeps source's length, so value
        /// needs at least to - from + 1 characters. A null or empty source is first replaced by to
        /// + 1 '0' characters: from 1, to 2 and value "11" on "" give "000" and then "011".
        /// </summary>
        public static string ReplaceSubstring(int from, int to, string value, string source)
        {
            if (string.IsNullOrEmpty(source))
            {
                var arr = new char[to + 1];
                for (var i = 0; i < arr.Length; i++)
                {
                    arr[i] = '0';
                }
                return ReplaceSubstring(from, to, value, new string(arr));
            }
            else
            {
                var arr = new char[source.Length];

                for (var i = 0; i < arr.Length; i++)
                {
                    // Positions past the end of source are never written, so the result keeps
                    // source's length.
                    if (i >= from && i <= to)
                    {
                        arr[i] = value[i - from];
                    }
                    else
                    {
                        arr[i] = source[i];
                    }
                }

                return new string(arr);
            }
        }
    }
}
