namespace CellularAutomaton.Infrastructure.Configuration
{
	/// <summary>
	/// Builds an engine's start parameters for the given evolution rule.
	/// </summary>
	public interface IEngineLoader
	{
		EngineStartParameters<string> Load(string evolutionFunc);
	}
}
