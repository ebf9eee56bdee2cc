/*
 * Runs one part of the toolkit from the command line. The first argument chooses the Raltara
 * config lexer, the actor-model rule interpreter, the cellular-automaton rule interpreter or the
 * simple config loader, and the later arguments give files and states. Each interpreter returns a
 * rule, which is called once on the given node and connector states. The loader's start parameters
 * are printed, and their rule is run once on node 0. Results go to standard output; usage text and
 * lexer errors go to standard error.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Antlr.Runtime;
using Common.Logging;
using Common.Logging.Simple;
using ActorModel.Infrastructure.Configuration.Raltara.Grammar;
using CellularAutomaton.Infrastructure;

// The host's part for the toolkit's libraries: the first argument names the part to run.
public static class Program
{
    public static int Main(string[] args)
    {
        // Logged rule errors and a rule's debug statements both go through Trace to the console.
        Trace.Listeners.Add(new ConsoleTraceListener());
        LogManager.Adapter = new DebugLoggerFactoryAdapter();

        // With no arguments FirstOrDefault gives null, and a known part with the wrong argument
        // count fails its guard, so both reach the usage text and exit code 2.
        switch (args.FirstOrDefault())
        {
            case "raltara" when args.Length == 2:
                // The lexer writes its error messages to standard error through TraceDestination,
                // keeping them apart from the token lines printed on standard output.
                PrintTokens(new RaltaraConfigLexer(new ANTLRStringStream(File.ReadAllText(args[1]))) { TraceDestination = Console.Error });
                return 0;
            case "actor" when args.Length >= 3:
                var actorRule = new ActorModel.Evolution.Interpreter().Interprete(File.ReadAllText(args[1]));
                // args[2] is the node state and every later argument a connector state; the
                // returned states, the node's first, are printed on one line separated by spaces.
                Console.WriteLine(string.Join(" ", actorRule(args[2], args.Skip(3).ToList())));
                return 0;
            case "automaton" when args.Length >= 3:
                var rule = new CellularAutomaton.Evolution.Interpreter().Interprete(File.ReadAllText(args[1]));
                Console.WriteLine(string.Join(" ", rule(args[2], args.Skip(3).ToList())));
                return 0;
            case "simple" when args.Length == 2:
                // Only the rule text is passed in; Load finds and reads the node and connector
                // layout on its own.
                PrintStartParameters(new SimpleConfigLoader.SimpleConfigLoader().Load(File.ReadAllText(args[1])));
                return 0;
            default:
                Console.Error.WriteLine("usage: raltara <config file>");
                Console.Error.WriteLine("       actor <rule file> <node state> <connector state>...");
                Console.Error.WriteLine("       automaton <rule file> <node state> <neighbour state>...");
                Console.Error.WriteLine("       simple <rule file>   (reads the config named by the SimpleConfig setting)");
                return 2;
        }
    }

    // The parameters read from the config, then the rule run once on node 0 and its connectors.
    private static void PrintStartParameters(EngineStartParameters<string> parameters)
    {
        Console.WriteLine("nodes: {0}", parameters.NumberOfNodes);
        Console.WriteLine("connectors per node: {0}", parameters.NumberOfNodeConnectors);
        foreach (var node in parameters.NodesInitialStates.OrderBy(n => n.Key))
            Console.WriteLine("node {0}: state {1}", node.Key, node.Value);
        foreach (var connector in parameters.ConnectorsInfo.OrderBy(c => c.Key))
            Console.WriteLine("connector {0}: target {1}, state {2}", connector.Key, connector.Value.TargetConnectorId, connector.Value.State);

        // An id is node × connectors per node + index, so node 0 owns ids 0 to
        // NumberOfNodeConnectors − 1; a connector the config never set is passed as null, so with
        // two per node and only 0[1] set the list is [null, state of 0[1]].
        var connectorStates = Enumerable.Range(0, parameters.NumberOfNodeConnectors)
            .Select(i => parameters.ConnectorsInfo.TryGetValue(i, out var connector) ? connector.State : null).ToList();
        // nodeState stays null when the config gives node 0 no initial state.
        parameters.NodesInitialStates.TryGetValue(0, out var nodeState);
        Console.WriteLine("node 0 evolves to: {0}", string.Join(" ", parameters.EvolutionFunc(nodeState, connectorStates)));
    }

    // One line a token: its name (from the lexer's token-type constants) and its text.
    private static void PrintTokens(Lexer lexer)
    {
        // Maps the lexer's public int constants, its token types, from value to name so each token
        // can be printed by name.
        var names = lexer.GetType().GetFields().Where(f => f.IsLiteral && f.FieldType == typeof(int))
            .ToDictionary(f => (int)f.GetValue(null), f => f.Name);
        for (var token = lexer.NextToken(); token.Type != TokenTypes.EndOfFile; token = lexer.NextToken())
        {
            // A comment token carries its own line feed, so line breaks and tabs are escaped to
            // keep one token on one output line.
            var text = token.Text.Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t");
            Console.WriteLine("{0} '{1}'{2}", names[token.Type], text, token.Channel == TokenChannels.Hidden ? " (hidden)" : "");
        }
    }
}
