/*
 * Checks the Raltara config lexer on its own. Lex runs the lexer over a string, collects its error
 * messages in a StringWriter and returns every token except end-of-file, hidden ones included. One
 * test follows a whole config through to its token types. The others each show one kind of lexing
 * error being reported while the lexer carries on.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Antlr.Runtime;
using ActorModel.Infrastructure.Configuration.Raltara.Grammar;
using Xunit;

public class RaltaraConfigLexerTests
{
    private static List<IToken> Lex(string text, out string errors)
    {
        var writer = new StringWriter();
        var tokens = new CommonTokenStream(new RaltaraConfigLexer(new ANTLRStringStream(text)) { TraceDestination = writer });
        // Fill lexes the whole input, so GetTokens holds every token, including the whitespace and
        // comments on the hidden channel.
        tokens.Fill();
        errors = writer.ToString();
        return tokens.GetTokens().Where(t => t.Type != TokenTypes.EndOfFile).ToList();
    }

    [Fact]
    public void ConfigTextBecomesItsTokenStream()
    {
        var tokens = Lex("nodes_count = 4; // ring\nconnectors_per_node_count = 2;\ndefault_state = \"01\";\n0[1] : 1[0];", out var errors);

        Assert.Equal("", errors);
        var visible = tokens.Where(t => t.Channel == TokenChannels.Default).ToList();
        Assert.Equal(new[]
        {
            RaltaraConfigLexer.NODES_COUNT, RaltaraConfigLexer.ASSIGN, RaltaraConfigLexer.INT, RaltaraConfigLexer.SEMI,
            RaltaraConfigLexer.CONNECTORS_PER_NODE_COUNT, RaltaraConfigLexer.ASSIGN, RaltaraConfigLexer.INT, RaltaraConfigLexer.SEMI,
            RaltaraConfigLexer.DEFAULT_STATE, RaltaraConfigLexer.ASSIGN, RaltaraConfigLexer.STRING, RaltaraConfigLexer.SEMI,
            RaltaraConfigLexer.INT, RaltaraConfigLexer.LEFT_BRACKET, RaltaraConfigLexer.INT, RaltaraConfigLexer.RIGHT_BRACKET,
            RaltaraConfigLexer.COLON,
            RaltaraConfigLexer.INT, RaltaraConfigLexer.LEFT_BRACKET, RaltaraConfigLexer.INT, RaltaraConfigLexer.RIGHT_BRACKET,
            RaltaraConfigLexer.SEMI,
        }, visible.Select(t => t.Type));
        // Index 10 among the visible tokens is the default state's value, and its text keeps the
        // quotes.
        Assert.Equal("\"01\"", visible[10].Text);
        var comment = tokens.Single(t => t.Type == RaltaraConfigLexer.COMMENT);
        // A comment ends with its line feed and includes it in its text.
        Assert.Equal("// ring\n", comment.Text);
        Assert.Equal(TokenChannels.Hidden, comment.Channel);
        Assert.All(tokens.Where(t => t.Type == RaltaraConfigLexer.WS), t => Assert.Equal(TokenChannels.Hidden, t.Channel));
    }

    [Fact]
    public void CharacterNoRuleStartsIsReportedAndSkipped()
    {
        var tokens = Lex("4-2", out var errors);

        Assert.Contains("no viable alternative at character '-'", errors);
        // The '-' is dropped and lexing resumes with '2', so only the two numbers remain.
        Assert.Equal(new[] { "4", "2" }, tokens.Select(t => t.Text));
    }

    [Fact]
    public void KeywordThatDoesNotFinishIsReported()
    {
        var tokens = Lex("nodes=4;", out var errors);

        Assert.Contains("mismatched character '=' expecting '_'", errors);
        // "nodes" can only lead to the nodes_count keyword, which fails at '='; neither the
        // partial word nor the '=' becomes a token, leaving just 4 and the semicolon.
        Assert.Equal(new[] { RaltaraConfigLexer.INT, RaltaraConfigLexer.SEMI }, tokens.Select(t => t.Type));
    }

    [Fact]
    public void StringHoldsOnlyZerosAndOnes()
    {
        var tokens = Lex("\"012\"", out var errors);

        Assert.Contains("mismatched character '2' expecting '\"'", errors);
        // Only 0 and 1 may appear between the quotes, so at '2' the STRING token is abandoned.
        Assert.DoesNotContain(tokens, t => t.Type == RaltaraConfigLexer.STRING);
    }

    [Fact]
    public void CommentNeedsItsLineFeed()
    {
        var tokens = Lex("// last line", out var errors);

        Assert.Contains("mismatched character '<EOF>' expecting '\\n'", errors);
        // A comment on the last line with no line feed produces no token at all.
        Assert.Empty(tokens);
    }
}
