/*
 * Checks the actor-model rule interpreter. Interprete turns rule text into a function that takes a
 * node state and connector states and returns the node's new state followed by the new connector
 * states. The tests cover operator precedence, inclusive slices, branching, block scope and names
 * that begin with keywords. They also show how errors are reported: syntax errors go to the log
 * file, while type and name errors go to the captured logger and parsing carries on past them.
 */
using System.Linq;
using ActorModel.Evolution;
using Xunit;

public class ActorModelEvolutionTests : RuleTestBase
{
    private static string[] Run(string rule, string node, params string[] connectors)
    {
        return new Interpreter().Interprete(rule)(node, connectors).ToArray();
    }

    /// <summary>
    /// Appends the finalize statement, passes no connectors and keeps only the first returned
    /// state, which is the node's.
    /// </summary>
    private static string Node(string rule, string node = "0")
    {
        return Run(rule + " finalize;", node)[0];
    }

    [Fact]
    public void RuleRunsOnGivenStates()
    {
        const string rule = @"
            string incoming;
            incoming = connector_state[0] | connector_state[1];
            onode_state = node_state;
            if (to_number incoming > 0) { onode_state = incoming; }
            oconnector_state[0] = node_state;
            oconnector_state[1] = inverse node_state;
            finalize;";

        // "0101" | "1000" is "1101", which is nonzero, so it becomes the node state; the
        // connectors get "0011" and its inverse "1100".
        Assert.Equal(new[] { "1101", "0011", "1100" }, Run(rule, "0011", "0101", "1000"));
        // "0000" | "000" is zero, so the if is skipped and the node keeps "0011".
        Assert.Equal(new[] { "0011", "0011", "1100" }, Run(rule, "0011", "0000", "000"));
        Assert.Equal("", LoggedErrors);
    }

    [Fact]
    public void PrecedenceLevelsBindFromSliceToLogic()
    {
        Assert.Equal("111", Node("onode_state = to_string (1 + 2 * 3);"));
        // 6 / 2 is 3 and 7 − 3 is 4, then 4 % 3 is 1, so % applies after the minus; binding it
        // first would give 7.
        Assert.Equal("1", Node("onode_state = to_string (7 - 6 / 2 % 3);"));
        Assert.Equal("1", Node("if (1 + 1 == 2 && 3 <= 2 || 2 >= 2 && 1 < 2) { onode_state = \"1\"; }"));
        Assert.Equal("0", Node("if (1 + 1 == 2 && (3 <= 2 || 1 > 2)) { onode_state = \"1\"; }"));
        // min and max come before the minus: 10 min 3 is 3, 3 max 1 stays 3, and 3 − 1 is 2,
        // written "10".
        Assert.Equal("10", Node("onode_state = to_string (10 min 3 max 1 - 1);"));
        // The slice [1:2] of "0110" is "11" and is taken before the concatenation, so "0" + "11" +
        // "0" is "0110".
        Assert.Equal("0110", Node("onode_state = \"0\" + node_state[1:2] + \"0\";", "0110"));
        Assert.Equal("1110", Node("onode_state = \"0000\" & \"1111\" | \"0001\" ^ \"1111\";"));
        Assert.Equal("", LoggedErrors);
    }

    [Fact]
    public void SliceReadAndSliceAssignmentUseInclusivePositions()
    {
        Assert.Equal("011", Node("onode_state = node_state[1:3];", "10110"));
        Assert.Equal("1", Node("onode_state = node_state[1:3][1:1];", "10110"));
        // Replacing positions 2 and 3 of "10110" with "00" gives "10000".
        Assert.Equal("10000", Node("string s; s = node_state; s[2:3] = \"00\"; onode_state = s;", "10110"));
        Assert.Equal("011", Node("string s; s[1:2] = \"11\"; onode_state = s;"));
    }

    [Fact]
    public void IfAndWhileBranchOnTheirConditions()
    {
        const string rule = @"
            int i;
            string s;
            s = """";
            i = to_number node_state;
            while (i > 0) { s = s + ""1""; i = i - 1; }
            onode_state = s;
            if (length s == 0) { onode_state = ""0""; }";

        // "11" is 3, so the loop appends three ones; for "0" the loop never runs and the empty
        // result is replaced by "0".
        Assert.Equal("111", Node(rule, "11"));
        Assert.Equal("0", Node(rule, "0"));
    }

    [Fact]
    public void DeclarationsInABlockStayInTheBlock()
    {
        const string rule = @"
            string t;
            t = ""0"";
            if (true) { string t; t = ""1""; oconnector_state[0] = t; }
            onode_state = t;
            finalize;";

        // The inner t hides the outer one only inside the if block, so connector 0 gets "1" while
        // the node gets the outer "0".
        Assert.Equal(new[] { "0", "1" }, Run(rule, "0", "0"));
        Assert.Equal("", LoggedErrors);
    }

    [Fact]
    public void WordsThatStartWithAKeywordAreNames()
    {
        const string rule = "string iff; iff = \"1\"; // a comment\nint integer; integer = 4 / 2;\nif (integer == 2) { onode_state = iff; }";

        // iff and integer begin with the keywords if and int yet parse as variables, and the //
        // comment ends at its line feed.
        Assert.Equal("1", Node(rule));
        Assert.Equal("", LoggedErrors);
        Assert.Equal("", SyntaxLog);
    }

    [Fact]
    public void SyntaxErrorIsWrittenToTheLogFile()
    {
        new Interpreter().Interprete("onode_state = \"1\" finalize;");

        Assert.Equal("line 1:19 extraneous input 'finalize' expecting SEMI", SyntaxLog.Trim());
    }

    [Fact]
    public void TypeErrorIsLogged()
    {
        new Interpreter().Interprete("string s; s = 1; if (\"01\") { finalize; } finalize;");

        Assert.Equal(
            "line: 1. Cannot convert type 'System.String' to type 'System.Int32'.\n" +
            "line: 1. 'if' statement should be 'System.Boolean'-typed",
            LoggedErrors);
    }

    [Fact]
    public void RuleWithUnmatchedOperandsOrUndefinedNamesIsLoggedAndParsedOn()
    {
        // Every statement is still checked after the first error, and onode_state = y logs two
        // messages: one for the undefined name and one for the untyped value; the assignment to z
        // is logged without a line prefix.
        new Interpreter().Interprete("debug 1 + true; debug not 1; onode_state = y; z = \"1\"; finalize;");

        Assert.Equal(
            "line: 1. cannot evaluate 'Plus' with 'System.Int32' and 'System.Boolean'.\n" +
            "line: 1. 'not' expression should be 'System.String'-typed or 'System.Boolean'-typed\n" +
            "line: 1. Local variable 'y' is undefined in this scope yet\n" +
            "line: 1. 'onode_state' expression should be 'System.String'-typed\n" +
            "local variable 'z' is undefined in this scope yet.",
            LoggedErrors);
    }

    [Fact]
    public void DebugPrintsIntAndBoolValues()
    {
        // Values print in their default .NET text, so true shows as True; carriage returns are
        // removed so the comparison holds for either line ending.
        Assert.Equal("3\nTrue\n", DebugOutput(() => Node("debug 1 + 2; debug true;")).Replace("\r", ""));
    }
}
