/*
 * Back the interpreter's emitted prologue. ResultStatesCount sizes the result array one slot
 * larger than the input states, and InitStates puts "0" into null or empty slots.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ActorModel.Evolution.Operations
{
	public static class SystemOperations
	{
		public static void InitStates(string[] states)
		{
			for (var i = 0; i < states.Length; i++)
			{
				if (string.IsNullOrEmpty(states[i]))
				{
					states[i] = "0";
				}
			}
		}

		public static int ResultStatesCount(IEnumerable<string> states)
		{
			return states.Count() + 1;
		}
	}
}
