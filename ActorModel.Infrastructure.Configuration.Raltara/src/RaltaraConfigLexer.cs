/*
 * Splits configuration text into tokens using the ANTLR 3 lexer runtime. The tokens are three
 * keywords, five punctuation marks, unsigned integers, quoted strings of 0/1 digits, whitespace
 * and line comments. The runtime calls mTokens once per token. It peeks one character and picks a
 * rule method, which consumes the characters and writes the token type and channel into the shared
 * recognizer state. Whitespace and comments go to the hidden channel, so a reader of the default
 * channel sees only keywords, punctuation, numbers and strings.
 */
namespace ActorModel.Infrastructure.Configuration.Raltara.Grammar
{
    using Antlr.Runtime;

    public class RaltaraConfigLexer : Lexer
    {
        /// <summary>
        /// Token type numbers that the rule methods store in state.type; anything consuming these
        /// tokens must use the same numbers. EOF is -1, the value input.LA returns past the end of
        /// input.
        /// </summary>
        public const int EOF = -1;
        public const int ASSIGN = 4;
        public const int COLON = 5;
        public const int COMMENT = 6;
        public const int CONNECTORS_PER_NODE_COUNT = 7;
        public const int DEFAULT_STATE = 8;
        public const int INT = 9;
        public const int LEFT_BRACKET = 10;
        public const int NODES_COUNT = 11;
        public const int RIGHT_BRACKET = 12;
        public const int SEMI = 13;
        public const int STRING = 14;
        public const int WS = 15;

        public RaltaraConfigLexer()
        {
        }

        public RaltaraConfigLexer(ICharStream input)
            : this(input, new RecognizerSharedState())
        {
        }

        /// <summary>
        /// Both input-taking constructors end here; the shared state is where each rule method
        /// leaves the type and channel of the token it just matched.
        /// </summary>
        public RaltaraConfigLexer(ICharStream input, RecognizerSharedState state)
            : base(input, state)
        {
        }

        public override string GrammarFileName
        {
            get { return "E:\\Documents\\Projects\\cellularautomaton\\Extensions\\DradaNex\\Grammar\\RaltaraConfig.g"; }
        }

        // $ANTLR start "NODES_COUNT"
        private void mNODES_COUNT()
        {
            // Every rule follows the same pattern: choose the type and the default channel,
            // consume the text, then copy both into state.
            int _type = NODES_COUNT;
            int _channel = DefaultTokenChannel;
            {
                // Matches the whole keyword character by character. mTokens chose this rule from
                // the leading 'n' alone, so input such as "name" fails here rather than being
                // tried against another rule.
                Match("nodes_count"); 
            }
            state.type = _type;
            state.channel = _channel;
        }

        // $ANTLR start "CONNECTORS_PER_NODE_COUNT"
        private void mCONNECTORS_PER_NODE_COUNT()
        {
            int _type = CONNECTORS_PER_NODE_COUNT;
            int _channel = DefaultTokenChannel;
            {
                // Chosen on a leading 'c'; all 25 characters of the literal must follow.
                Match("connectors_per_node_count"); 
            }
            state.type = _type;
            state.channel = _channel;
        }

        // $ANTLR start "DEFAULT_STATE"
        private void mDEFAULT_STATE()
        {
            int _type = DEFAULT_STATE;
            int _channel = DefaultTokenChannel;
            {
                // Chosen on a leading 'd'; like the other keywords there is no fallback to a
                // general word token.
                Match("default_state"); 
            }
            state.type = _type;
            state.channel = _channel;
        }

        // $ANTLR start "ASSIGN"
        private void mASSIGN()
        {
            int _type = ASSIGN;
            int _channel = DefaultTokenChannel;
            {
                // The single-character rules (ASSIGN, SEMI, both brackets, COLON) cannot fail when
                // reached through mTokens, because the dispatch already saw that exact character.
                Match('='); 
            }
            state.type = _type;
            state.channel = _channel;
        }

        // $ANTLR start "SEMI"
        private void mSEMI()
        {
            int _type = SEMI;
            int _channel = DefaultTokenChannel;
            {
                Match(';'); 
            }
            state.type = _type;
            state.channel = _channel;
        }

        // $ANTLR start "LEFT_BRACKET"
        private void mLEFT_BRACKET()
        {
            int _type = LEFT_BRACKET;
            int _channel = DefaultTokenChannel;
            {
                Match('['); 
            }
            state.type = _type;
            state.channel = _channel;
        }

        // $ANTLR start "RIGHT_BRACKET"
        private void mRIGHT_BRACKET()
        {
            int _type = RIGHT_BRACKET;
            int _channel = DefaultTokenChannel;
            {
                Match(']'); 
            }
            state.type = _type;
            state.channel = _channel;
        }

        // $ANTLR start "COLON"
        private void mCOLON()
        {
            int _type = COLON;
            int _channel = DefaultTokenChannel;
            {
                Match(':'); 
            }
            state.type = _type;
            state.channel = _channel;
        }

