using System;
using System.Collections.Generic;

namespace CellularAutomaton.Infrastructure
{
	/// <summary>
	/// What an engine starts from: the network's size, its connections and initial states, and the
	/// rule that evolves a node's state from its connectors' states.
	/// </summary>
	public class EngineStartParameters<T>
	{
		public EngineStartParameters()
		{
			ConnectorsInfo = new Dictionary<int, ConnectorInfo<T>>();
			NodesInitialStates = new Dictionary<int, T>();
		}

		public int NumberOfNodes { get; set; }

		public int NumberOfNodeConnectors { get; set; }

		/// <summary>
		/// Keyed by connector id: node * NumberOfNodeConnectors + the connector's index on its node.
		/// </summary>
		public Dictionary<int, ConnectorInfo<T>> ConnectorsInfo { get; private set; }

		public Dictionary<int, T> NodesInitialStates { get; private set; }

		public Func<T, IEnumerable<T>, IEnumerable<T>> EvolutionFunc { get; set; }
	}
}
