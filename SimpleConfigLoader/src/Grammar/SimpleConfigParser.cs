/*
 * Parses a configuration text made of options that each end in a semicolon, and builds one
 * EngineStartParameters<string> object from it. configuration() is the entry point: it pushes a
 * scope holding a new parameters object onto configuration_stack, loops over setup_option until
 * EOF, and returns that object. setup_option picks one of four option rules through the DFA2
 * prediction table. Each option rule writes straight into the parameters at the top of the stack,
 * so the rules work only while configuration() is running. Connector ids are computed from
 * NumberOfNodeConnectors at the moment they are read, so the order of options in the text matters.
 */
using System;
using System.Collections.Generic;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;
using Stack 		= System.Collections.Stack;

using CellularAutomaton.Infrastructure;

namespace  SimpleConfigLoader.Grammar 
{
public class SimpleConfigParser : Parser
{
	/// <summary>
	/// Token type numbers must agree with the types the token stream produces. They also index
	/// tokenNames, and configuration() tests 7 through 10 as one range, so no value or order can
	/// change on its own.
	/// </summary>
	public const int EOF=-1;
	public const int ASSIGN=4;
	public const int COLON=5;
	public const int COMMENT=6;
	public const int CONNECTORS_PER_NODE_COUNT=7;
	public const int INT=8;
	public const int LEFT_BRACKET=9;
	public const int NODES_COUNT=10;
	public const int RIGHT_BRACKET=11;
	public const int SEMI=12;
	public const int STRING=13;
	public const int WS=14;

	/// <summary>
	/// Starts with a new recognizer state of its own; the second constructor lets a caller pass one
	/// in instead.
	/// </summary>
	public SimpleConfigParser( ITokenStream input )
		: this( input, new RecognizerSharedState() )
	{
	}

	public SimpleConfigParser( ITokenStream input, RecognizerSharedState state )
		: base( input, state )
	{
	}
    
	public override string[] TokenNames {
		get { return SimpleConfigParser.tokenNames; }
	}

	public override string GrammarFileName {
		get { return "E:\\Documents\\Projects\\cellularautomaton\\SimpleConfigLoader\\Grammar\\SimpleConfig.g"; }
	}

	
	/// <summary>
	/// Holds one scope per active configuration() call. Every option rule reads Peek(), so calling
	/// one while the stack is empty would throw InvalidOperationException.
	/// </summary>
	protected Stack<configuration_scope> configuration_stack = new Stack<configuration_scope>();
	protected class configuration_scope {
		public EngineStartParameters<string> startParameters;
	}
	


	// $ANTLR start "configuration"
	// Grammar/SimpleConfig.g:30:1: configuration returns [EngineStartParameters<string> startParameters] : (s+= setup_option SEMI )+ EOF ;
	public EngineStartParameters<string> configuration() {
	  configuration_stack.Push(new configuration_scope());
		// Stays null unless EOF is matched, so a recognition error raised directly in this rule
		// makes the method return null.
		EngineStartParameters<string> startParameters = null;
		configuration_stack.Peek().startParameters =  new EngineStartParameters<string>();
		try {
			// Grammar/SimpleConfig.g:32:4: ( (s+= setup_option SEMI )+ EOF )
			// Grammar/SimpleConfig.g:32:5: (s+= setup_option SEMI )+ EOF
			{
			// Grammar/SimpleConfig.g:32:5: (s+= setup_option SEMI )+
			int cnt1 = 0;
			do {
				int alt1 = 2;
				int LA1_0 = input.LA(1);

				// Token types 7 to 10 (CONNECTORS_PER_NODE_COUNT, INT, LEFT_BRACKET, NODES_COUNT)
				// are exactly the tokens that can start an option; any other token ends the loop.
				if ( ((LA1_0 >= CONNECTORS_PER_NODE_COUNT && LA1_0 <= NODES_COUNT)) ) {
					alt1 = 1;
				}


				if (alt1 == 1)
				{
					// Grammar/SimpleConfig.g:32:7: s+= setup_option SEMI
					PushFollow(Follow._setup_option_in_configuration60);
					// PushFollow and the _fsp decrement that follows must stay paired around each
					// sub-rule call; the pushed set tells error recovery which tokens may come
					// next.
					setup_option();
					state._fsp--;

					// Each option must end with SEMI; if it is missing, the error is reported and
					// recovered from in this rule.
					Match(input,SEMI,Follow._SEMI_in_configuration62); 
				}
				else
				{
					// At least one option is required. On input with no option, such as an empty
					// file, the first pass throws EarlyExitException, which is reported below and
					// leaves the result null.
					if ( cnt1 >= 1 ) break;
					EarlyExitException eee = new EarlyExitException(1, input);
					throw eee;
				}
				cnt1++;
			} while (true);

			// Anything left after the last SEMI that cannot start an option fails this match.
			Match(input,EOF,Follow._EOF_in_configuration66); 
			startParameters =  configuration_stack.Peek().startParameters;
			}

		}

			catch (RecognitionException re) 
			{
				// The error is reported and the input resynchronised, not rethrown, so the caller
				// gets no exception for a syntax error here.
				ReportError(re);
				Recover(input,re);
			}
		finally 
    	{
			// Popped in finally so the stack stays balanced even when Int32.Parse in a nested rule
			// throws a non-recognition exception out of this method.
			configuration_stack.Pop();

		}
		return startParameters;
	}
	// $ANTLR end "configuration"


