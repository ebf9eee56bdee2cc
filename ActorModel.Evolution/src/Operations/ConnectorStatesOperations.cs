/*
 * Returns the connector state at a zero-based index; ElementAt throws when the index is out of
 * range.
 */
using System.Collections.Generic;
using System.Linq;

namespace ActorModel.Evolution.Operations
{
	public static class ConnectorStatesOperations
	{
		public static string ExtractState(IEnumerable<string> connectorsStates, int index)
		{
			return connectorsStates.ElementAt(index);
		}
	}
}
