/*
 * Breaks evolution rule text into tokens for EvolutionParser, producing one token per mTokens
 * call. mTokens looks at the next character, and for '&', '|', '=' and '/' also the one after it.
 * It then calls mOperator for a fixed spelling, or one of the rules for words, unsigned numbers,
 * quoted 0/1 strings, whitespace or line comments. Each rule consumes its characters and stores
 * the token type and channel in the shared state, where the base Lexer picks them up. Comparison
 * signs '<' and '>' are single characters here, with no two-character forms.
 */
namespace CellularAutomaton.Evolution.Grammar
{
    using System.Collections.Generic;

    using Antlr.Runtime;

    /// <summary>
    /// Turns evolution rule text into tokens. Each call to mTokens produces exactly one token, and
    /// the rule is chosen from the first character, or the first two where one character starts
    /// two tokens (such as '&' and '&&').
    /// </summary>
    public class EvolutionLexer : Lexer
    {
        /// <summary>
        /// These numbers are the token types EvolutionParser compares against, so both sides must
        /// keep them identical.
        /// </summary>
        public const int EOF = -1;
        /// <summary>
        /// Values begin at 4 since the ANTLR runtime keeps the token types below that for itself.
        /// </summary>
        public const int AND = 4;
        public const int ASSIGN = 5;
        public const int BITWISE_AND = 6;
        public const int BITWISE_OR = 7;
        public const int BOOL_FALSE = 8;
        public const int BOOL_TRUE = 9;
        public const int COLON = 10;
        public const int COMMA = 11;
        public const int CONNECTOR_STATE = 12;
        public const int DEBUG = 13;
        public const int DIV = 14;
        public const int EQUALS = 15;
        public const int EXCLAMATION_SIGN = 16;
        public const int FINALIZE = 17;
        public const int FOR = 18;
        public const int ID = 19;
        public const int IF = 20;
        public const int INT = 21;
        public const int INTERSECT_OP = 22;
        public const int INVERSE = 23;
        public const int LEFT_BRACE = 24;
        public const int LEFT_BRACKET = 25;
        public const int LEFT_PAREN = 26;
        public const int LENGTH = 27;
        public const int LESS = 28;
        public const int LINE_COMMENT = 29;
        public const int LOG = 30;
        public const int MAX = 31;
        public const int MIN = 32;
        public const int MINUS = 33;
        public const int MODULO = 34;
        public const int MORE = 35;
        public const int MULT = 36;
        public const int NODE_STATE = 37;
        public const int NOT = 38;
        public const int NOT_EQUALS = 39;
        public const int OCONNECTOR_STATE = 40;
        public const int ONODE_STATE = 41;
        public const int OR = 42;
        public const int PLUS = 43;
        public const int RIGHT_BRACE = 44;
        public const int RIGHT_BRACKET = 45;
        public const int RIGHT_PAREN = 46;
        public const int SEMI = 47;
        public const int STRING = 48;
        public const int SUBSTRING = 49;
        public const int TO_NUMBER = 50;
        public const int TO_STRING = 51;
        public const int TYPE_BOOL = 52;
        public const int TYPE_INT = 53;
        public const int TYPE_STRING = 54;
        public const int UNION_OP = 55;
        public const int WHILE = 56;
        public const int WS = 57;
        public const int XOR = 58;

        /// <summary>
        /// A whole word equal to one of these is that keyword instead of an ID.
        /// </summary>
        private static readonly Dictionary<string, int> Keywords = new Dictionary<string, int>
        {
            { "if", IF },
            { "while", WHILE },
            { "finalize", FINALIZE },
            { "debug", DEBUG },
            { "int", TYPE_INT },
            { "string", TYPE_STRING },
            { "bool", TYPE_BOOL },
            { "true", BOOL_TRUE },
            { "false", BOOL_FALSE },
            { "node_state", NODE_STATE },
            { "connector_state", CONNECTOR_STATE },
            { "onode_state", ONODE_STATE },
            { "oconnector_state", OCONNECTOR_STATE },
            { "not", NOT },
            { "to_string", TO_STRING },
            { "to_number", TO_NUMBER },
            { "inverse", INVERSE },
            { "length", LENGTH },
            { "min", MIN },
            { "max", MAX },
            { "substring", SUBSTRING },
        };

        /// <summary>
        /// Creates a lexer with no character stream; one must be set before mTokens runs, since
        /// every rule reads input.
        /// </summary>
        public EvolutionLexer()
        {
        }