	// $ANTLR start "setup_option"
	// Grammar/SimpleConfig.g:35:1: setup_option : ( nodes_count_option | connectors_per_node_count_option | connection_option | init_state_option );
	private void setup_option()
	{   
		try 
		{
			int alt2=4;
			// One look-ahead token cannot separate the last two choices, because connection and
			// init-state options can both begin with a connector. The prediction therefore uses
			// the DFA2 tables, which may look at several tokens.
			alt2 = dfa2.Predict(input);
			switch (alt2) 
			{
			case 1 :
				// Grammar/SimpleConfig.g:36:4: nodes_count_option
				{
				PushFollow(Follow._nodes_count_option_in_setup_option79);
				nodes_count_option();
				state._fsp--;


				}
				break;
			case 2 :
				// Grammar/SimpleConfig.g:37:6: connectors_per_node_count_option
				{
				PushFollow(Follow._connectors_per_node_count_option_in_setup_option84);
				connectors_per_node_count_option();
				state._fsp--;


				}
				break;
			case 3 :
				// Grammar/SimpleConfig.g:38:5: connection_option
				{
				PushFollow(Follow._connection_option_in_setup_option89);
				connection_option();
				state._fsp--;


				}
				break;
			case 4 :
				// Grammar/SimpleConfig.g:39:5: init_state_option
				{
				PushFollow(Follow._init_state_option_in_setup_option94);
				init_state_option();
				state._fsp--;


				}
				break;

			}
		}
		catch (RecognitionException re) 
		{
			// A failing option is reported here, so configuration() goes on with the next token.
			ReportError(re);
			Recover(input,re);
		}
	}
	// $ANTLR end "setup_option"


	// $ANTLR start "nodes_count_option"
	// Grammar/SimpleConfig.g:41:1: nodes_count_option : NODES_COUNT ASSIGN num= INT ;
	private void nodes_count_option()
	{
		IToken num=null;

		try 
		{
			// Grammar/SimpleConfig.g:42:4: ( NODES_COUNT ASSIGN num= INT )
			// Grammar/SimpleConfig.g:43:5: NODES_COUNT ASSIGN num= INT
			{
			Match(input,NODES_COUNT,Follow._NODES_COUNT_in_nodes_count_option104); 
			Match(input,ASSIGN,Follow._ASSIGN_in_nodes_count_option106); 
			num=(IToken)Match(input,INT,Follow._INT_in_nodes_count_option108); 
			// Int32.Parse throws FormatException or OverflowException (for example on 3000000000).
			// Neither is a RecognitionException, so they escape through configuration() to the
			// caller.
			configuration_stack.Peek().startParameters.NumberOfNodes = Int32.Parse((num != null ? num.Text : null));

			}

		}

			catch (RecognitionException re) 
			{
				ReportError(re);
				Recover(input,re);
			}
		finally 
    	{
        }
		return ;
	}
	// $ANTLR end "nodes_count_option"


