/*
 * Builds engine start parameters from a configuration file. Load(string) turns the evolution
 * function text into a delegate with Interpreter. The private overload then lexes and parses the
 * file and attaches that delegate to the parsed result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Configuration;
using Antlr.Runtime;

using CellularAutomaton.Evolution;
using CellularAutomaton.Infrastructure;
using CellularAutomaton.Infrastructure.Configuration;
using SimpleConfigLoader.Grammar;

namespace SimpleConfigLoader
{
	public class SimpleConfigLoader : IEngineLoader
	{
		public EngineStartParameters<string> Load(string evolutionFunc)
		{
			var preprocessor = new Interpreter();
			var firstOrderEvoFunc = preprocessor.Interprete(evolutionFunc);

			return Load(firstOrderEvoFunc);
		}
    
		private EngineStartParameters<string> Load(Func<string, IEnumerable<string>, IEnumerable<string>> evolutionFunc)
		{
			// The file name comes from the SimpleConfig app setting and is resolved against the
			// working directory. An absolute path in the setting replaces that directory, and a
			// missing setting makes Path.Combine throw.
			var configFilePath = Path.Combine(Directory.GetCurrentDirectory(), ConfigurationManager.AppSettings["SimpleConfig"]);
            ANTLRStringStream input = new ANTLRStringStream(File.ReadAllText(configFilePath));
    		// The runtime reports syntax errors to a recognizer's TraceDestination.
    		SimpleConfigLexer lex = new SimpleConfigLexer(input) { TraceDestination = Console.Error };
			CommonTokenStream tokens = new CommonTokenStream(lex);

			SimpleConfigParser parser = new SimpleConfigParser(tokens) { TraceDestination = Console.Error };
			var startParams = parser.configuration();
      		startParams.EvolutionFunc = evolutionFunc;

			return startParams;
		}
	}
}