        // $ANTLR start "INT"
        private void mINT()
        {
            int _type = INT;
            int _channel = DefaultTokenChannel;

            {
                // cnt1 counts digits consumed, so the loop can tell an empty run from the end of a
                // non-empty one.
                int cnt1 = 0;
                while (true)
                {
                    int alt1 = 2;
                    int LA1_0 = input.LA(1);
                    if (((LA1_0 >= '0' && LA1_0 <= '9'))) alt1 = 1;

                    if (alt1 != 1)
                    {
                        // At least one digit is required; zero digits raises EarlyExitException,
                        // which mTokens never triggers because it calls this rule only on a digit.
                        if (cnt1 >= 1)
                            break;
                        EarlyExitException eee =
                            new EarlyExitException(1, input);
                        throw eee;
                    }

                    // Digits are consumed without limit and no numeric value is computed, so "007"
                    // or a number too large for int is still one INT token. For "42;" this
                    // consumes '4' and '2' and stops at ';', leaving it for the next token.
                    input.Consume(); 
                    cnt1++;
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
                // A STRING is a double quote, zero or more '0' or '1' characters, and a closing
                // quote; "" is a valid empty STRING, and "0110" consumes four characters inside
                // the quotes.
                Match('\"'); 

                {
                    while (true)
                    {
                        int alt3 = 2;
                        int LA3_0 = input.LA(1);
                        if (((LA3_0 >= '0' && LA3_0 <= '1'))) alt3 = 1;

                        // The first character that is neither '0' nor '1' ends the loop, so for
                        // "012" the closing Match fails at the '2'.
                        if (alt3 != 1)
                            break;

                        input.Consume(); 
                    }
                }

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

            // Consumes exactly one whitespace character (tab, line feed, carriage return or space)
            // per call, so a run of blanks becomes several WS tokens.
            if ((input.LA(1) >= '\t' && input.LA(1) <= '\n') || input.LA(1) == '\r' || input.LA(1) == ' ')
            {
                input.Consume();

            }
            else
            {
                // Reached only if this rule is called on other input; mTokens sends just these
                // four characters here.
                MismatchedSetException mse = new MismatchedSetException(null, input);
                Recover(mse);
                throw mse;
            }

            // The hidden channel keeps whitespace out of the default token stream while the token
            // itself is still produced.
            _channel = Hidden;
            state.type = _type;
            state.channel = _channel;
        }

        // $ANTLR start "COMMENT"
        private void mCOMMENT()
        {
            int _type = COMMENT;
            int _channel = DefaultTokenChannel;


            // Both slashes are required, so a lone '/' or "/x" fails here after mTokens picked
            // this rule from the first slash.
            Match("//");


            while (true)
            {
                int alt4 = 2;
                int LA4_0 = input.LA(1);
                // The three ranges cover every character except line feed (000A) and carriage
                // return (000D), so the loop consumes the rest of the line.
                if (((LA4_0 >= '\u0000' && LA4_0 <= '\t') || (LA4_0 >= '\u000B' && LA4_0 <= '\u000C') || (LA4_0 >= '\u000E' && LA4_0 <= '\uFFFF'))) alt4 = 1;

                if (alt4 != 1)
                    break;

                input.Consume(); 
            }


            // An optional '\r' before the required '\n' accepts both CRLF and LF line ends; a
            // comment that reaches end of input without a line break fails at the Match('\n').
            int alt5 = 2;
            int LA5_0 = input.LA(1);
            if ((LA5_0 == '\r')) alt5 = 1;
            switch (alt5)
            {
                case 1:
                    {
                        Match('\r'); 
                    }
                    break;

            }

            Match('\n'); 

            // Comments, like whitespace, go to the hidden channel.
            _channel = Hidden;
            state.type = _type;
            state.channel = _channel;
        }

        // $ANTLR start "Tokens"
        public override void mTokens()
        {
            // Picks the rule from one character of lookahead, since each token kind starts with
            // its own characters. For "nodes_count = 5;" six calls yield NODES_COUNT, WS, ASSIGN,
            // WS, INT, SEMI. Every branch of the first switch either sets alt5 or throws, so its
            // starting value of 12 is never used.
            int alt5 = 12;
            switch (input.LA(1))
            {
                case 'n':
                    alt5 = 1;
                    break;
                case 'c':
                    alt5 = 2;
                    break;
                case 'd':
                    alt5 = 3;
                    break;
                case '=':
                    alt5 = 4;
                    break;
                case ';':
                    alt5 = 5;
                    break;
                case '[':
                    alt5 = 6;
                    break;
                case ']':
                    alt5 = 7;
                    break;
                case ':':
                    alt5 = 8;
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
                    alt5 = 9;
                    break;
                case '\"':
                    alt5 = 10;
                    break;
                case '\t':
                case '\n':
                case '\r':
                case ' ':
                    alt5 = 11;
                    break;
                case '/':
                    alt5 = 12;
                    break;
                default:
                    // Any other first character, such as a letter other than n, c or d, throws
                    // NoViableAltException tagged with decision 5.
                    NoViableAltException nvae = new NoViableAltException("", 5, 0, input);
                    throw nvae;
            }

            switch (alt5)
            {
                case 1:
                    {
                        mNODES_COUNT(); 
                    }
                    break;
                case 2:
                    {
                        mCONNECTORS_PER_NODE_COUNT(); 
                    }
                    break;
                case 3:
                    {
                        mDEFAULT_STATE(); 
                    }
                    break;
                case 4:
                    {
                        mASSIGN(); 
                    }
                    break;
                case 5:
                    {
                        mSEMI(); 
                    }
                    break;
                case 6:
                    {
                        mLEFT_BRACKET(); 
                    }
                    break;
                case 7:
                    {
                        mRIGHT_BRACKET(); 
                    }
                    break;
                case 8:
                    {
                        mCOLON(); 
                    }
                    break;
                case 9:
                    {
                        mINT(); 
                    }
                    break;
                case 10:
                    {
                        mSTRING(); 
                    }
                    break;
                case 11:
                    {
                        mWS(); 
                    }
                    break;
                case 12:
                    {
                        mCOMMENT(); 
                    }
                    break;

            }

        }




        /// <summary>
        /// No lookahead tables are built because mTokens decides with a plain switch, so only the
        /// base setup runs.
        /// </summary>
        override protected void InitDFAs()
        {
            base.InitDFAs();
        }

    }

}