	// $ANTLR start "connectors_per_node_count_option"
	// Grammar/SimpleConfig.g:46:1: connectors_per_node_count_option : CONNECTORS_PER_NODE_COUNT ASSIGN num= INT ;
	private void connectors_per_node_count_option()
	{
		IToken num=null;

		try 
		{
			// Grammar/SimpleConfig.g:47:4: ( CONNECTORS_PER_NODE_COUNT ASSIGN num= INT )
			// Grammar/SimpleConfig.g:48:5: CONNECTORS_PER_NODE_COUNT ASSIGN num= INT
			{
			Match(input,CONNECTORS_PER_NODE_COUNT,Follow._CONNECTORS_PER_NODE_COUNT_in_connectors_per_node_count_option121); 
			Match(input,ASSIGN,Follow._ASSIGN_in_connectors_per_node_count_option123); 
			num=(IToken)Match(input,INT,Follow._INT_in_connectors_per_node_count_option125); 
			// Later connector references multiply by this value when they are parsed, so it has to
			// appear before them in the text. Ids already stored are not recomputed if it is set
			// again.
			configuration_stack.Peek().startParameters.NumberOfNodeConnectors = Int32.Parse((num != null ? num.Text : null));

			}

		}

			catch (RecognitionException re) 
			{
				ReportError(re);
				Recover(input,re);
			}
		finally 
    	{
        }
		return ;
	}
	// $ANTLR end "connectors_per_node_count_option"


	// $ANTLR start "connection_option"
	// Grammar/SimpleConfig.g:51:1: connection_option : source= connector COLON target= connector ;
	private void connection_option()
	{

		int source = 0;

		int target = 0;

		try 
		{
			// Grammar/SimpleConfig.g:52:4: (source= connector COLON target= connector )
			// Grammar/SimpleConfig.g:53:5: source= connector COLON target= connector
			{
			PushFollow(Follow._connector_in_connection_option142);
			source=connector();
			state._fsp--;

			Match(input,COLON,Follow._COLON_in_connection_option144); 
			PushFollow(Follow._connector_in_connection_option150);
			// The target id is computed with the same NumberOfNodeConnectors value as the source
			// id.
			target=connector();
			state._fsp--;

			ConnectorInfo<string> connInfo;
			// Keyed by the source id. An entry made earlier by an init-state option keeps its
			// State and gains the target, and a second connection from the same source replaces
			// the earlier target.
			if (configuration_stack.Peek().startParameters.ConnectorsInfo.TryGetValue(source, out connInfo))
			  connInfo.TargetConnectorId = target;
			else
			  configuration_stack.Peek().startParameters.ConnectorsInfo.Add(source, new ConnectorInfo<string>() { TargetConnectorId = target });

			}

		}

			catch (RecognitionException re) 
			{
				ReportError(re);
				Recover(input,re);
			}
		finally 
    	{
        }
		return ;
	}
	// $ANTLR end "connection_option"


	// $ANTLR start "connector"
	// Grammar/SimpleConfig.g:61:1: connector returns [int connectorId] : ( INT LEFT_BRACKET index= INT RIGHT_BRACKET | LEFT_BRACKET index= INT RIGHT_BRACKET INT );
	private int connector()
	{
		int connectorId = 0;
		IToken node=null;
		IToken index=null;

		try 
		{
			// Grammar/SimpleConfig.g:62:4: ( INT LEFT_BRACKET index= INT RIGHT_BRACKET | LEFT_BRACKET index= INT RIGHT_BRACKET INT )
			int alt3=2;
			// The first token alone chooses the form: the node number either comes before the
			// bracket or after it.
			int LA3_0 = input.LA(1);

			if ( (LA3_0 == INT) )
			{
				alt3 = 1;
			}
			else if ( (LA3_0 == LEFT_BRACKET) )
			{
				alt3 = 2;
			}
			else 
			{
				NoViableAltException nvae = new NoViableAltException("", 3, 0, input);

				throw nvae;
			}
			switch (alt3) 
			{
			case 1 :
				// Grammar/SimpleConfig.g:63:5: INT LEFT_BRACKET index= INT RIGHT_BRACKET
				{
				node=(IToken)Match(input,INT,Follow._INT_in_connector171); 
				Match(input,LEFT_BRACKET,Follow._LEFT_BRACKET_in_connector173); 
				index=(IToken)Match(input,INT,Follow._INT_in_connector179); 
				Match(input,RIGHT_BRACKET,Follow._RIGHT_BRACKET_in_connector181); 
				// The id is NumberOfNodeConnectors × node + index. With 4 connectors per node,
				// both 2[3] and [3]2 give 4 × 2 + 3 = 11. The index is not checked against the
				// count, so with 4, 1[5] and 2[1] both give 9.
				connectorId = configuration_stack.Peek().startParameters.NumberOfNodeConnectors * Int32.Parse((node != null ? node.Text : null)) + Int32.Parse((index != null? index.Text : null));

				}
				break;
			case 2 :
				// Grammar/SimpleConfig.g:65:5: LEFT_BRACKET index= INT RIGHT_BRACKET INT
				{
				Match(input,LEFT_BRACKET,Follow._LEFT_BRACKET_in_connector189); 
				index=(IToken)Match(input,INT,Follow._INT_in_connector195); 
				Match(input,RIGHT_BRACKET,Follow._RIGHT_BRACKET_in_connector197); 
				node=(IToken)Match(input,INT,Follow._INT_in_connector203); 
				connectorId = configuration_stack.Peek().startParameters.NumberOfNodeConnectors * Int32.Parse((node != null ? node.Text : null)) + Int32.Parse((index != null? index.Text : null));

				}
				break;

			}
		}

			catch (RecognitionException re) 
			{
				ReportError(re);
				Recover(input,re);
			}
		finally 
    	{
        }
		// Returns 0 when a recognition error was caught above, so the calling rule goes on using
		// id 0 for a malformed connector.
		return connectorId;
	}
	// $ANTLR end "connector"


