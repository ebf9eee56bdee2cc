namespace CellularAutomaton.Infrastructure
{
	/// <summary>
	/// One connector: the id of the connector it is joined to, and its state.
	/// </summary>
	public class ConnectorInfo<T>
	{
		public int TargetConnectorId { get; set; }

		public T State { get; set; }
	}
}
