/*
 * Sizes and seeds the result-state array that Interpreter emits: ResultStatesCount gives one slot
 * more than there are input states, and InitStates sets each null or empty slot to "0".
 */
using System.Collections.Generic;
using System.Linq;

namespace CellularAutomaton.Evolution.Operations
{
    public static class SystemOperations
    {
        public static int ResultStatesCount(IEnumerable<string> states)
        {
            return states.Count() + 1;
        }

        public static void InitStates(string[] states)
        {
            for (int i = 0; i < states.Length; i++)
            {
                if (string.IsNullOrEmpty(states[i]))
                {
                    states[i] = "0";
                }
            }
        }
    }
}