	// $ANTLR start "init_state_option"
	// Grammar/SimpleConfig.g:68:1: init_state_option : ( INT ASSIGN value= STRING | connector ASSIGN value= STRING );
	private void init_state_option()
	{
		IToken node=null;
		IToken value=null;
		int conn = 0;

		try 
		{
			// Grammar/SimpleConfig.g:69:4: ( INT ASSIGN value= STRING | connector ASSIGN value= STRING )
			int alt4=2;
			int LA4_0 = input.LA(1);

			if ( (LA4_0 == INT) )
			{
				// A starting INT can be either a node state or a connector written node-first, so
				// the second token decides: ASSIGN means a node, LEFT_BRACKET means a connector.
				int LA4_1 = input.LA(2);

				if ( (LA4_1 == ASSIGN) )
				{
					alt4 = 1;
				}
				else if ( (LA4_1 == LEFT_BRACKET) )
				{
					alt4 = 2;
				}
				else 
				{
					NoViableAltException nvae = new NoViableAltException("", 4, 1, input);

					throw nvae;
				}
			}
			else if ( (LA4_0 == LEFT_BRACKET) )
			{
				alt4 = 2;
			}
			else 
			{
				NoViableAltException nvae = new NoViableAltException("", 4, 0, input);

				throw nvae;
			}
			switch (alt4) 
			{
			case 1 :
				// Grammar/SimpleConfig.g:70:5: INT ASSIGN value= STRING
				{
				node=(IToken)Match(input,INT,Follow._INT_in_init_state_option216); 
				Match(input,ASSIGN,Follow._ASSIGN_in_init_state_option218); 
				value=(IToken)Match(input,STRING,Follow._STRING_in_init_state_option220); 
				// Substring(1, Length - 2) drops the first and last characters of the STRING token
				// text, so a 4-character token keeps its middle 2. Unlike the connector branch,
				// this branch makes no check for an existing key before Add.
				configuration_stack.Peek().startParameters.NodesInitialStates.Add(Int32.Parse((node != null ? node.Text : null)), (value != null ? value.Text : null).Substring(1, (value != null ? value.Text : null).Length - 2));

				}
				break;
			case 2 :
				// Grammar/SimpleConfig.g:71:5: connector ASSIGN value= STRING
				{
				PushFollow(Follow._connector_in_init_state_option228);
				conn=connector();
				state._fsp--;

				Match(input,ASSIGN,Follow._ASSIGN_in_init_state_option230); 
				value=(IToken)Match(input,STRING,Follow._STRING_in_init_state_option232); 
				ConnectorInfo<string> connInfo;
				// Merges with any entry a connection option created for the same id, so State and
				// TargetConnectorId can be set in either order.
				if (configuration_stack.Peek().startParameters.ConnectorsInfo.TryGetValue(conn, out connInfo))
				  connInfo.State = (value != null ? value.Text : null).Substring(1, (value != null ? value.Text : null).Length - 2);
				else
				  configuration_stack.Peek().startParameters.ConnectorsInfo.Add(conn, new ConnectorInfo<string>() {State = (value != null ? value.Text : null).Substring(1, (value != null ? value.Text : null).Length - 2)});

				}
				break;

			}
		}

			catch (RecognitionException re) 
			{
				ReportError(re);
				Recover(input,re);
			}
		finally 
    	{
        }
		return ;
	}
	// $ANTLR end "init_state_option"


