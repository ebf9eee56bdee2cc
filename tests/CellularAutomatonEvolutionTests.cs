/*
 * Checks the cellular-automaton rule interpreter. A rule becomes a function of a node state and
 * its neighbours' states, and it returns the node's new state followed by one state for each
 * neighbour. The tests show that operators are chosen by operand types and that multiply and
 * divide bind before plus and minus. They also show that slices read and write inclusive
 * positions, that each interpretation rewrites the syntax log, and that Console.Error is restored
 * when parsing throws.
 */
using System;
using System.IO;
using System.Linq;
using CellularAutomaton.Evolution;
using Xunit;

public class CellularAutomatonEvolutionTests : RuleTestBase
{
    private static string[] Run(string rule, string node, params string[] neighbours)
    {
        return new Interpreter().Interprete(rule)(node, neighbours).ToArray();
    }

    [Fact]
    public void RuleRunsOnGivenStatesFromADirectoryWithoutLogs()
    {
        const string majority = @"
            int ones;
            ones = to_number connector_state[0] + to_number connector_state[1] + to_number connector_state[2];
            onode_state = ""0"";
            if (ones > 1) { onode_state = ""1""; }
            oconnector_state[2] = node_state;
            finalize;";
        // The test directory is new and empty, so the interpreter itself has to create the logs
        // folder whose file SyntaxLog reads below.
        Assert.False(Directory.Exists("logs"));

        // The neighbours 1, 0 and 1 sum to 2, so the node becomes "1"; output 2 takes the old node
        // state "0", and the unassigned outputs come back "0".
        Assert.Equal(new[] { "1", "0", "0", "0" }, Run(majority, "0", "1", "0", "1"));
        // Only one neighbour is 1, so the node becomes "0", and output 2 carries the old node
        // state "1".
        Assert.Equal(new[] { "0", "0", "0", "1" }, Run(majority, "1", "1", "0", "0"));
        Assert.Equal("", LoggedErrors);
        Assert.Equal("", SyntaxLog);
    }

    [Fact]
    public void OperatorIsLookedUpByOperandTypes()
    {
        Assert.Equal("0110", Run(@"onode_state = ""01"" + ""10""; finalize;", "0")[0]);
        // to_string writes numbers in binary, so 5 becomes "101".
        Assert.Equal("101", Run(@"onode_state = to_string (2 + 3); finalize;", "0")[0]);
        Assert.Equal("1", Run(@"if (""11"" substring ""0110"") { onode_state = ""1""; } finalize;", "0")[0]);
        // An operator's left operand is the result of the operators before it.
        Assert.Equal("1", Run(@"if (1 == 1 && true) { onode_state = ""1""; } finalize;", "0")[0]);
        Assert.Equal("", LoggedErrors);

        new Interpreter().Interprete(@"debug ""01"" + 1; finalize;");
        // A string and an int do not combine under +, and the message names the operator's symbol
        // with both operand types.
        Assert.Equal("line: 1. cannot evaluate '+' with 'System.String' and 'System.Int32'.", LoggedErrors);

        new Interpreter().Interprete(@"debug true - false; finalize;");
        // Errors from earlier interpretations in the same test stay in the captured log, hence
        // EndsWith rather than Equal.
        Assert.EndsWith("line: 1. cannot evaluate '-' with 'System.Boolean' and 'System.Boolean'.", LoggedErrors);

        new Interpreter().Interprete(@"debug 2 * ""01""; finalize;");
        // Multiplying by a string is reported as a failed conversion, not as an unmatched
        // operator.
        Assert.EndsWith("line: 1. Cannot convert 'System.Int32' to 'System.String'", LoggedErrors);
    }

    [Fact]
    public void RuleWithUnmatchedOperandsOrUndefinedNamesIsLoggedAndParsedOn()
    {
        new Interpreter().Interprete(@"debug not 1; onode_state = y; z = ""1""; finalize;");

        Assert.Equal(
            "line: 1. 'not' expression should be 'System.String'-typed or 'System.Boolean'-typed\n" +
            "line: 1. Local variable 'y' is undefined in this scope yet\n" +
            "line: 1. 'onode_state' expression should be 'System.String'-typed\n" +
            "local variable 'z' is undefined in this scope yet.",
            LoggedErrors);
    }

    [Fact]
    public void DebugPrintsIntAndBoolValues()
    {
        Assert.Equal("3\nTrue\n", DebugOutput(() => Run("debug 1 + 2; debug true; finalize;", "0")).Replace("\r", ""));
    }

    [Fact]
    public void StandardErrorIsPutBackWhenParsingThrows()
    {
        var error = Console.Error;

        // A string used as a slice bound throws out of Interprete instead of being logged, and
        // afterwards Console.Error must be the same writer as before.
        Assert.ThrowsAny<ArgumentException>(() => new Interpreter().Interprete(@"debug ""1""[0:""1""]; finalize;"));
        Assert.Same(error, Console.Error);
    }

    [Fact]
    public void MultiplyAndDivideBindTighterThanTheLowLevel()
    {
        Assert.Equal("111", Run("onode_state = to_string (1 + 2 * 3); finalize;", "0")[0]);
        Assert.Equal("111", Run("onode_state = to_string (2 * 3 + 1); finalize;", "0")[0]);
        // 6 / 2 is taken first, giving 3, and 7 − 3 is 4, written "100".
        Assert.Equal("100", Run("onode_state = to_string (7 - 6 / 2); finalize;", "0")[0]);
        // Integer division gives 10 / 4 = 2, and 2 % 3 is 2, written "10".
        Assert.Equal("10", Run("onode_state = to_string (10 / 4 % 3); finalize;", "0")[0]);
    }

    [Fact]
    public void SlicesReadAndReplaceInclusivePositions()
    {
        Assert.Equal("11", Run("onode_state = node_state[1:2]; finalize;", "0110")[0]);
        // Replacing positions 1 and 2 of "0110" with "00" gives "0000".
        Assert.Equal("0000", Run(@"string s; s = node_state; s[1:2] = ""00""; onode_state = s; finalize;", "0110")[0]);
        // A string never assigned is padded with zeros up to the slice's end.
        Assert.Equal("011", Run(@"string s; s[1:2] = ""11""; onode_state = s; finalize;", "0")[0]);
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
            if (length s == 0) { onode_state = ""0""; }
            finalize;";

        Assert.Equal("111", Run(rule, "11")[0]);
        Assert.Equal("0", Run(rule, "0")[0]);
    }

    [Fact]
    public void SyntaxErrorIsWrittenToTheLogFile()
    {
        new Interpreter().Interprete("int a a = 1; finalize;");

        Assert.Equal("line 1:7 missing SEMI at 'a'", SyntaxLog.Trim());

        new Interpreter().Interprete("onode_state = \"1\" $ ; finalize;");

        // Only the second error is present, so each interpretation rewrites the syntax log instead
        // of adding to it.
        Assert.Equal("line 1:19 no viable alternative at character '$'", SyntaxLog.Trim());
    }
}
