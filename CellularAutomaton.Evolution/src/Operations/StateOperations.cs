/*
 * Bitwise-style operations on state strings, where each character is one cell and '1' marks a set
 * cell. Inverse, Union, Intersect and Xor build their results position by position. Union keeps
 * the unmatched tail of the longer input, while Intersect and Xor cut the result to the shorter
 * length. InitStates replaces null or empty entries in place with "0".
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CellularAutomaton.Evolution.Operations
{
    public static class StateOperations
    {
        public static string Inverse(string data)
        {
            var inversed = new char[data.Length];
            for (var i = 0; i < data.Length; i++)
            {
                // Any character other than '1' becomes '1', so "10x" inverts to "011".
                if (data[i] == '1')
                {
                    inversed[i] = '0';
                }
                else
                {
                    inversed[i] = '1';
                }
            }

            return new string(inversed);
        }

        public static string Union(string one, string another)
        {
            // The rest buffer holds the longer input's characters past the shorter one's length,
            // and it is empty when the lengths match.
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

            var common = new char[Math.Min(one.Length, another.Length)];
            for (var i = 0; i < common.Length; i++)
            {
                // A position yields '0' only when both characters are '0'. For example, "1010"
                // with "01" gives a common part of "11" and a tail of "10", so the result is
                // "1110".
                if (one[i] == '0' && another[i] == '0')
                {
                    common[i] = '0';
                }
                else
                {
                    common[i] = '1';
                }
            }

            return new string(common) + new string(rest);
        }

        public static string Intersect(string one, string another)
        {
            var common = new char[Math.Min(one.Length, another.Length)];
            for (var i = 0; i < common.Length; i++)
            {
                if (one[i] == '1' && another[i] == '1')
                {
                    common[i] = '1';
                }
                else
                {
                    common[i] = '0';
                }
            }

            return new string(common);
        }

        public static string Xor(string one, string another)
        {
            var common = new char[Math.Min(one.Length, another.Length)];
            for (var i = 0; i < common.Length; i++)
            {
                // Raw characters are compared, so two differing characters that are neither '0'
                // nor '1' also yield '1'.
                if (one[i] != another[i])
                {
                    common[i] = '1';
                }
                else
                {
                    common[i] = '0';
                }
            }

            return new string(common);
        }

        public static int ResultStatesCount(IEnumerable<string> states)
        {
            // The sequence is fully enumerated, and the result is one more than its element count.
            return states.Count() + 1;
        }

        public static void InitStates(string[] states)
        {
            for (var i = 0; i < states.Length; i++)
            {
                // The caller's array is modified directly.
                if (string.IsNullOrEmpty(states[i]))
                {
                    states[i] = "0";
                }
            }
        }
    }
}