	private DFA2 dfa2;
	/// <summary>
	/// Creates the prediction table that setup_option relies on, after base.InitDFAs has run.
	/// </summary>
	protected override void InitDFAs()
	{
	    base.InitDFAs();
    	this.dfa2 = new DFA2(this);
	}

	/// <summary>
	/// Indexed by token type, so entry 4 is ASSIGN; the first four names fill types 0 to 3, which
	/// the runtime reserves. Error messages use these names when they name a token.
	/// </summary>
	internal static readonly string[] tokenNames = new string[] 
	{
		"<invalid>", 
		"<EOR>", 
		"<DOWN>", 
		"<UP>", 
		"ASSIGN", 
		"COLON", 
		"COMMENT", 
		"CONNECTORS_PER_NODE_COUNT", 
		"INT", 
		"LEFT_BRACKET", 
		"NODES_COUNT", 
		"RIGHT_BRACKET", 
		"SEMI", 
		"STRING", 
		"WS"
	};
	/// <summary>
	/// Prediction table for the choice in setup_option. The packed strings are unpacked once into
	/// the arrays that the base DFA's Predict walks, and decisionNumber 2 ties the table to that
	/// decision.
	/// </summary>
	private class DFA2 : DFA
	{
		private const string DFA2_eotS =
			"\x0D\uFFFF";
		private const string DFA2_eofS =
			"\x0D\uFFFF";
		private const string DFA2_minS =
			"\x01\x07\x02\uFFFF\x01\x04\x02\x08\x01\uFFFF\x02\x0B\x01\x08\x02\x04\x01\uFFFF";
		private const string DFA2_maxS =
			"\x01\x0A\x02\uFFFF\x01\x09\x02\x08\x01\uFFFF\x02\x0B\x01\x08\x02\x05\x01\uFFFF";
		private const string DFA2_acceptS =
			"\x01\uFFFF\x01\x01\x01\x02\x03\uFFFF\x01\x04\x05\uFFFF\x01\x03";
		private const string DFA2_specialS =
			"\x0D\uFFFF}>";
		private static readonly string[] DFA2_transitionS = {
						"\x01\x02\x01\x03\x01\x04\x01\x01",
						"",
						"",
						"\x01\x06\x04\uFFFF\x01\x05",
						"\x01\x07",
						"\x01\x08",
						"",
						"\x01\x09",
						"\x01\x0A",
						"\x01\x0B",
						"\x01\x06\x01\x0C",
						"\x01\x06\x01\x0C",
						""
		};

		private static readonly short[] DFA2_eot = DFA.UnpackEncodedString(DFA2_eotS);
		private static readonly short[] DFA2_eof = DFA.UnpackEncodedString(DFA2_eofS);
		private static readonly char[] DFA2_min = DFA.UnpackEncodedStringToUnsignedChars(DFA2_minS);
		private static readonly char[] DFA2_max = DFA.UnpackEncodedStringToUnsignedChars(DFA2_maxS);
		private static readonly short[] DFA2_accept = DFA.UnpackEncodedString(DFA2_acceptS);
		private static readonly short[] DFA2_special = DFA.UnpackEncodedString(DFA2_specialS);
		private static readonly short[][] DFA2_transition;

		/// <summary>
		/// Unpacks one transition row per state; the number of states equals the number of rows in
		/// DFA2_transitionS.
		/// </summary>
		static DFA2()
		{
			int numStates = DFA2_transitionS.Length;
			DFA2_transition = new short[numStates][];
			for ( int i=0; i < numStates; i++ )
			{
				DFA2_transition[i] = DFA.UnpackEncodedString(DFA2_transitionS[i]);
			}
		}

		/// <summary>
		/// Every instance shares the same static tables; only the link to the recognizer differs.
		/// </summary>
		public DFA2( BaseRecognizer recognizer )
		{
			this.recognizer = recognizer;
			this.decisionNumber = 2;
			this.eot = DFA2_eot;
			this.eof = DFA2_eof;
			this.min = DFA2_min;
			this.max = DFA2_max;
			this.accept = DFA2_accept;
			this.special = DFA2_special;
			this.transition = DFA2_transition;
		}
	
