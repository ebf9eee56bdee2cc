/*
 * Checks the simple config loader and its grammar. Load reads the config file named by the
 * SimpleConfig setting and attaches the interpreted rule. Parse runs the lexer and parser directly
 * on a string and gathers the error messages of both. The tests show connector ids computed as
 * node × connectors per node + index, and two spellings that name the same connector. They also
 * show a connection and a state merging into one entry, and recovery after a malformed line.
 */
using System.IO;
using System.Linq;
using Antlr.Runtime;
using CellularAutomaton.Infrastructure;
using SimpleConfigLoader.Grammar;
using Xunit;

public class SimpleConfigLoaderTests : RuleTestBase
{
    private static EngineStartParameters<string> Parse(string config, out string errors)
    {
        var writer = new StringWriter();
        var lexer = new SimpleConfigLexer(new ANTLRStringStream(config)) { TraceDestination = writer };
        // configuration() parses the whole text and returns the start parameters it built.
        var parameters = new SimpleConfigParser(new CommonTokenStream(lexer)) { TraceDestination = writer }.configuration();
        errors = writer.ToString();
        return parameters;
    }

    [Fact]
    public void LoadReadsTheConfigNamedBySettingAndSetsTheRule()
    {
        // tests/App.config sets SimpleConfig to simple.config in the current directory.
        File.WriteAllText("simple.config", "nodes_count = 2;\nconnectors_per_node_count = 2; // a pair\n0 = \"1\";\n0[0] = \"01\";\n0[1] : 1[0];\n0[1] = \"11\";\n");

        var parameters = new SimpleConfigLoader.SimpleConfigLoader().Load("onode_state = connector_state[0] ^ connector_state[1]; finalize;");

        Assert.Equal(2, parameters.NumberOfNodes);
        Assert.Equal(2, parameters.NumberOfNodeConnectors);
        Assert.Equal("1", parameters.NodesInitialStates[0]);
        Assert.Equal("01", parameters.ConnectorsInfo[0].State);
        // With two connectors per node, 0[1] has id 1 and is joined to 1[0], whose id is 1 × 2 + 0
        // = 2.
        Assert.Equal(2, parameters.ConnectorsInfo[1].TargetConnectorId);
        Assert.Equal("11", parameters.ConnectorsInfo[1].State);
        // "01" ^ "11" gives "10" for the node, and the two connectors are left at "0".
        Assert.Equal(new[] { "10", "0", "0" }, parameters.EvolutionFunc("1", new[] { "01", "11" }));
    }

    [Fact]
    public void EachSetupOptionIsPredictedFromItsFirstTokens()
    {
        var parameters = Parse("connectors_per_node_count = 3; nodes_count = 4; 2 = \"10\"; 1[2] = \"1\"; 1[2] : 3[0];", out var errors);

        Assert.Equal("", errors);
        Assert.Equal(4, parameters.NumberOfNodes);
        Assert.Equal(3, parameters.NumberOfNodeConnectors);
        Assert.Equal("10", parameters.NodesInitialStates[2]);
        // With three connectors per node, 1[2] has id 1 × 3 + 2 = 5, and its target 3[0] has id 9.
        Assert.Equal("1", parameters.ConnectorsInfo[5].State);
        Assert.Equal(9, parameters.ConnectorsInfo[5].TargetConnectorId);
    }

    [Fact]
    public void BothConnectorFormsNameTheSameConnector()
    {
        var parameters = Parse("connectors_per_node_count = 2; [1]2 : [0]1; [0]2 = \"0\"; 2[0] : 0[1];", out var errors);

        Assert.Equal("", errors);
        // [1]2 is node 2's connector 1, id 5, joined to [0]1, id 2; [0]2 and 2[0] both name id 4,
        // whose target 0[1] has id 1.
        Assert.Equal(2, parameters.ConnectorsInfo[5].TargetConnectorId);
        Assert.Equal(1, parameters.ConnectorsInfo[4].TargetConnectorId);
        Assert.Equal("0", parameters.ConnectorsInfo[4].State);
    }

    [Fact]
    public void ConnectionAndStateOfOneConnectorMergeInEitherOrder()
    {
        var connectionFirst = Parse("connectors_per_node_count = 2; 0[1] : 1[0]; 0[1] = \"11\";", out _);
        var stateFirst = Parse("connectors_per_node_count = 2; 0[1] = \"11\"; 0[1] : 1[0];", out _);

        foreach (var parameters in new[] { connectionFirst, stateFirst })
        {
            // Either order leaves one entry that holds both the target and the state.
            var connector = Assert.Single(parameters.ConnectorsInfo).Value;
            Assert.Equal(2, connector.TargetConnectorId);
            Assert.Equal("11", connector.State);
        }
    }

    [Fact]
    public void MalformedLineIsReportedAndTheRestIsRead()
    {
        var parameters = Parse("nodes_count = 2;\n0 : 1;\nconnectors_per_node_count = 2;\n", out var errors);

        // "0 :" fits neither a node state nor a connector, so the error falls on the colon, and
        // the third line is still read.
        Assert.Equal("line 2:3 no viable alternative at input ':'", errors.Trim());
        Assert.Equal(2, parameters.NumberOfNodes);
        Assert.Equal(2, parameters.NumberOfNodeConnectors);
    }
}