        /// <summary>
        /// Supplies a fresh RecognizerSharedState, the object that receives each matched token's
        /// type and channel.
        /// </summary>
        public EvolutionLexer(ICharStream input)
            : this(input, new RecognizerSharedState())
        {
        }

        /// <summary>
        /// Accepts an outside state object, into which every rule writes state.type and
        /// state.channel.
        /// </summary>
        public EvolutionLexer(ICharStream input, RecognizerSharedState state)
            : base(input, state)
        {
        }

        /// <summary>
        /// A descriptive name only; tokenizing never uses it.
        /// </summary>
        public override string GrammarFileName
        {
            get { return "E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g"; }
        }

        // $ANTLR start "ID"
        private void mID()
        {
            // Stays ID unless the keyword lookup after the loop finds the word.
            int _type = ID;
            int _channel = DefaultTokenChannel;

            {
                // mTokens sends only a letter or '_' here; letters, digits and '_' may follow.
                input.Consume();
                while (true)
                {
                    int alt1 = 2;
                    // Peeking with LA(1) consumes nothing; EOF (-1) at the end of input matches no
                    // range, so the loop stops there.
                    int LA1_0 = input.LA(1);
                    if (((LA1_0 >= '0' && LA1_0 <= '9') || (LA1_0 >= 'A' && LA1_0 <= 'Z') || LA1_0 == '_' || (LA1_0 >= 'a' && LA1_0 <= 'z'))) alt1 = 1;

                    if (alt1 != 1)
                        break;

                    input.Consume();
                }
            }

            // The whole word decides, so "iff" stays an ID and "if" is IF.
            int keyword;
            // Text is everything consumed for this token, and the dictionary compares
            // case-sensitively, so "True" is an ID and "true" is BOOL_TRUE.
            if (Keywords.TryGetValue(Text, out keyword))
                _type = keyword;
            // The base Lexer turns these two fields into the emitted token after the rule returns.
            state.type = _type;
            state.channel = _channel;
        }

        // $ANTLR start "INT"
        private void mINT()
        {
            int _type = INT;
            int _channel = DefaultTokenChannel;

            {
                // One or more digits with no sign; the parser converts the text.
                int cnt2 = 0;
                while (true)
                {
                    int alt2 = 2;
                    int LA2_0 = input.LA(1);
                    // Scanning stops at the first non-digit: "7x" gives INT "7" and then ID "x".
                    if (((LA2_0 >= '0' && LA2_0 <= '9'))) alt2 = 1;

                    if (alt2 != 1)
                    {
                        // With no digit consumed the rule throws EarlyExitException rather than
                        // yield an empty number.
                        if (cnt2 >= 1)
                            break;
                        EarlyExitException eee =
                            new EarlyExitException(2, input);
                        throw eee;
                    }

                    input.Consume();
                    cnt2++;
                }
            }
            state.type = _type;
            state.channel = _channel;
        }

        // $ANTLR start "STRING"
        private void mSTRING()
        {
            int _type = STRING;
            int _channel = DefaultTokenChannel;

            {
                // Match checks for the quote and consumes it, throwing if the character is
                // different.
                Match('\"');

                {
                    // Only '0' and '1' may appear between the quotes, and there may be none.
                    while (true)
                    {
                        int alt3 = 2;
                        int LA3_0 = input.LA(1);
                        // "10" in quotes yields a STRING of four characters; in "102" the loop
                        // halts at '2' and the closing Match fails.
                        if (((LA3_0 >= '0' && LA3_0 <= '1'))) alt3 = 1;

                        if (alt3 != 1)
                            break;

                        input.Consume();
                    }
                }

                // A closing quote is mandatory; the token's text includes both quote characters.
                Match('\"');
            }
            state.type = _type;
            state.channel = _channel;
        }

        // $ANTLR start "WS"
        private void mWS()
        {
            int _type = WS;
            int _channel = DefaultTokenChannel;

            // One whitespace character a token, on the hidden channel the parser does not read.
            input.Consume();

            _channel = Hidden;
            state.type = _type;
            state.channel = _channel;
        }

        // $ANTLR start "LINE_COMMENT"
        private void mLINE_COMMENT()
        {
            int _type = LINE_COMMENT;
            int _channel = DefaultTokenChannel;

            // mTokens only calls this rule after seeing two slashes, so both are consumed here.
            Match("//");

            while (true)
            {
                int alt4 = 2;
                int LA4_0 = input.LA(1);
                // The body stops before the line break, which is left to WS, so a comment on
                // the last line needs none.
                if (LA4_0 != '\n' && LA4_0 != '\r' && LA4_0 != EOF) alt4 = 1;

                if (alt4 != 1)
                    break;

                input.Consume();
            }

            // The comment remains a token, but on the hidden channel, like whitespace.
            _channel = Hidden;
            state.type = _type;
            state.channel = _channel;
        }