		/// <summary>
		/// Text reported in error messages when the prediction fails.
		/// </summary>
		public override string Description
		{
			get { return "28:0: setup_option : ( nodes_count_option | connectors_per_node_count_option | connection_option | init_state_option );"; }
		}

	}
	

	#region Follow sets
	/// <summary>
	/// One bit set per matched element, naming the tokens that may follow it; Match and PushFollow
	/// hand these sets to the runtime for error recovery.
	/// </summary>
	private static class Follow
	{
		public static readonly BitSet _setup_option_in_configuration60 = new BitSet(new ulong[]{0x0000000000001000UL});
		public static readonly BitSet _SEMI_in_configuration62 = new BitSet(new ulong[]{0x0000000000000780UL});
		public static readonly BitSet _EOF_in_configuration66 = new BitSet(new ulong[]{0x0000000000000002UL});
		public static readonly BitSet _nodes_count_option_in_setup_option79 = new BitSet(new ulong[]{0x0000000000000002UL});
		public static readonly BitSet _connectors_per_node_count_option_in_setup_option84 = new BitSet(new ulong[]{0x0000000000000002UL});
		public static readonly BitSet _connection_option_in_setup_option89 = new BitSet(new ulong[]{0x0000000000000002UL});
		public static readonly BitSet _init_state_option_in_setup_option94 = new BitSet(new ulong[]{0x0000000000000002UL});
		public static readonly BitSet _NODES_COUNT_in_nodes_count_option104 = new BitSet(new ulong[]{0x0000000000000010UL});
		public static readonly BitSet _ASSIGN_in_nodes_count_option106 = new BitSet(new ulong[]{0x0000000000000100UL});
		public static readonly BitSet _INT_in_nodes_count_option108 = new BitSet(new ulong[]{0x0000000000000002UL});
		public static readonly BitSet _CONNECTORS_PER_NODE_COUNT_in_connectors_per_node_count_option121 = new BitSet(new ulong[]{0x0000000000000010UL});
		public static readonly BitSet _ASSIGN_in_connectors_per_node_count_option123 = new BitSet(new ulong[]{0x0000000000000100UL});
		public static readonly BitSet _INT_in_connectors_per_node_count_option125 = new BitSet(new ulong[]{0x0000000000000002UL});
		public static readonly BitSet _connector_in_connection_option142 = new BitSet(new ulong[]{0x0000000000000020UL});
		public static readonly BitSet _COLON_in_connection_option144 = new BitSet(new ulong[]{0x0000000000000300UL});
		public static readonly BitSet _connector_in_connection_option150 = new BitSet(new ulong[]{0x0000000000000002UL});
		public static readonly BitSet _INT_in_connector171 = new BitSet(new ulong[]{0x0000000000000200UL});
		public static readonly BitSet _LEFT_BRACKET_in_connector173 = new BitSet(new ulong[]{0x0000000000000100UL});
		public static readonly BitSet _INT_in_connector179 = new BitSet(new ulong[]{0x0000000000000800UL});
		public static readonly BitSet _RIGHT_BRACKET_in_connector181 = new BitSet(new ulong[]{0x0000000000000002UL});
		public static readonly BitSet _LEFT_BRACKET_in_connector189 = new BitSet(new ulong[]{0x0000000000000100UL});
		public static readonly BitSet _INT_in_connector195 = new BitSet(new ulong[]{0x0000000000000800UL});
		public static readonly BitSet _RIGHT_BRACKET_in_connector197 = new BitSet(new ulong[]{0x0000000000000100UL});
		public static readonly BitSet _INT_in_connector203 = new BitSet(new ulong[]{0x0000000000000002UL});
		public static readonly BitSet _INT_in_init_state_option216 = new BitSet(new ulong[]{0x0000000000000010UL});
		public static readonly BitSet _ASSIGN_in_init_state_option218 = new BitSet(new ulong[]{0x0000000000002000UL});
		public static readonly BitSet _STRING_in_init_state_option220 = new BitSet(new ulong[]{0x0000000000000002UL});
		public static readonly BitSet _connector_in_init_state_option228 = new BitSet(new ulong[]{0x0000000000000010UL});
		public static readonly BitSet _ASSIGN_in_init_state_option230 = new BitSet(new ulong[]{0x0000000000002000UL});
		public static readonly BitSet _STRING_in_init_state_option232 = new BitSet(new ulong[]{0x0000000000000002UL});
	}
	#endregion 

}
}