        // $ANTLR start "operator"
        private void mOperator(int type, string text)
        {
            // Operators and punctuation have one fixed spelling each.
            int _type = type;
            int _channel = DefaultTokenChannel;
            {
                // Match compares each character in turn and throws at the first mismatch, so "!a"
                // fails at 'a'.
                Match(text);
            }
            state.type = _type;
            state.channel = _channel;
        }

        // $ANTLR start "Tokens"
        public override void mTokens()
        {
            // For two-character tokens LA(2) is inspected before consuming; each branch ends with
            // a whole token or an exception.
            switch (input.LA(1))
            {
                case '&':
                    // The two-character form is preferred: "&&&" lexes as AND then BITWISE_AND.
                    if (input.LA(2) == '&') mOperator(AND, "&&");
                    else mOperator(BITWISE_AND, "&");
                    break;
                case '|':
                    // "||" is a single OR token; "| |" gives BITWISE_OR, WS, BITWISE_OR.
                    if (input.LA(2) == '|') mOperator(OR, "||");
                    else mOperator(BITWISE_OR, "|");
                    break;
                case '=':
                    // "a==b" is ID, EQUALS, ID, whereas "a = = b" yields two ASSIGN tokens.
                    if (input.LA(2) == '=') mOperator(EQUALS, "==");
                    else mOperator(ASSIGN, "=");
                    break;
                // A lone '!' has no rule, so it fails inside Match.
                case '!':
                    mOperator(NOT_EQUALS, "!=");
                    break;
                case '/':
                    // A second '/' starts a comment up to the line end; otherwise '/' is DIV, as
                    // in "a/b".
                    if (input.LA(2) == '/') mLINE_COMMENT();
                    else mOperator(DIV, "/");
                    break;
                case '<':
                    // '<' has only one form: "<=" lexes as LESS followed by ASSIGN, and "<<" as
                    // two LESS tokens.
                    mOperator(LESS, "<");
                    break;
                case '>':
                    // '>' never looks at LA(2) either, so ">=" becomes MORE then ASSIGN.
                    mOperator(MORE, ">");
                    break;
                case '+':
                    mOperator(PLUS, "+");
                    break;
                case '-':
                    // MINUS is always a separate token, so "-3" is MINUS then INT, not one signed
                    // number.
                    mOperator(MINUS, "-");
                    break;
                case '*':
                    mOperator(MULT, "*");
                    break;
                case '%':
                    mOperator(MODULO, "%");
                    break;
                case '^':
                    mOperator(XOR, "^");
                    break;
                case ':':
                    mOperator(COLON, ":");
                    break;
                case ';':
                    mOperator(SEMI, ";");
                    break;
                case '(':
                    mOperator(LEFT_PAREN, "(");
                    break;
                case ')':
                    mOperator(RIGHT_PAREN, ")");
                    break;
                case '[':
                    mOperator(LEFT_BRACKET, "[");
                    break;
                case ']':
                    mOperator(RIGHT_BRACKET, "]");
                    break;
                case '{':
                    mOperator(LEFT_BRACE, "{");
                    break;
                case '}':
                    mOperator(RIGHT_BRACE, "}");
                    break;
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    // Numbers are the only tokens that start with a digit, so mID can accept
                    // digits after its first character without conflict.
                    mINT();
                    break;
                case '\"':
                    // Every double quote starts STRING, which fails on any character inside other
                    // than '0' or '1'.
                    mSTRING();
                    break;
                case '\t':
                case '\n':
                case '\r':
                case ' ':
                    // Only these four characters count as whitespace; anything else unlisted falls
                    // to the default branch.
                    mWS();
                    break;
                default:
                    int LA5_0 = input.LA(1);
                    // Words must start with an ASCII letter or '_'; other letters have no rule.
                    if ((LA5_0 >= 'A' && LA5_0 <= 'Z') || LA5_0 == '_' || (LA5_0 >= 'a' && LA5_0 <= 'z'))
                    {
                        mID();
                        break;
                    }

                    // Any other character has no rule; NextToken reports it and skips the character.
                    NoViableAltException nvae = new NoViableAltException("", 5, 0, input);
                    throw nvae;
            }
        }

        /// <summary>
        /// No prediction tables exist for this lexer, so only the base initialization runs.
        /// </summary>
        override protected void InitDFAs()
        {
            base.InitDFAs();
        }

    }

}
