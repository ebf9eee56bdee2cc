/*
 * Parses a small statement language from an ANTLR token stream and, in the same pass, emits IL for
 * it into an ILGenerator the caller supplies. Each expression rule returns the static System.Type
 * of the value its IL leaves on the evaluation stack. evolutionFunction is the entry point: it
 * pushes the generator, logger and states local onto a scope stack that the emitting rules read
 * through Peek, then parses one block followed by end of input. Blocks keep a ReferenceTable of
 * declared locals, and statements are chosen from one token of lookahead. Expressions descend
 * through low_priority_expression (binary operators mapped to Operations methods),
 * high_priority_expression (MULT and DIV as raw opcodes) and atom. Type and name errors are logged
 * and emitting continues, while syntax errors are reported and recovered by the ANTLR runtime.
 */
using System;
using System.Collections.Generic;
using Antlr.Runtime;
using IList 		= System.Collections.IList;
using ArrayList 	= System.Collections.ArrayList;

using IDictionary	= System.Collections.IDictionary;
using Hashtable 	= System.Collections.Hashtable;
namespace  CellularAutomaton.Evolution.Grammar 
{
/// <summary>
/// Subclasses the ANTLR runtime Parser, so Match, PushFollow, ReportError, Recover, input and state
/// come from the base class. The public entry point is evolutionFunction; every other rule is
/// private and assumes that evolutionFunction has already pushed its scope.
/// </summary>
public class EvolutionParser : Parser {
    /// <summary>
    /// Display names indexed by token type: entry 19 is "ID" because ID = 19, and the first four
    /// entries fill types 0 to 3, which no constant here names. The base class reads this array
    /// through TokenNames when it formats error messages, so a new token's name must be inserted at
    /// the index equal to its new constant.
    /// </summary>
    internal static readonly string[] tokenNames = new string[] {
        "<invalid>", "<EOR>", "<DOWN>", "<UP>", "AND", "ASSIGN", "BITWISE_AND", 
        "BITWISE_OR", "BOOL_FALSE", "BOOL_TRUE", "COLON", "COMMA", "CONNECTOR_STATE", 
        "DEBUG", "DIV", "EQUALS", "EXCLAMATION_SIGN", "FINALIZE", "FOR", "ID", 
        "IF", "INT", "INTERSECT_OP", "INVERSE", "LEFT_BRACE", "LEFT_BRACKET", 
        "LEFT_PAREN", "LENGTH", "LESS", "LINE_COMMENT", "LOG", "MAX", "MIN", 
        "MINUS", "MODULO", "MORE", "MULT", "NODE_STATE", "NOT", "NOT_EQUALS", 
        "OCONNECTOR_STATE", "ONODE_STATE", "OR", "PLUS", "RIGHT_BRACE", "RIGHT_BRACKET", 
        "RIGHT_PAREN", "SEMI", "STRING", "SUBSTRING", "TO_NUMBER", "TO_STRING", 
        "TYPE_BOOL", "TYPE_INT", "TYPE_STRING", "UNION_OP", "WHILE", "WS", "XOR"
    };
    /// <summary>
    /// EOF is -1, the type the token stream reports at end of input; evolutionFunction matches it
    /// after the top-level block.
    /// </summary>
    public const int EOF = -1;
    /// <summary>
    /// Token types start at 4 and follow the order of tokenNames. Several lookahead tests rely on
    /// this numbering through ranges: TYPE_BOOL..TYPE_STRING (52..54) takes in TYPE_INT at 53, and
    /// MAX..MORE (31..35) covers MAX, MIN, MINUS, MODULO and MORE. Renumbering must keep those runs
    /// contiguous, and the Follow bit sets at the end of the class are built on these numbers too.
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
    /// Gives the parser a fresh RecognizerSharedState and hands both values to the two-argument
    /// constructor below.
    /// </summary>
    public EvolutionParser( ITokenStream input )
    		: this(input, new RecognizerSharedState()) {
    }
    
    /// <summary>
    /// Holds the code-generation context of the running evolutionFunction call. Rules reach the
    /// generator, logger and states local through Peek, so no rule can run unless evolutionFunction
    /// has pushed an entry; Peek on an empty Stack throws InvalidOperationException.
    /// </summary>
    protected Stack<evolutionFunction_scope> evolutionFunction_stack = new Stack<evolutionFunction_scope>();
    
    /// <summary>
    /// Context for one evolutionFunction call, filled from its arguments before any statement is
    /// parsed.
    /// </summary>
    protected class evolutionFunction_scope {
        /// <summary>
        /// Generator that receives every emitted instruction, in the order the tokens are consumed.
        /// </summary>
        public System.Reflection.Emit.ILGenerator ilGen;
        /// <summary>
        /// Receives type and name errors through ErrorFormat. Parsing continues after such an
        /// error, unlike syntax errors, which go to ReportError.
        /// </summary>
        public Common.Logging.ILog log;
        /// <summary>
        /// Local used as the target of Stelem_Ref, so it holds an array with reference-type
        /// elements. Node-state assignments store into element 0, connector-state assignments store
        /// into index + 1, and finalize loads this local as the return value.
        /// </summary>
        public System.Reflection.Emit.LocalBuilder statesBuilder;
    }
    
    /// <summary>
    /// Holds one entry per block being parsed, with the innermost block on top. Rules that declare,
    /// read or assign locals use the top entry's table.
    /// </summary>
    protected Stack<block_scope> block_stack = new Stack<block_scope>();
    
    /// <summary>
    /// Scope of one block; inners is the table of locals the block can see.
    /// </summary>
    protected class block_scope {
        /// <summary>
        /// Created fresh by block and merged with the enclosing table. declaration_statement adds
        /// to it, and nested if and while bodies receive it as their uppers.
        /// </summary>
        public CellularAutomaton.Evolution.SemanticAnalyzing.ReferenceTable inners;
    }
    
    /// <summary>
    /// Gives each assign_statement call its own substring flag.
    /// </summary>
    protected Stack<assign_statement_scope> assign_statement_stack = new Stack<assign_statement_scope>();
    
    protected class assign_statement_scope {
        /// <summary>
        /// True when the assignment target has a [from:to] part. It switches the store from a plain
        /// Stloc to a ReplaceSubstring call followed by Stloc.
        /// </summary>
        public bool isSubstringAssign;
    }
    
    /// <summary>
    /// Holds one entry per low_priority_expression call. A parenthesised operand parses a nested
    /// low_priority_expression with its own entry, so the outer call's pending operator method
    /// survives until its right operand is done.
    /// </summary>
    protected Stack<low_priority_expression_scope> low_priority_expression_stack = new Stack<low_priority_expression_scope>();
    
    protected class low_priority_expression_scope {
        /// <summary>
        /// Operations method chosen when an operator is matched and read after the right operand is
        /// parsed. It is null when GetMethod found no overload for the operand type.
        /// </summary>
        public System.Reflection.MethodInfo method;
    }
    
    /// <summary>
    /// Holds per-call entries for the same reason as above: the right-hand atom may contain a
    /// parenthesised expression that runs high_priority_expression again.
    /// </summary>
    protected Stack<high_priority_expression_scope> high_priority_expression_stack = new Stack<high_priority_expression_scope>();
    
    protected class high_priority_expression_scope {
        /// <summary>
        /// Mul or Div, chosen when the operator is matched and emitted after the right operand, so
        /// that the opcode follows both operands on the stack.
        /// </summary>
        public System.Reflection.Emit.OpCode code;
        /// <summary>
        /// Line of the MULT or DIV token, used in the mismatch message; it is 0 if the token is
        /// null.
        /// </summary>
        public int line;
    }
    
    /// <summary>
    /// Passes the token stream and shared state to the runtime's Parser. The shared state carries
    /// the follow stack that PushFollow fills and state._fsp-- unwinds.
    /// </summary>
    public EvolutionParser( ITokenStream input, RecognizerSharedState state )
    		: base(input, state) {
    }
    
    /// <summary>
    /// Exposes tokenNames to the runtime for its error messages.
    /// </summary>
    public override string[] TokenNames {
    	get { return EvolutionParser.tokenNames; }
    }
    
    /// <summary>
    /// Returns a fixed string; the rules below do not depend on its value.
    /// </summary>
    public override string GrammarFileName {
    	get { return "E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g"; }
    }
    
    
    	

    // $ANTLR start "evolutionFunction"
    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:48:1: evolutionFunction[System.Reflection.Emit.ILGenerator generator, Common.Logging.ILog logger, System.Reflection.Emit.LocalBuilder states] : ( block ) EOF ;
    public void evolutionFunction(System.Reflection.Emit.ILGenerator generator, Common.Logging.ILog logger, System.Reflection.Emit.LocalBuilder states) //throws RecognitionException [1]
    {   
        // Pushes a fresh code-generation scope and fills it from the arguments. It then parses one
        // top-level block and end of input, emitting IL into generator as it goes. The results are
        // the emitted IL and the errors written to logger; nothing is returned. The push happens
        // before the try, so the pop in finally always matches it, whether the rule returns
        // normally or any exception passes through.
        evolutionFunction_stack.Push(new evolutionFunction_scope());

        
        	// All three fields must be set before block runs, because the first statement already
        	// emits and logs through them.
        	evolutionFunction_stack.Peek().ilGen = generator;
        	evolutionFunction_stack.Peek().log = logger;
        	evolutionFunction_stack.Peek().statesBuilder = states;
        
        
        try 
    	{
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:57:2: ( ( block ) EOF )
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:58:2: ( block ) EOF
            {
            	// E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:58:2: ( block )
            	// E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:58:3: block
            	{
            		// PushFollow records what may follow this sub-rule, so the runtime can
            		// resynchronise after an error inside it. The state._fsp-- after the call
            		// removes that record again. Every PushFollow in this class is paired this
            		// way, and a missing decrement would leave a stale follow set that later
            		// recovery would use.
            		PushFollow(Follow._block_in_evolutionFunction61);
            		block(null);
            		state._fsp--;
            	}


            	// Matching EOF here means that a token left after the last statement, such as a
            	// stray RIGHT_BRACE, causes a mismatch that is reported instead of silently ending
            	// the parse.
            	Match(input, EOF, Follow._EOF_in_evolutionFunction65); 

            	        

            }

        }
        
        catch (RecognitionException re) 
    	{
            // ReportError records the syntax error, and Recover consumes tokens until one that can
            // follow at this point. A RecognitionException therefore does not propagate out of
            // evolutionFunction; the other rules' catch blocks behave the same way.
            ReportError(re);
            Recover(input, re);
    	}
    	finally 
    	{
    	        // The pop keeps evolutionFunction_stack empty between calls, so a later call runs
    	        // with its own generator, logger and states local.
    	        evolutionFunction_stack.Pop();
    	}
        return ;
    }
    	

    // $ANTLR start "block"
    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:66:1: private block[CellularAutomaton.Evolution.SemanticAnalyzing.ReferenceTable uppers] : ( statement )+ ;
    private void block(CellularAutomaton.Evolution.SemanticAnalyzing.ReferenceTable uppers) //throws RecognitionException [1]
    {   
        // Opens a scope for the block, parses one or more statements into it, and pops the scope
        // in finally. When uppers is given, the new table is merged with it, so names from
        // enclosing blocks resolve here. Declarations made in this block are added to this block's
        // table.
        block_stack.Push(new block_scope());
        block_stack.Peek().inners = new CellularAutomaton.Evolution.SemanticAnalyzing.ReferenceTable();
        	// The top-level call passes null, so the outermost block starts with an empty table.
        	if (uppers != null)
        		block_stack.Peek().inners.MergeWith(uppers);       

        
        try 
    	{
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:77:2: ( ( statement )+ )
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:78:2: ( statement )+
            {
            	// E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:78:2: ( statement )+
            	int cnt1=0;
            	// Loop for one or more statements. cnt1 counts the statements parsed, and a token
            	// that cannot start a statement ends the loop only after at least one statement
            	// has been parsed.
            	do 
            	{
            	    int alt1 = 2;
            	    int LA1_0 = input.LA(1);
            	    
            	    // These are the tokens that can start a statement, the same set that
            	    // statement() switches on. The range tests take in OCONNECTOR_STATE and
            	    // ONODE_STATE (40..41) and the three type keywords (52..54). A new statement
            	    // kind needs both this test and statement's switch extended.
            	    if ( (LA1_0 == DEBUG || LA1_0 == FINALIZE || LA1_0 == ID || LA1_0 == IF || (LA1_0 >= OCONNECTOR_STATE && LA1_0 <= ONODE_STATE) || (LA1_0 >= TYPE_BOOL && LA1_0 <= TYPE_STRING) || LA1_0 == WHILE) )
            	    {
            	        alt1 = 1;
            	    }
            	    
            	
            	    switch (alt1) 
            		{
            			case 1 :
            			    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:79:3: statement
            			    {
            			    	PushFollow(Follow._statement_in_block88);
            			    	statement();
            			    	state._fsp--;
            			    	

            			    }
            			    break;
            	
            			default:
            			    // With cnt1 = 0, for example in the body of `if (x) { }`, the
            			    // RIGHT_BRACE cannot start a statement. An EarlyExitException is then
            			    // thrown, and the catch below reports it.
            			    if ( cnt1 >= 1 )
            			    {
            			    	// This is the only way out of the do-while.
            			    	goto loop1;
            			    }
            		            EarlyExitException eee1 =
            		                new EarlyExitException(1, input);
            		            throw eee1;
            	    }
            	    // Counts a statement only after it has been parsed.
            	    cnt1++;
            	} while (true);
            	
            	loop1:
            		; // Stops C# compiler whinging that label 'loop1' has no statements
            	

            }

        }
        
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input, re);
    	}
    	finally 
    	{
    	        // After the pop, Peek in the enclosing rules returns the enclosing block's table
    	        // again for the statements that follow the closing brace.
    	        block_stack.Pop();
    	}
        return ;
    }
    	

    // $ANTLR start "statement"
    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:88:1: statement : ( if_statement | declaration_statement | assign_statement | while_loop_statement | finalize_statement | debug_statement | assign_outer_connector_state_statement | assign_outer_node_state_statement );
    private void statement() //throws RecognitionException [1]
    {   
        // Picks the statement kind from one token of lookahead and runs it; each kind begins with
        // a distinct token, so no backtracking is needed. It pushes no scope of its own, and a
        // token outside the set raises NoViableAltException, which the catch reports.
        try 
    	{
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:89:2: ( if_statement | declaration_statement | assign_statement | while_loop_statement | finalize_statement | debug_statement | assign_outer_connector_state_statement | assign_outer_node_state_statement )
            int alt2 = 8;
            // An identifier at statement start always selects assign_statement.
            switch ( input.LA(1) ) 
            {
            case IF:
            	{
                alt2 = 1;
                }
                break;
            // All three type keywords begin a declaration.
            case TYPE_INT:
            case TYPE_STRING:
            case TYPE_BOOL:
            	{
                alt2 = 2;
                }
                break;
            case ID:
            	{
                alt2 = 3;
                }
                break;
            case WHILE:
            	{
                alt2 = 4;
                }
                break;
            case FINALIZE:
            	{
                alt2 = 5;
                }
                break;
            case DEBUG:
            	{
                alt2 = 6;
                }
                break;
            case OCONNECTOR_STATE:
            	{
                alt2 = 7;
                }
                break;
            case ONODE_STATE:
            	{
                alt2 = 8;
                }
                break;
            	default:
            	    NoViableAltException nvae_d2s0 =
            	        new NoViableAltException("", 2, 0, input);
            	
            	    throw nvae_d2s0;
            }
            
            // The alternative numbers set above select the rule to run here; both switches must
            // stay numbered alike.
            switch (alt2) 
            {
                case 1 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:90:2: if_statement
                    {
                    	PushFollow(Follow._if_statement_in_statement101);
                    	if_statement();
                    	state._fsp--;
                    	

                    }
                    break;
                case 2 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:91:5: declaration_statement
                    {
                    	PushFollow(Follow._declaration_statement_in_statement109);
                    	declaration_statement();
                    	state._fsp--;
                    	

                    }
                    break;
                case 3 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:92:5: assign_statement
                    {
                    	PushFollow(Follow._assign_statement_in_statement117);
                    	assign_statement();
                    	state._fsp--;
                    	

                    }
                    break;
                case 4 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:93:5: while_loop_statement
                    {
                    	PushFollow(Follow._while_loop_statement_in_statement125);
                    	while_loop_statement();
                    	state._fsp--;
                    	

                    }
                    break;
                case 5 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:94:5: finalize_statement
                    {
                    	PushFollow(Follow._finalize_statement_in_statement133);
                    	finalize_statement();
                    	state._fsp--;
                    	

                    }
                    break;
                case 6 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:95:5: debug_statement
                    {
                    	PushFollow(Follow._debug_statement_in_statement138);
                    	debug_statement();
                    	state._fsp--;
                    	

                    }
                    break;
                case 7 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:96:5: assign_outer_connector_state_statement
                    {
                    	PushFollow(Follow._assign_outer_connector_state_statement_in_statement143);
                    	assign_outer_connector_state_statement();
                    	state._fsp--;
                    	

                    }
                    break;
                case 8 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:97:5: assign_outer_node_state_statement
                    {
                    	PushFollow(Follow._assign_outer_node_state_statement_in_statement148);
                    	assign_outer_node_state_statement();
                    	state._fsp--;
                    	

                    }
                    break;
            
            }
        }
        
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input, re);
    	}
        return ;
    }
    	

    // $ANTLR start "assign_outer_node_state_statement"
    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:99:1: assign_outer_node_state_statement : ONODE_STATE ASSIGN expression SEMI ;
    private void assign_outer_node_state_statement() //throws RecognitionException [1]
    {   
        // Compiles ONODE_STATE = expression; into a store of a string into element 0 of the states
        // array. Before Stelem_Ref the stack holds the array, the index 0 and the value, in that
        // order.
        IToken ONODE_STATE1 = null;
        System.Type expression2 = default(System.Type);
        

        try 
    	{
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:101:2: ( ONODE_STATE ASSIGN expression SEMI )
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:102:2: ONODE_STATE ASSIGN expression SEMI
            {
            	ONODE_STATE1=(IToken)Match(input,ONODE_STATE,Follow._ONODE_STATE_in_assign_outer_node_state_statement157);   

            	        // These are emitted before the right-hand side is parsed, because the
            	        // expression's IL is written while it is being parsed. Pushing the array
            	        // and index afterwards would leave the value underneath them, and
            	        // Stelem_Ref would then take the wrong operands.
            	        evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Ldloc, evolutionFunction_stack.Peek().statesBuilder);
            	        evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Ldc_I4_0);                        

            	Match(input,ASSIGN,Follow._ASSIGN_in_assign_outer_node_state_statement162);
            	PushFollow(Follow._expression_in_assign_outer_node_state_statement168);
            	expression2 = expression();
            	state._fsp--;

            	Match(input,SEMI,Follow._SEMI_in_assign_outer_node_state_statement170); 

            			// The type is checked only after the whole statement is parsed. A
            			// non-string right side is logged with the token's line and text, and
            			// Stelem_Ref is still emitted.
            			if (expression2 != typeof(string))
            			    evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. '{1}' expression should be '{2}'-typed", (ONODE_STATE1 != null ? ONODE_STATE1.Line : 0), (ONODE_STATE1 != null ? ONODE_STATE1.Text : null), typeof(string));
            	            // Stelem_Ref pops the value, the index 0 and the array, and stores the
            	            // reference into element 0.
            	            evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Stelem_Ref);

            	    	        

            }

        }
        
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input, re);
    	}
        return ;
    }
    	

    // $ANTLR start "assign_outer_connector_state_statement"
    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:112:1: assign_outer_connector_state_statement : OCONNECTOR_STATE LEFT_BRACKET e1= expression RIGHT_BRACKET ASSIGN e2= expression SEMI ;
    private void assign_outer_connector_state_statement() //throws RecognitionException [1]
    {   
        // Compiles OCONNECTOR_STATE[index] = expression; into a store into the states array at
        // index + 1, which leaves element 0 to the node-state assignment. Before Stelem_Ref the
        // stack holds the array, index + 1 and the string value.
        IToken OCONNECTOR_STATE3 = null;
        System.Type e1 = default(System.Type);
        System.Type e2 = default(System.Type);
        

        try 
    	{
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:114:2: ( OCONNECTOR_STATE LEFT_BRACKET e1= expression RIGHT_BRACKET ASSIGN e2= expression SEMI )
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:115:2: OCONNECTOR_STATE LEFT_BRACKET e1= expression RIGHT_BRACKET ASSIGN e2= expression SEMI
            {
            	OCONNECTOR_STATE3=(IToken)Match(input,OCONNECTOR_STATE,Follow._OCONNECTOR_STATE_in_assign_outer_connector_state_statement182);   

            			// The array reference is pushed before the index expression is parsed, for
            			// the same operand-order reason as in the node-state assignment.
            			evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Ldloc, evolutionFunction_stack.Peek().statesBuilder);                        

            	Match(input,LEFT_BRACKET,Follow._LEFT_BRACKET_in_assign_outer_connector_state_statement187);
            	PushFollow(Follow._expression_in_assign_outer_connector_state_statement193);
            	e1 = expression();
            	state._fsp--;


            			// The index must be an int; any other type is logged, and the Add below is
            			// still emitted on whatever the index expression left.
            			if (e1 != typeof(int))
            				evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. '{1}' position part of the expression should be '{2}'-typed", (OCONNECTOR_STATE3 != null ? OCONNECTOR_STATE3.Line : 0), (OCONNECTOR_STATE3 != null ? OCONNECTOR_STATE3.Text : null), typeof(int));



            			// Shifts the position by one: `[0]` stores into element 1 and `[2]` into
            			// element 3, so connector positions never reach element 0. Reading
            			// CONNECTOR_STATE[i] in atom indexes argument 1 with i unshifted.
            			evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Ldc_I4_1);
            			evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Add);

            			

            	Match(input,RIGHT_BRACKET,Follow._RIGHT_BRACKET_in_assign_outer_connector_state_statement198); 
            	Match(input,ASSIGN,Follow._ASSIGN_in_assign_outer_connector_state_statement200);
            	PushFollow(Follow._expression_in_assign_outer_connector_state_statement206);
            	e2 = expression();
            	state._fsp--;

            	Match(input,SEMI,Follow._SEMI_in_assign_outer_connector_state_statement208); 


            			// The right side must be a string; this is checked after SEMI and only
            			// logged, and the store is still emitted.
            			if (e2 != typeof(string))
            				evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. '{1}' expression should be '{2}'-typed", (OCONNECTOR_STATE3 != null ? OCONNECTOR_STATE3.Line : 0), (OCONNECTOR_STATE3 != null ? OCONNECTOR_STATE3.Text : null), typeof(string));


            			// Stores the value into the states array at index + 1.
            			evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Stelem_Ref);

            		 

            }

        }
        
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input, re);
    	}
        return ;
    }
    	

    // $ANTLR start "debug_statement"
    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:131:1: debug_statement : DEBUG ex= expression SEMI ;
    private void debug_statement() //throws RecognitionException [1]
    {   
        // Compiles DEBUG expression; into a call to Debug.WriteLine on the expression's value.
        // Debug.WriteLine returns void and consumes its argument, so the statement leaves the
        // evaluation stack as it found it.
        System.Type ex = default(System.Type);
        

        try 
    	{
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:132:2: ( DEBUG ex= expression SEMI )
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:133:2: DEBUG ex= expression SEMI
            {
            	Match(input,DEBUG,Follow._DEBUG_in_debug_statement220); 
            	PushFollow(Follow._expression_in_debug_statement222);
            	ex = expression();
            	state._fsp--;

            	Match(input,SEMI,Follow._SEMI_in_debug_statement224); 

            			// The Debug.WriteLine overload is chosen from the expression's static
            			// type, and the value it prints is the one the expression left on the
            			// stack. An int or bool finds WriteLine(object), so it is boxed first.
            			System.Reflection.MethodInfo debugMethodInfo = typeof(System.Diagnostics.Debug).GetMethod("WriteLine", new System.Type[]{ex});
            			if (ex.IsValueType)
            				evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Box, ex);
            			evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Call, debugMethodInfo);
            		

            }

        }
        
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input, re);
    	}
        return ;
    }
    	

    // $ANTLR start "if_statement"
    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:142:1: if_statement : IF LEFT_PAREN con= low_priority_expression RIGHT_PAREN LEFT_BRACE block[block_stack.Peek().inners] RIGHT_BRACE ;
    private void if_statement() //throws RecognitionException [1]
    {   
        // Compiles IF (condition) { block } with one forward branch. Brfalse tests the condition's
        // value and jumps past the body to lbFalse when it is zero or false. There is no else
        // branch, and the body block receives the current table as its uppers.
        IToken IF4 = null;
        System.Type con = default(System.Type);
        

        try 
    	{
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:144:2: ( IF LEFT_PAREN con= low_priority_expression RIGHT_PAREN LEFT_BRACE block[block_stack.Peek().inners] RIGHT_BRACE )
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:145:2: IF LEFT_PAREN con= low_priority_expression RIGHT_PAREN LEFT_BRACE block[block_stack.Peek().inners] RIGHT_BRACE
            {
            	IF4=(IToken)Match(input,IF,Follow._IF_in_if_statement239);   

            			// The label is defined before the condition is parsed but marked only
            			// after the body, since its IL position is known only once the body's IL
            			// has been emitted.
            			System.Reflection.Emit.Label lbFalse = evolutionFunction_stack.Peek().ilGen.DefineLabel(); 


            	Match(input,LEFT_PAREN,Follow._LEFT_PAREN_in_if_statement245);
            	PushFollow(Follow._low_priority_expression_in_if_statement251);
            	con = low_priority_expression();
            	state._fsp--;

            	Match(input,RIGHT_PAREN,Follow._RIGHT_PAREN_in_if_statement253); 


            			// Both bool and int are accepted because a bool sits on the IL stack as a
            			// 32-bit 1 or 0, and Brfalse tests for zero: `if (3)` runs the body and
            			// `if (0)` skips it. Other types are logged, and Brfalse is still emitted.
            			if (con != typeof(bool) && con != typeof(int))
            				evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. '{1}' statement should be '{2}'-typed", (IF4 != null ? IF4.Line : 0), (IF4 != null ? IF4.Text : null), typeof(bool));


            			// Brfalse pops the condition value, so the body starts with the stack as
            			// it was before the statement.
            			evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Brfalse, lbFalse);                        

            	Match(input,LEFT_BRACE,Follow._LEFT_BRACE_in_if_statement259);
            	PushFollow(Follow._block_in_if_statement261);
            	// Passing the current block's table lets the body read and assign locals declared
            	// before the if.
            	block(block_stack.Peek().inners);
            	state._fsp--;

            	Match(input,RIGHT_BRACE,Follow._RIGHT_BRACE_in_if_statement265); 

            			// Marks the join point after the body; a false condition lands on the IL
            			// emitted next.
            			evolutionFunction_stack.Peek().ilGen.MarkLabel(lbFalse);

            		

            }

        }
        
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input, re);
    	}
        return ;
    }
    	

    // $ANTLR start "assign_statement"
    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:160:1: assign_statement : ID ( LEFT_BRACKET ex1= expression COLON ex2= expression RIGHT_BRACKET )? ASSIGN rs= expression SEMI ;
    private void assign_statement() //throws RecognitionException [1]
    {   
        // Compiles ID = expression; or ID[from:to] = expression; into a store into the named
        // local. The substring form evaluates from, to and the right side in that order, then
        // loads the local's current value. It calls Operations.ReplaceSubstring(int, int, string,
        // string) and stores the result back into the local. The name is resolved only after the
        // right side is parsed, because that side's IL is emitted during parsing.
        assign_statement_stack.Push(new assign_statement_scope());
        IToken ID5 = null;
        IToken ASSIGN6 = null;
        System.Type rs = default(System.Type);
        System.Type ex1 = default(System.Type);
        System.Type ex2 = default(System.Type);
        

        
        	// The flag is reset on each call and set only when the bracket part is present.
        	assign_statement_stack.Peek().isSubstringAssign = false;

        
        try 
    	{
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:167:2: ( ID ( LEFT_BRACKET ex1= expression COLON ex2= expression RIGHT_BRACKET )? ASSIGN rs= expression SEMI )
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:168:2: ID ( LEFT_BRACKET ex1= expression COLON ex2= expression RIGHT_BRACKET )? ASSIGN rs= expression SEMI
            {
            	ID5=(IToken)Match(input,ID,Follow._ID_in_assign_statement284); 
            	// E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:168:5: ( LEFT_BRACKET ex1= expression COLON ex2= expression RIGHT_BRACKET )?
            	int alt3 = 2;
            	int LA3_0 = input.LA(1);
            	// A LEFT_BRACKET right after the name selects the substring form; otherwise the
            	// statement goes straight to ASSIGN.
            	if ( (LA3_0 == LEFT_BRACKET) )
            	{
            	    alt3 = 1;
            	}
            	switch (alt3) 
            	{
            	    case 1 :
            	        // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:169:3: LEFT_BRACKET ex1= expression COLON ex2= expression RIGHT_BRACKET
            	        {
            	        	// The from and to values pushed by the two bracket expressions stay on
            	        	// the stack as the first two ReplaceSubstring arguments.
            	        	assign_statement_stack.Peek().isSubstringAssign = true;	
            	        	Match(input,LEFT_BRACKET,Follow._LEFT_BRACKET_in_assign_statement288);
            	        	PushFollow(Follow._expression_in_assign_statement294);
            	        	ex1 = expression();
            	        	state._fsp--;

            	        	Match(input,COLON,Follow._COLON_in_assign_statement296);
            	        	PushFollow(Follow._expression_in_assign_statement302);
            	        	ex2 = expression();
            	        	state._fsp--;

            	        	Match(input,RIGHT_BRACKET,Follow._RIGHT_BRACKET_in_assign_statement304);

            	        }
            	        break;
            	
            	}

            	// The ASSIGN token is kept for its line number in the type-mismatch message.
            	ASSIGN6=(IToken)Match(input,ASSIGN,Follow._ASSIGN_in_assign_statement308);
            	PushFollow(Follow._expression_in_assign_statement314);
            	rs = expression();
            	state._fsp--;

            	Match(input,SEMI,Follow._SEMI_in_assign_statement316); 

            	        	// Uses the scope-chain lookup (IsDefined). An undefined name is logged,
            	        	// and nothing is stored.
            	        	if (!block_stack.Peek().inners.IsDefined((ID5 != null ? ID5.Text : null)))
            	        	{
            	        		evolutionFunction_stack.Peek().log.ErrorFormat("local variable '{0}' is undefined in this scope yet.", (ID5 != null ? ID5.Text : null));
            	        		return;
            	        	}

            	        	// ResolveBuilder yields the LocalBuilder recorded by
            	        	// declaration_statement; its LocalType is the declared type.
            	        	System.Reflection.Emit.LocalBuilder ls = block_stack.Peek().inners.ResolveBuilder((ID5 != null ? ID5.Text : null));
            	        	// The local's declared type must equal the right side's static type
            	        	// exactly; assigning an int expression to a string local, for example,
            	        	// logs this message. The store is still emitted. The format string
            	        	// puts the line into placeholder {2}.
            	        	if(ls.LocalType != rs)
            	                evolutionFunction_stack.Peek().log.ErrorFormat("line: {2}. Cannot convert type '{0}' to type '{1}'.", ls.LocalType, rs, (ASSIGN6 != null ? ASSIGN6.Line : 0));


            	        	// Example: `s[1:3] = "xy"` pushes 1, 3 and "xy", and the Ldloc adds
            	        	// the value of s. ReplaceSubstring therefore receives (1, 3, "xy", s),
            	        	// and its string result is what Stloc stores.
            	        	if (assign_statement_stack.Peek().isSubstringAssign)
            	        	{
            	        		evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Ldloc, ls);
            	        		System.Reflection.MethodInfo mi = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("ReplaceSubstring", new System.Type[]{typeof(int), typeof(int), typeof(string), typeof(string)});
            	        		evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Call, mi);
            	        	}

            	   	
            	        	// Stloc pops the value left by the right side or by ReplaceSubstring
            	        	// into the local.
            	        	evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Stloc, ls);

            	    	        

            }

        }
        
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input, re);
    	}
    	finally 
    	{
    	        // The finally also runs on the early return for an undefined name, because that
    	        // return happens inside the try, so the scope is always popped.
    	        assign_statement_stack.Pop();
    	}
        return ;
    }
    	

    // $ANTLR start "declaration_statement"
    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:185:1: declaration_statement : type ID SEMI ;
    private void declaration_statement() //throws RecognitionException [1]
    {   
        // Compiles type ID; by declaring an IL local of that type and recording it in the current
        // block's table. No instructions are emitted, so the statement does not touch the stack.
        IToken ID7 = null;
        System.Type type8 = default(System.Type);
        

        try 
    	{
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:187:2: ( type ID SEMI )
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:188:2: type ID SEMI
            {
            	PushFollow(Follow._type_in_declaration_statement331);
            	type8 = type();
            	state._fsp--;

            	ID7=(IToken)Match(input,ID,Follow._ID_in_declaration_statement333); 
            	Match(input,SEMI,Follow._SEMI_in_declaration_statement335); 

            	        	// Only the current block's table is checked here (IsDefinedLocal),
            	        	// while reads and assignments use IsDefined. A redeclaration in the
            	        	// same block is logged, but the code below still declares a new local
            	        	// and adds it.
            	        	if (block_stack.Peek().inners.IsDefinedLocal((ID7 != null ? ID7.Text : null)))
            	        		evolutionFunction_stack.Peek().log.ErrorFormat("line: {1}. Local variable '{0}' is already defined.", (ID7 != null ? ID7.Text : null), (ID7 != null ? ID7.Line : 0));


            			    string varName = (ID7 != null ? ID7.Text : null);
            			    System.Type varType = type8;

            	        	// DeclareLocal adds one local slot to the method for each declaration
            	        	// parsed. A declaration inside a while body therefore gets one slot in
            	        	// total, not one per iteration.
            	        	System.Reflection.Emit.LocalBuilder variable = evolutionFunction_stack.Peek().ilGen.DeclareLocal(varType);
            	        	// Records the name, type and builder, so that IsDefined,
            	        	// ResolveBuilder and the LocalType checks in assign_statement and atom
            	        	// can find the local.
            	        	block_stack.Peek().inners.AddLocal(new CellularAutomaton.Evolution.SemanticAnalyzing.LocalVariable(varName, varType, variable));

            	    	        

            }

        }
        
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input, re);
    	}
        return ;
    }
    	

    // $ANTLR start "type"
    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:199:1: type returns [System.Type type] : ( TYPE_INT | TYPE_STRING | TYPE_BOOL );
    private System.Type type() // throws RecognitionException [1]
    {   
        // Maps the type keyword to the System.Type used for locals and type checks: TYPE_INT to
        // int, TYPE_STRING to string and TYPE_BOOL to bool.
        System.Type type = null;
    
    
        try 
    	{
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:200:2: ( TYPE_INT | TYPE_STRING | TYPE_BOOL )
            int alt4 = 3;
            // A single token decides the type; any other token raises NoViableAltException.
            switch ( input.LA(1) ) 
            {
            case TYPE_INT:
            	{
                alt4 = 1;
                }
                break;
            case TYPE_STRING:
            	{
                alt4 = 2;
                }
                break;
            case TYPE_BOOL:
            	{
                alt4 = 3;
                }
                break;
            	default:
            	    NoViableAltException nvae_d4s0 =
            	        new NoViableAltException("", 4, 0, input);
            	
            	    throw nvae_d4s0;
            }
            
            switch (alt4) 
            {
                case 1 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:201:2: TYPE_INT
                    {
                    	Match(input,TYPE_INT,Follow._TYPE_INT_in_type354); 
                    	type = typeof(int);

                    }
                    break;
                case 2 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:202:5: TYPE_STRING
                    {
                    	Match(input,TYPE_STRING,Follow._TYPE_STRING_in_type364); 
                    	type = typeof(string);	

                    }
                    break;
                case 3 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:203:5: TYPE_BOOL
                    {
                    	Match(input,TYPE_BOOL,Follow._TYPE_BOOL_in_type371); 
                    	type = typeof(bool);

                    }
                    break;
            
            }
        }
        
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input, re);
    	}
        // After a reported and recovered error, type is still null when it is returned.
        return type;
    }
    	

    // $ANTLR start "while_loop_statement"
    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:205:1: while_loop_statement : WHILE LEFT_PAREN ex= expression RIGHT_PAREN LEFT_BRACE block[block_stack.Peek().inners] RIGHT_BRACE ;
    private void while_loop_statement() //throws RecognitionException [1]
    {   
        // Emits the loop as lbBody: condition; Brfalse lbOut; body; Br lbBody; lbOut:. The
        // condition is evaluated before every pass, so a condition that is false on entry runs the
        // body zero times.
        IToken WHILE9 = null;
        System.Type ex = default(System.Type);
        

        try 
    	{
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:207:2: ( WHILE LEFT_PAREN ex= expression RIGHT_PAREN LEFT_BRACE block[block_stack.Peek().inners] RIGHT_BRACE )
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:208:2: WHILE LEFT_PAREN ex= expression RIGHT_PAREN LEFT_BRACE block[block_stack.Peek().inners] RIGHT_BRACE
            {
            	WHILE9=(IToken)Match(input,WHILE,Follow._WHILE_in_while_loop_statement385);   

            			// The label is marked before the condition's IL, so the backward branch
            			// re-evaluates the condition.
            			System.Reflection.Emit.Label lbBody = evolutionFunction_stack.Peek().ilGen.DefineLabel();
            			evolutionFunction_stack.Peek().ilGen.MarkLabel(lbBody);


            	Match(input,LEFT_PAREN,Follow._LEFT_PAREN_in_while_loop_statement392);
            	PushFollow(Follow._expression_in_while_loop_statement398);
            	ex = expression();
            	state._fsp--;

            	Match(input,RIGHT_PAREN,Follow._RIGHT_PAREN_in_while_loop_statement400); 


            			// The rule is the same as for if: bool or int is accepted, and a zero
            			// value ends the loop. For example, an int local n that the body lowers by
            			// one from 2 runs the body with n = 2 and n = 1, and the loop exits when n
            			// is 0.
            			if (ex != typeof(bool) && ex != typeof(int))
            				evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. '{1}' statement should be '{2}'-typed", (WHILE9 != null ? WHILE9.Line : 0), (WHILE9 != null ? WHILE9.Text : null), typeof(bool));

            			// lbOut is defined here but marked after the backward branch, so a false
            			// condition skips both the body and the branch.
            			System.Reflection.Emit.Label lbOut = evolutionFunction_stack.Peek().ilGen.DefineLabel();
            			evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Brfalse, lbOut);                        

            	Match(input,LEFT_BRACE,Follow._LEFT_BRACE_in_while_loop_statement406);
            	PushFollow(Follow._block_in_while_loop_statement408);
            	// The body receives the current table as its uppers, as in if_statement.
            	block(block_stack.Peek().inners);
            	state._fsp--;

            	Match(input,RIGHT_BRACE,Follow._RIGHT_BRACE_in_while_loop_statement412); 

            			// Unconditional jump back to the condition; without it the body would run
            			// at most once.
            			evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Br, lbBody);
            			evolutionFunction_stack.Peek().ilGen.MarkLabel(lbOut);

            		

            }

        }
        
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input, re);
    	}
        return ;
    }
    	

    // $ANTLR start "finalize_statement"
    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:224:1: finalize_statement : FINALIZE SEMI ;
    private void finalize_statement() //throws RecognitionException [1]
    {   
        // Compiles FINALIZE; into loading the states local and returning it. This ends the
        // generated method at that point, with the states array as its result.
        try 
    	{
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:225:2: ( FINALIZE SEMI )
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:226:2: FINALIZE SEMI
            {
            	Match(input,FINALIZE,Follow._FINALIZE_in_finalize_statement427); 
            	Match(input,SEMI,Follow._SEMI_in_finalize_statement429); 

            			// Ret returns the value on top of the stack, which is the states local
            			// just loaded.
            			evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Ldloc, evolutionFunction_stack.Peek().statesBuilder);
            			evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Ret);
            		

            }

        }
        
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input, re);
    	}
        return ;
    }
    	

    // $ANTLR start "expression"
    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:235:1: expression returns [System.Type type] : e= low_priority_expression ;
    private System.Type expression() // throws RecognitionException [1]
    {   
        // Wraps low_priority_expression and returns its static type unchanged, without emitting
        // anything itself. Operand positions in statements and in atom call this rule, and they
        // check the Type it returns.
        System.Type type = null;
    
        System.Type e = default(System.Type);
    

        try 
    	{
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:236:2: (e= low_priority_expression )
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:237:2: e= low_priority_expression
            {
            	PushFollow(Follow._low_priority_expression_in_expression448);
            	e = low_priority_expression();
            	state._fsp--;

            	// Stays null when the inner rule recovered from an error before setting a type.
            	type = e;

            }

        }
        
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input, re);
    	}
        return type;
    }
    	

    // $ANTLR start "low_priority_expression"
    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:243:1: private low_priority_expression returns [System.Type type] : e1= high_priority_expression ( ( PLUS |+ MINUS |+ OR |+ AND |+ MORE |+ LESS |+ EQUALS |+ NOT_EQUALS |+ BITWISE_AND |+ BITWISE_OR |+ XOR |+ SUBSTRING |+ MODULO |+ MIN |+ MAX ) e2= high_priority_expression )* ;
    private System.Type low_priority_expression() // throws RecognitionException [1]
    {   
        // Parses left-associative chains of binary operators at a single precedence level: `a + b
        // > c` is (a + b) > c, and `a > b + c` is (a > b) + c. Only MULT, DIV and the unary forms
        // in atom bind tighter. Each operator becomes a call to a static Operations method, found
        // by name with both parameters typed as the left operand. That method's return type
        // becomes the left type for the next operator and the type of the whole chain.
        low_priority_expression_stack.Push(new low_priority_expression_scope());
        System.Type type = null;
    
        System.Type e1 = default(System.Type);
        System.Type e2 = default(System.Type);
        System.Type ex1 = default(System.Type);
        System.Type ex2 = default(System.Type);
        

        try 
    	{
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:253:2: (e1= high_priority_expression ( ( PLUS |+ MINUS |+ OR |+ AND |+ MORE |+ LESS |+ EQUALS |+ NOT_EQUALS |+ BITWISE_AND |+ BITWISE_OR |+ XOR |+ SUBSTRING |+ MODULO |+ MIN |+ MAX ) e2= high_priority_expression )* )
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:254:2: e1= high_priority_expression ( ( PLUS |+ MINUS |+ OR |+ AND |+ MORE |+ LESS |+ EQUALS |+ NOT_EQUALS |+ BITWISE_AND |+ BITWISE_OR |+ XOR |+ SUBSTRING |+ MODULO |+ MIN |+ MAX ) e2= high_priority_expression )*
            {
            	PushFollow(Follow._high_priority_expression_in_low_priority_expression477);
            	// The left operand's type (e1) is the reference type for the overload lookup of
            	// the next operator; after each operator it is that operator's result type.
            	e1 = high_priority_expression();
            	state._fsp--;

            	// ( LEFT_BRACKET ex1= expression COLON ex2= expression RIGHT_BRACKET )*
            	do 
            	{
            	    // Handles optional [from:to] suffixes on the first operand. Each one pushes
            	    // from and to after the operand's value and calls Operations.Substring on the
            	    // three; for `s[1:3]`, the stack holds s, 1 and 3 at the call.
            	    int alt11 = 2;
            	    int LA11_0 = input.LA(1);
            	    
            	    if ( (LA11_0 == LEFT_BRACKET) )
            	    {
            	        alt11 = 1;
            	    }
            	    
            	
            	    switch (alt11) 
            		{
            			case 1 :
            			    // LEFT_BRACKET ex1= expression COLON ex2= expression RIGHT_BRACKET
            			    {
            			    	Match(input,LEFT_BRACKET,Follow._LEFT_BRACKET_in_low_priority_expression480);
            			    	PushFollow(Follow._expression_in_low_priority_expression486);
            			    	ex1 = expression();
            			    	state._fsp--;

            			    	Match(input,COLON,Follow._COLON_in_low_priority_expression488);
            			    	PushFollow(Follow._expression_in_low_priority_expression494);
            			    	ex2 = expression();
            			    	state._fsp--;

            			    	Match(input,RIGHT_BRACKET,Follow._RIGHT_BRACKET_in_low_priority_expression496);
            			    	// Substring is looked up with the first operand's type followed by
            			    	// the two bound types. The suffix does not change e1, so the chain
            			    	// continues with the first operand's type.
            			    	System.Reflection.MethodInfo substring = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("Substring", new System.Type[]{e1, ex1, ex2});
            			    	evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Call, substring);

            			    }
            			    break;
            	
            			default:
            			    goto loop11;
            	    }
            	} while (true);
            	
            	loop11:
            		; // Stops C# compiler whining that label 'loop11' has no statements

            	// A chain without an operator has the first operand's type.
            	type = e1;

            	// E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:254:31: ( ( PLUS |+ MINUS |+ OR |+ AND |+ MORE |+ LESS |+ EQUALS |+ NOT_EQUALS |+ BITWISE_AND |+ BITWISE_OR |+ XOR |+ SUBSTRING |+ MODULO |+ MIN |+ MAX ) e2= high_priority_expression )*
            	do 
            	{
            	    int alt6 = 2;
            	    int LA6_0 = input.LA(1);
            	    
            	    // These are the same 15 operator tokens as in the switch below. The ranges
            	    // MAX..MORE (31..35) and OR..PLUS (42..43) expand to MAX, MIN, MINUS, MODULO,
            	    // MORE, OR and PLUS. MULT (36) comes right after MORE, so it falls outside the
            	    // range; MULT and DIV are consumed one level down.
            	    if ( (LA6_0 == AND || LA6_0 == BITWISE_AND || LA6_0 == BITWISE_OR || LA6_0 == EQUALS || LA6_0 == LESS || (LA6_0 >= MAX && LA6_0 <= MORE) || LA6_0 == NOT_EQUALS || (LA6_0 >= OR && LA6_0 <= PLUS) || LA6_0 == SUBSTRING || LA6_0 == XOR) )
            	    {
            	        alt6 = 1;
            	    }
            	    
            	
            	    switch (alt6) 
            		{
            			// The operator token is saved with LT(1) before it is matched, so its line
            			// and text are still at hand for the error message after the right operand
            			// is parsed.
            			case 1 :
            			    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:255:3: ( PLUS |+ MINUS |+ OR |+ AND |+ MORE |+ LESS |+ EQUALS |+ NOT_EQUALS |+ BITWISE_AND |+ BITWISE_OR |+ XOR |+ SUBSTRING |+ MODULO |+ MIN |+ MAX ) e2= high_priority_expression
            			    {
            			    	// E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:255:3: ( PLUS |+ MINUS |+ OR |+ AND |+ MORE |+ LESS |+ EQUALS |+ NOT_EQUALS |+ BITWISE_AND |+ BITWISE_OR |+ XOR |+ SUBSTRING |+ MODULO |+ MIN |+ MAX )
            			    	IToken op = input.LT(1);
            			    	// This switch must list the same tokens as the loop's lookahead
            			    	// test. A token present in only one of the two would either never
            			    	// reach this switch or throw NoViableAltException here.
            			    	int alt5 = 15;
            			    	switch ( input.LA(1) ) 
            			    	{
            			    	case PLUS:
            			    		{
            			    	    alt5 = 1;
            			    	    }
            			    	    break;
            			    	case MINUS:
            			    		{
            			    	    alt5 = 2;
            			    	    }
            			    	    break;
            			    	case OR:
            			    		{
            			    	    alt5 = 3;
            			    	    }
            			    	    break;
            			    	case AND:
            			    		{
            			    	    alt5 = 4;
            			    	    }
            			    	    break;
            			    	case MORE:
            			    		{
            			    	    alt5 = 5;
            			    	    }
            			    	    break;
            			    	case LESS:
            			    		{
            			    	    alt5 = 6;
            			    	    }
            			    	    break;
            			    	case EQUALS:
            			    		{
            			    	    alt5 = 7;
            			    	    }
            			    	    break;
            			    	case NOT_EQUALS:
            			    		{
            			    	    alt5 = 8;
            			    	    }
            			    	    break;
            			    	case BITWISE_AND:
            			    		{
            			    	    alt5 = 9;
            			    	    }
            			    	    break;
            			    	case BITWISE_OR:
            			    		{
            			    	    alt5 = 10;
            			    	    }
            			    	    break;
            			    	case XOR:
            			    		{
            			    	    alt5 = 11;
            			    	    }
            			    	    break;
            			    	case SUBSTRING:
            			    		{
            			    	    alt5 = 12;
            			    	    }
            			    	    break;
            			    	case MODULO:
            			    		{
            			    	    alt5 = 13;
            			    	    }
            			    	    break;
            			    	case MIN:
            			    		{
            			    	    alt5 = 14;
            			    	    }
            			    	    break;
            			    	case MAX:
            			    		{
            			    	    alt5 = 15;
            			    	    }
            			    	    break;
            			    		default:
            			    		    NoViableAltException nvae_d6s0 =
            			    		        new NoViableAltException("", 6, 0, input);
            			    	
            			    		    throw nvae_d6s0;
            			    	}
            			    	
            			    	switch (alt5) 
            			    	{
            			    	    case 1 :
            			    	        // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:256:10: PLUS
            			    	        {
            			    	        	Match(input,PLUS,Follow._PLUS_in_low_priority_expression516); 
            			    	        	// e1 is passed twice: `"a" PLUS "b"` asks for
            			    	        	// Plus(string, string), and `1 PLUS 2` asks for
            			    	        	// Plus(int, int). GetMethod returns null when
            			    	        	// Operations has no such overload.
            			    	        	low_priority_expression_stack.Peek().method = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("Plus", new System.Type[]{e1, e1});

            			    	        }
            			    	        break;
            			    	    case 2 :
            			    	        // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:259:5: MINUS
            			    	        {
            			    	        	Match(input,MINUS,Follow._MINUS_in_low_priority_expression533); 
            			    	        	low_priority_expression_stack.Peek().method = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("Minus", new System.Type[]{e1, e1});

            			    	        }
            			    	        break;
            			    	    case 3 :
            			    	        // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:262:5: OR
            			    	        {
            			    	        	Match(input,OR,Follow._OR_in_low_priority_expression549); 
            			    	        	low_priority_expression_stack.Peek().method = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("Or", new System.Type[]{e1, e1});

            			    	        }
            			    	        break;
            			    	    case 4 :
            			    	        // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:266:5: AND
            			    	        {
            			    	        	Match(input,AND,Follow._AND_in_low_priority_expression565); 
            			    	        	low_priority_expression_stack.Peek().method = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("And", new System.Type[]{e1, e1});

            			    	        }
            			    	        break;
            			    	    case 5 :
            			    	        // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:270:7: MORE
            			    	        {
            			    	        	Match(input,MORE,Follow._MORE_in_low_priority_expression581); 
            			    	        	low_priority_expression_stack.Peek().method = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("More", new System.Type[]{e1, e1});

            			    	        }
            			    	        break;
            			    	    case 6 :
            			    	        // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:274:7: LESS
            			    	        {
            			    	        	Match(input,LESS,Follow._LESS_in_low_priority_expression597); 
            			    	        	low_priority_expression_stack.Peek().method = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("Less", new System.Type[]{e1, e1});

            			    	        }
            			    	        break;
            			    	    case 7 :
            			    	        // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:278:7: EQUALS
            			    	        {
            			    	        	Match(input,EQUALS,Follow._EQUALS_in_low_priority_expression613); 
            			    	        	low_priority_expression_stack.Peek().method = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("Equals", new System.Type[]{e1, e1});

            			    	        }
            			    	        break;
            			    	    case 8 :
            			    	        // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:282:7: NOT_EQUALS
            			    	        {
            			    	        	Match(input,NOT_EQUALS,Follow._NOT_EQUALS_in_low_priority_expression629); 
            			    	        	low_priority_expression_stack.Peek().method = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("NotEquals", new System.Type[]{e1, e1});

            			    	        }
            			    	        break;
            			    	    case 9 :
            			    	        // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:286:7: BITWISE_AND
            			    	        {
            			    	        	Match(input,BITWISE_AND,Follow._BITWISE_AND_in_low_priority_expression645); 
            			    	        	// The Operations method names differ from the token
            			    	        	// names here: BITWISE_AND is looked up as Intersect
            			    	        	// and BITWISE_OR as Union.
            			    	        	low_priority_expression_stack.Peek().method = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("Intersect", new System.Type[]{e1, e1});

            			    	        }
            			    	        break;
            			    	    case 10 :
            			    	        // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:290:7: BITWISE_OR
            			    	        {
            			    	        	Match(input,BITWISE_OR,Follow._BITWISE_OR_in_low_priority_expression661); 
            			    	        	low_priority_expression_stack.Peek().method = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("Union", new System.Type[]{e1, e1});

            			    	        }
            			    	        break;
            			    	    case 11 :
            			    	        // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:294:7: XOR
            			    	        {
            			    	        	Match(input,XOR,Follow._XOR_in_low_priority_expression677); 
            			    	        	low_priority_expression_stack.Peek().method = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("Xor", new System.Type[]{e1, e1});

            			    	        }
            			    	        break;
            			    	    case 12 :
            			    	        // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:298:7: SUBSTRING
            			    	        {
            			    	        	Match(input,SUBSTRING,Follow._SUBSTRING_in_low_priority_expression693); 
            			    	        	// As a binary operator, SUBSTRING maps to IsSubstring,
            			    	        	// which is separate from the [from:to] suffix that
            			    	        	// calls Substring.
            			    	        	low_priority_expression_stack.Peek().method = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("IsSubstring", new System.Type[]{e1, e1});

            			    	        }
            			    	        break;
            			    	    case 13 :
            			    	        // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:302:7: MODULO
            			    	        {
            			    	        	Match(input,MODULO,Follow._MODULO_in_low_priority_expression709); 
            			    	        	// MODULO goes through an Operations call like the
            			    	        	// other operators here, whereas MULT and DIV are
            			    	        	// emitted as raw opcodes one level down.
            			    	        	low_priority_expression_stack.Peek().method = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("Modulo", new System.Type[]{e1, e1});

            			    	        }
            			    	        break;
            			    	    case 14 :
            			    	        // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:306:7: MIN
            			    	        {
            			    	        	Match(input,MIN,Follow._MIN_in_low_priority_expression725); 
            			    	        	low_priority_expression_stack.Peek().method = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("Min", new System.Type[]{e1, e1});

            			    	        }
            			    	        break;
            			    	    case 15 :
            			    	        // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:310:7: MAX
            			    	        {
            			    	        	Match(input,MAX,Follow._MAX_in_low_priority_expression741); 
            			    	        	low_priority_expression_stack.Peek().method = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("Max", new System.Type[]{e1, e1});

            			    	        }
            			    	        break;
            			    	
            			    	}

            			    	// The overload chosen above takes two operands of the left operand's
            			    	// type, so a right operand of another type is a type error, for
            			    	// which no call is emitted.
            			    	PushFollow(Follow._high_priority_expression_in_low_priority_expression752);
            			    	e2 = high_priority_expression();
            			    	state._fsp--;

            			    	// E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:320:3: ( LEFT_BRACKET ex1= expression COLON ex2= expression RIGHT_BRACKET )*
            			    	do 
            			    	{
            			    	    // Handles [from:to] suffixes after the right operand; they act
            			    	    // on the value that operand left on top of the stack, before
            			    	    // the operator's call is emitted.
            			    	    int alt7 = 2;
            			    	    int LA7_0 = input.LA(1);
            			    	    
            			    	    if ( (LA7_0 == LEFT_BRACKET) )
            			    	    {
            			    	        alt7 = 1;
            			    	    }
            			    	    
            			    	
            			    	    switch (alt7) 
            			    		{
            			    			case 1 :
            			    			    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:321:4: LEFT_BRACKET ex1= expression COLON ex2= expression RIGHT_BRACKET
            			    			    {
            			    			    	Match(input,LEFT_BRACKET,Follow._LEFT_BRACKET_in_low_priority_expression755);
            			    			    	PushFollow(Follow._expression_in_low_priority_expression761);
            			    			    	ex1 = expression();
            			    			    	state._fsp--;

            			    			    	Match(input,COLON,Follow._COLON_in_low_priority_expression763);
            			    			    	PushFollow(Follow._expression_in_low_priority_expression769);
            			    			    	ex2 = expression();
            			    			    	state._fsp--;

            			    			    	Match(input,RIGHT_BRACKET,Follow._RIGHT_BRACKET_in_low_priority_expression771);
            			    			    	System.Reflection.MethodInfo substringMethod = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("Substring", new System.Type[]{e1, ex1, ex2});
            			    			    	evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Call, substringMethod);

            			    			    }
            			    			    break;
            			    	
            			    			default:
            			    			    goto loop7;
            			    	    }
            			    	} while (true);
            			    	
            			    	loop7:
            			    		; // Stops C# compiler whining that label 'loop7' has no statements
            			    	
            			    	// A missing overload or a right operand of a different type is
            			    	// logged with the operator's line and text. No call is emitted,
            			    	// and type keeps the left operand's type, so later operators are
            			    	// checked against that type.
            			    	if (low_priority_expression_stack.Peek().method == null || e2 != e1)
            			    		evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. cannot evaluate '{1}' with '{2}' and '{3}'.", op.Line, op.Text, e1, e2);
            			    	else
            			    	{
            			    		// The call consumes both operands and pushes one result, and
            			    		// its declared return type becomes the chain's type. For
            			    		// example, a comparison overload returning bool makes a
            			    		// following AND look up And(bool, bool).
            			    		type = low_priority_expression_stack.Peek().method.ReturnType;
            			    		evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Call, low_priority_expression_stack.Peek().method);
            			    	}
            			    	// Because the result type becomes the left type for the next
            			    	// operator, the typing follows the same left-to-right grouping as
            			    	// the evaluation.
            			    	e1 = type;

            			    }
            			    break;
            	
            			default:
            			    goto loop6;
            	    }
            	} while (true);
            	
            	loop6:
            		; // Stops C# compiler whining that label 'loop6' has no statements
            	

            }

        }
        
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input, re);
    	}
    	finally 
    	{
    	        // The entry is popped even after an error, so the enclosing call sees its own
    	        // method again.
    	        low_priority_expression_stack.Pop();
    	}
        return type;
    }
    	

    // $ANTLR start "high_priority_expression"
    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:333:1: private high_priority_expression returns [System.Type type] : e1= atom ( ( MULT | DIV ) e2= atom )* ;
    private System.Type high_priority_expression() // throws RecognitionException [1]
    {   
        // Parses atom ( (MULT | DIV) atom )* left-associatively and emits the Mul or Div opcode
        // after each right operand. `8 DIV 2 MULT 3` computes (8 / 2) * 3 = 12. The result type is
        // the first atom's type, and mismatched operands are logged while the opcode is still
        // emitted.
        high_priority_expression_stack.Push(new high_priority_expression_scope());
        System.Type type = null;
    
        IToken MULT10 = null;
        IToken DIV11 = null;
        System.Type e1 = default(System.Type);
        System.Type e2 = default(System.Type);
        

        try 
    	{
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:343:2: (e1= atom ( ( MULT | DIV ) e2= atom )* )
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:344:2: e1= atom ( ( MULT | DIV ) e2= atom )*
            {
            	PushFollow(Follow._atom_in_high_priority_expression807);
            	e1 = atom();
            	state._fsp--;

            	// E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:345:2: ( ( MULT | DIV ) e2= atom )*
            	do 
            	{
            	    int alt9 = 2;
            	    int LA9_0 = input.LA(1);
            	    
            	    // Only MULT and DIV continue the loop; any other token ends this level and
            	    // returns control to low_priority_expression.
            	    if ( (LA9_0 == DIV || LA9_0 == MULT) )
            	    {
            	        alt9 = 1;
            	    }
            	    
            	
            	    switch (alt9) 
            		{
            			case 1 :
            			    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:346:3: ( MULT | DIV ) e2= atom
            			    {
            			    	// E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:346:3: ( MULT | DIV )
            			    	int alt8 = 2;
            			    	int LA8_0 = input.LA(1);
            			    	
            			    	if ( (LA8_0 == MULT) )
            			    	{
            			    	    alt8 = 1;
            			    	}
            			    	else if ( (LA8_0 == DIV) )
            			    	{
            			    	    alt8 = 2;
            			    	}
            			    	else 
            			    	{
            			    	    NoViableAltException nvae_d8s0 =
            			    	        new NoViableAltException("", 9, 0, input);
            			    	
            			    	    throw nvae_d8s0;
            			    	}
            			    	switch (alt8) 
            			    	{
            			    	    case 1 :
            			    	        // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:346:5: MULT
            			    	        {
            			    	        	MULT10=(IToken)Match(input,MULT,Follow._MULT_in_high_priority_expression811); 
            			    	        	// Mul on two int32 values keeps the low 32 bits
            			    	        	// without an overflow check, so 65536 MULT 65536
            			    	        	// yields 0.
            			    	        	high_priority_expression_stack.Peek().code = System.Reflection.Emit.OpCodes.Mul;
            			    	        										high_priority_expression_stack.Peek().line = (MULT10 != null ? MULT10.Line : 0);

            			    	        }
            			    	        break;
            			    	    case 2 :
            			    	        // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:349:7: DIV
            			    	        {
            			    	        	DIV11=(IToken)Match(input,DIV,Follow._DIV_in_high_priority_expression817); 
            			    	        	// Div is signed integer division that truncates toward
            			    	        	// zero: 7 DIV 2 gives 3, and a value of -7 divided by
            			    	        	// 2 gives -3. A zero divisor throws
            			    	        	// DivideByZeroException when the generated code runs,
            			    	        	// not while parsing.
            			    	        	high_priority_expression_stack.Peek().code = System.Reflection.Emit.OpCodes.Div;
            			    	        							high_priority_expression_stack.Peek().line = (DIV11 != null ? DIV11.Line : 0);

            			    	        }
            			    	        break;
            			    	
            			    	}

            			    	PushFollow(Follow._atom_in_high_priority_expression826);
            			    	e2 = atom();
            			    	state._fsp--;

            			    	// The operand types must be identical; an int multiplied by a
            			    	// string, for example, is logged with the operator's line.
            			    	if (e1 != e2)
            			    		evolutionFunction_stack.Peek().log.ErrorFormat("line: {2}. Cannot convert '{0}' to '{1}'", e1, e2, high_priority_expression_stack.Peek().line);
            			    	// The opcode comes from this call's scope entry, which a
            			    	// parenthesised right operand cannot overwrite because it runs in
            			    	// an entry of its own.
            			    	evolutionFunction_stack.Peek().ilGen.Emit(high_priority_expression_stack.Peek().code);

            			    }
            			    break;
            	
            			default:
            			    goto loop9;
            	    }
            	} while (true);
            	
            	loop9:
            		; // Stops C# compiler whining that label 'loop9' has no statements

            			// type is not updated inside the loop, so the level's type is the first
            			// atom's type; for int operands it is int.
            			type = e1;
            		      

            }

        }
        
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input, re);
    	}
    	finally 
    	{
    	        high_priority_expression_stack.Pop();
    	}
        return type;
    }
    	

    // $ANTLR start "atom"
    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:365:1: private atom returns [System.Type type] : ( INT | NODE_STATE | NOT e= atom | TO_STRING e= atom | TO_NUMBER e= atom | INVERSE e= atom | LENGTH e= atom | CONNECTOR_STATE LEFT_BRACKET e= expression RIGHT_BRACKET | ID | STRING | BOOL_TRUE | BOOL_FALSE | LEFT_PAREN e= expression RIGHT_PAREN );
    private System.Type atom() // throws RecognitionException [1]
    {   
        // Parses a single operand, emits the IL that pushes its value, and returns the value's
        // static type. Literals load constants, NODE_STATE and CONNECTOR_STATE read arguments 0
        // and 1 of the generated method, and ID loads a local. Unary forms recurse into atom and
        // wrap the result in an Operations call, and parentheses restart at expression. After a
        // recovered syntax error the rule returns null.
        System.Type type = null;
    
        IToken INT12 = null;
        IToken NOT13 = null;
        IToken TO_STRING14 = null;
        IToken TO_NUMBER15 = null;
        IToken INVERSE16 = null;
        IToken LENGTH17 = null;
        IToken CONNECTOR_STATE18 = null;
        IToken ID19 = null;
        IToken STRING20 = null;
        System.Type e = default(System.Type);
        

        try 
    	{
            // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:366:2: ( INT | NODE_STATE | NOT e= atom | TO_STRING e= atom | TO_NUMBER e= atom | INVERSE e= atom | LENGTH e= atom | CONNECTOR_STATE LEFT_BRACKET e= expression RIGHT_BRACKET | ID | STRING | BOOL_TRUE | BOOL_FALSE | LEFT_PAREN e= expression RIGHT_PAREN )
            int alt10 = 13;
            // One token of lookahead chooses among 13 alternatives, each of which starts with a
            // distinct token.
            switch ( input.LA(1) ) 
            {
            case INT:
            	{
                alt10 = 1;
                }
                break;
            case NODE_STATE:
            	{
                alt10 = 2;
                }
                break;
            case NOT:
            	{
                alt10 = 3;
                }
                break;
            case TO_STRING:
            	{
                alt10 = 4;
                }
                break;
            case TO_NUMBER:
            	{
                alt10 = 5;
                }
                break;
            case INVERSE:
            	{
                alt10 = 6;
                }
                break;
            case LENGTH:
            	{
                alt10 = 7;
                }
                break;
            case CONNECTOR_STATE:
            	{
                alt10 = 8;
                }
                break;
            case ID:
            	{
                alt10 = 9;
                }
                break;
            case STRING:
            	{
                alt10 = 10;
                }
                break;
            case BOOL_TRUE:
            	{
                alt10 = 11;
                }
                break;
            case BOOL_FALSE:
            	{
                alt10 = 12;
                }
                break;
            case LEFT_PAREN:
            	{
                alt10 = 13;
                }
                break;
            default:
            	{
                	NoViableAltException nvae_d10s0 =
                	    new NoViableAltException("", 11, 0, input);
                
                	throw nvae_d10s0;
            	}
            }
            
            switch (alt10) 
            {
                case 1 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:367:2: INT
                    {
                    	INT12=(IToken)Match(input,INT,Follow._INT_in_atom848); 
                    	// The token text is parsed with int.Parse. A literal beyond the Int32
                    	// range, such as 2147483648, throws OverflowException, which is not a
                    	// RecognitionException and so is not caught by this rule's catch.
                    	evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Ldc_I4, int.Parse((INT12 != null ? INT12.Text : null)));
                    			type = typeof(int);

                    }
                    break;
                case 2 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:368:7: NODE_STATE
                    {
                    	Match(input,NODE_STATE,Follow._NODE_STATE_in_atom856); 
                    	// Argument 0 of the generated method is typed string here, so operators
                    	// applied to it look up string overloads.
                    	evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
                    			type = typeof(string);

                    }
                    break;
                case 3 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:369:7: NOT e= atom
                    {
                    	NOT13=(IToken)Match(input,NOT,Follow._NOT_in_atom864); 
                    	PushFollow(Follow._atom_in_atom870);
                    	e = atom();
                    	state._fsp--;

                    	    	    	// NOT accepts string or bool. Both are routed to an
                    	    	    	// Operations.Not overload chosen by the operand type, and
                    	    	    	// the result type comes from that overload; with no overload
                    	    	    	// (logged) no call is emitted and the operand's type is kept,
                    	    	    	// as for the other unary operators.
                    	    	    	if (e != typeof(string) && e != typeof(bool))
                    	    				evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. '{1}' expression should be '{2}'-typed or '{3}'-typed", (NOT13 != null ? NOT13.Line : 0), (NOT13 != null ? NOT13.Text : null), typeof(string), typeof(bool));

                    	    	    	System.Reflection.MethodInfo not = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("Not", new System.Type[]{e});
                    	    	    	type = e;
                    	    	    	if (not != null)
                    	    	    	{
                    	    	    		evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Call, not);
                    	    	    		type = not.ReturnType;
                    	    	    	}

                    	    	    

                    }
                    break;
                case 4 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:376:7: TO_STRING e= atom
                    {
                    	TO_STRING14=(IToken)Match(input,TO_STRING,Follow._TO_STRING_in_atom879); 
                    	PushFollow(Follow._atom_in_atom885);
                    	e = atom();
                    	state._fsp--;


                    	    	    	// TO_STRING expects an int operand. Operations.AsString is
                    	    	    	// looked up by the operand's actual type, and its return
                    	    	    	// type becomes the atom's type when an overload is found.
                    	    	    	if (e != typeof(int))
                    	    				evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. '{1}' expression should be '{2}'-typed", (TO_STRING14 != null ? TO_STRING14.Line : 0), (TO_STRING14 != null ? TO_STRING14.Text : null), typeof(int));

                    	    	    	System.Reflection.MethodInfo asString = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("AsString", new System.Type[]{e});
                    	    	    	type = e;
                    	    	    	if (asString != null)
                    	    	    	{
                    	    	    		evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Call, asString);
                    	    	    		type = asString.ReturnType;
                    	    	    	}



                    }
                    break;
                case 5 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:385:7: TO_NUMBER e= atom
                    {
                    	TO_NUMBER15=(IToken)Match(input,TO_NUMBER,Follow._TO_NUMBER_in_atom894); 
                    	PushFollow(Follow._atom_in_atom900);
                    	e = atom();
                    	state._fsp--;


                    	    	    	// TO_NUMBER expects a string operand. Operations.AsNumber
                    	    	    	// is looked up by the operand's type, and its return type
                    	    	    	// becomes the atom's type when an overload is found.
                    	    	    	if (e != typeof(string))
                    	    				evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. '{1}' expression should be '{2}'-typed", (TO_NUMBER15 != null ? TO_NUMBER15.Line : 0), (TO_NUMBER15 != null ? TO_NUMBER15.Text : null), typeof(string));

                    	    	    	System.Reflection.MethodInfo asNumber = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("AsNumber", new System.Type[]{e});
                    	    	    	type = e;
                    	    	    	if (asNumber != null)
                    	    	    	{
                    	    	    		evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Call, asNumber);
                    	    	    		type = asNumber.ReturnType;
                    	    	    	}
                    	       


                    }
                    break;
                case 6 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:394:7: INVERSE e= atom
                    {
                    	INVERSE16=(IToken)Match(input,INVERSE,Follow._INVERSE_in_atom909); 
                    	PushFollow(Follow._atom_in_atom915);
                    	e = atom();
                    	state._fsp--;


                    	    	    	// INVERSE expects a string operand. Operations.Inverse is
                    	    	    	// looked up by the operand's type, and its return type
                    	    	    	// becomes the atom's type when an overload is found.
                    	    	    	if (e != typeof(string))
                    	    				evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. '{1}' expression should be '{2}'-typed", (INVERSE16 != null ? INVERSE16.Line : 0), (INVERSE16 != null ? INVERSE16.Text : null), typeof(string));

                    	    	    	System.Reflection.MethodInfo inverse = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("Inverse", new System.Type[]{e});
                    	    	    	type = e;
                    	    	    	if (inverse != null)
                    	    	    	{
                    	    	    		evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Call, inverse);
                    	    	    		type = inverse.ReturnType;
                    	    	    	}
                    	       


                    }
                    break;
                case 7 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:403:7: LENGTH e= atom
                    {
                    	LENGTH17=(IToken)Match(input,LENGTH,Follow._LENGTH_in_atom924); 
                    	PushFollow(Follow._atom_in_atom930);
                    	e = atom();
                    	state._fsp--;


                    	    	    	// LENGTH expects a string operand. The method is looked up
                    	    	    	// under the name GetLenth, and the atom's type is whatever
                    	    	    	// that method returns.
                    	    	    	if (e != typeof(string))
                    	    				evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. '{1}' expression should be '{2}'-typed", (LENGTH17 != null ? LENGTH17.Line : 0), (LENGTH17 != null ? LENGTH17.Text : null), typeof(string));

                    	    	    	System.Reflection.MethodInfo lenth = typeof(CellularAutomaton.Evolution.Operations.Operations).GetMethod("GetLenth", new System.Type[]{e});
                    	    	    	type = e;
                    	    	    	if (lenth != null)
                    	    	    	{
                    	    	    		evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Call, lenth);
                    	    	    		type = lenth.ReturnType;
                    	    	    	}
                    	       


                    }
                    break;
                case 8 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:412:7: CONNECTOR_STATE LEFT_BRACKET e= expression RIGHT_BRACKET
                    {
                    	CONNECTOR_STATE18=(IToken)Match(input,CONNECTOR_STATE,Follow._CONNECTOR_STATE_in_atom938); 

                    			// Argument 1 is pushed before the index expression, so the stack
                    			// holds the sequence and then the index, the order in which
                    			// ElementAt(source, index) takes them.
                    			evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Ldarg_1);

                    	Match(input,LEFT_BRACKET,Follow._LEFT_BRACKET_in_atom946);
                    	PushFollow(Follow._expression_in_atom952);
                    	e = expression();
                    	state._fsp--;

                    	Match(input,RIGHT_BRACKET,Follow._RIGHT_BRACKET_in_atom954); 


                    			// The index must be an int; any other type is only logged.
                    			if (e != typeof(int))
                    				evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. '{1}' expression should be '{2}'-typed", (CONNECTOR_STATE18 != null ? CONNECTOR_STATE18.Line : 0), (CONNECTOR_STATE18 != null ? CONNECTOR_STATE18.Text : null), typeof(int));

                    			// ElementAt(IEnumerable<T>, int) is looked up and then closed over string,
                    			// so the element type is always string.
                    			System.Reflection.MethodInfo elementAtMethod = typeof(System.Linq.Enumerable).GetMethod("ElementAt", 1, new System.Type[] { typeof(System.Collections.Generic.IEnumerable<>).MakeGenericType(System.Type.MakeGenericMethodParameter(0)), typeof(int) });
                    			System.Reflection.MethodInfo typedElementAtMethod = elementAtMethod.MakeGenericMethod(new System.Type[]{typeof(string)});
                    			// ElementAt is zero-based, so CONNECTOR_STATE[0] reads the first
                    			// element of argument 1. A negative index, or one not less than
                    			// the sequence's count, throws ArgumentOutOfRangeException when
                    			// the generated code runs.
                    			evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Call, typedElementAtMethod);
                    			type = typeof(string);
                    		

                    }
                    break;
                case 9 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:421:4: ID
                    {
                    	ID19=(IToken)Match(input,ID,Follow._ID_in_atom965); 

                    	    	    	// A name used before its declaration in the source also
                    	    	    	// logs this error, because lookup happens at the point of
                    	    	    	// use and declaration_statement adds the name to the table
                    	    	    	// only when it is parsed.
                    	    	    	if (!block_stack.Peek().inners.IsDefined((ID19 != null ? ID19.Text : null)))
                    	    				evolutionFunction_stack.Peek().log.ErrorFormat("line: {1}. Local variable '{0}' is undefined in this scope yet", (ID19 != null ? ID19.Text : null), (ID19 != null ? ID19.Line : 0));

                    			// A local is read with Ldloc, and the atom's type is the declared
                    			// type of the local. An undefined name loads nothing and is typed
                    			// object, so the expression around it is still checked.
                    			System.Reflection.Emit.LocalBuilder localBuilder = block_stack.Peek().inners.ResolveBuilder((ID19 != null ? ID19.Text : null));
                    			type = typeof(object);
                    			if (localBuilder != null)
                    			{
                    				evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Ldloc, localBuilder);
                    				type = localBuilder.LocalType;
                    			}
                    	    

                    }
                    break;
                case 10 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:428:4: STRING
                    {
                    	STRING20=(IToken)Match(input,STRING,Follow._STRING_in_atom976); 
                    	// Strips the first and last characters of the token text, which are the
                    	// quotes: a token `"abc"` of length 5 becomes Substring(1, 3), that is
                    	// abc. No escape sequences are interpreted.
                    	string str = (STRING20 != null ? STRING20.Text : null).Substring(1, (STRING20 != null ? STRING20.Text : null).Length - 2);  
                    	   			evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Ldstr, str);
                    	   			type = typeof(string);
                    	   		

                    }
                    break;
                case 11 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:432:7: BOOL_TRUE
                    {
                    	Match(input,BOOL_TRUE,Follow._BOOL_TRUE_in_atom984); 

                    			// true is pushed as the int32 1 and false as 0, the CLR
                    			// representation of bool, which is why Brfalse in if and while can
                    			// test bool and int conditions alike.
                    			evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Ldc_I4_1);
                    	        type = typeof(bool);

                    }
                    break;
                case 12 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:436:7: BOOL_FALSE
                    {
                    	Match(input,BOOL_FALSE,Follow._BOOL_FALSE_in_atom992); 

                    			evolutionFunction_stack.Peek().ilGen.Emit(System.Reflection.Emit.OpCodes.Ldc_I4_0);
                    	        type = typeof(bool);

                    }
                    break;
                case 13 :
                    // E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g:440:7: LEFT_PAREN e= expression RIGHT_PAREN
                    {
                    	Match(input,LEFT_PAREN,Follow._LEFT_PAREN_in_atom1003);
                    	PushFollow(Follow._expression_in_atom1005);
                    	// Parentheses restart at expression, so the inner chain is parsed with
                    	// fresh scope entries and its full result type becomes this atom's type.
                    	// No IL is emitted for the parentheses themselves.
                    	e = expression();
                    	state._fsp--;

                    	Match(input,RIGHT_PAREN,Follow._RIGHT_PAREN_in_atom1007); 
                    	type = e;

                    }
                    break;
            
            }
        }
        
        catch (RecognitionException re) 
    	{
            ReportError(re);
            Recover(input, re);
    	}
        return type;
    }
    	
    
    #region Follow sets
    /// <summary>
    /// Holds one follow set per call site, passed to PushFollow and Match. The runtime uses these
    /// sets to choose which tokens to skip when it recovers from an error at that point. Each
    /// BitSet is indexed by token type, so the values are tied to the token constants at the top of
    /// the class.
    /// </summary>
    private static class Follow {
        public static readonly BitSet _block_in_evolutionFunction61 = new BitSet(new ulong[]{0x0UL});
        public static readonly BitSet _EOF_in_evolutionFunction65 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _statement_in_block88 = new BitSet(new ulong[]{0x01700300001A2002UL});
        public static readonly BitSet _if_statement_in_statement101 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _declaration_statement_in_statement109 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _assign_statement_in_statement117 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _while_loop_statement_in_statement125 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _finalize_statement_in_statement133 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _debug_statement_in_statement138 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _assign_outer_connector_state_statement_in_statement143 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _assign_outer_node_state_statement_in_statement148 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _ONODE_STATE_in_assign_outer_node_state_statement157 = new BitSet(new ulong[]{0x0000000000000020UL});
        public static readonly BitSet _ASSIGN_in_assign_outer_node_state_statement162 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _expression_in_assign_outer_node_state_statement168 = new BitSet(new ulong[]{0x0000800000000000UL});
        public static readonly BitSet _SEMI_in_assign_outer_node_state_statement170 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _OCONNECTOR_STATE_in_assign_outer_connector_state_statement182 = new BitSet(new ulong[]{0x0000000002000000UL});
        public static readonly BitSet _LEFT_BRACKET_in_assign_outer_connector_state_statement187 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _expression_in_assign_outer_connector_state_statement193 = new BitSet(new ulong[]{0x0000200000000000UL});
        public static readonly BitSet _RIGHT_BRACKET_in_assign_outer_connector_state_statement198 = new BitSet(new ulong[]{0x0000000000000020UL});
        public static readonly BitSet _ASSIGN_in_assign_outer_connector_state_statement200 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _expression_in_assign_outer_connector_state_statement206 = new BitSet(new ulong[]{0x0000800000000000UL});
        public static readonly BitSet _SEMI_in_assign_outer_connector_state_statement208 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _DEBUG_in_debug_statement220 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _expression_in_debug_statement222 = new BitSet(new ulong[]{0x0000800000000000UL});
        public static readonly BitSet _SEMI_in_debug_statement224 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _IF_in_if_statement239 = new BitSet(new ulong[]{0x0000000004000000UL});
        public static readonly BitSet _LEFT_PAREN_in_if_statement245 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _low_priority_expression_in_if_statement251 = new BitSet(new ulong[]{0x0000400000000000UL});
        public static readonly BitSet _RIGHT_PAREN_in_if_statement253 = new BitSet(new ulong[]{0x0000000001000000UL});
        public static readonly BitSet _LEFT_BRACE_in_if_statement259 = new BitSet(new ulong[]{0x01700300001A2000UL});
        public static readonly BitSet _block_in_if_statement261 = new BitSet(new ulong[]{0x0000100000000000UL});
        public static readonly BitSet _RIGHT_BRACE_in_if_statement265 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _ID_in_assign_statement284 = new BitSet(new ulong[]{0x0000000002000020UL});
        public static readonly BitSet _LEFT_BRACKET_in_assign_statement288 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _expression_in_assign_statement294 = new BitSet(new ulong[]{0x0000000000000400UL});
        public static readonly BitSet _COLON_in_assign_statement296 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _expression_in_assign_statement302 = new BitSet(new ulong[]{0x0000200000000000UL});
        public static readonly BitSet _RIGHT_BRACKET_in_assign_statement304 = new BitSet(new ulong[]{0x0000000000000020UL});
        public static readonly BitSet _ASSIGN_in_assign_statement308 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _expression_in_assign_statement314 = new BitSet(new ulong[]{0x0000800000000000UL});
        public static readonly BitSet _SEMI_in_assign_statement316 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _type_in_declaration_statement331 = new BitSet(new ulong[]{0x0000000000080000UL});
        public static readonly BitSet _ID_in_declaration_statement333 = new BitSet(new ulong[]{0x0000800000000000UL});
        public static readonly BitSet _SEMI_in_declaration_statement335 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _TYPE_INT_in_type354 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _TYPE_STRING_in_type364 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _TYPE_BOOL_in_type371 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _WHILE_in_while_loop_statement385 = new BitSet(new ulong[]{0x0000000004000000UL});
        public static readonly BitSet _LEFT_PAREN_in_while_loop_statement392 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _expression_in_while_loop_statement398 = new BitSet(new ulong[]{0x0000400000000000UL});
        public static readonly BitSet _RIGHT_PAREN_in_while_loop_statement400 = new BitSet(new ulong[]{0x0000000001000000UL});
        public static readonly BitSet _LEFT_BRACE_in_while_loop_statement406 = new BitSet(new ulong[]{0x01700300001A2000UL});
        public static readonly BitSet _block_in_while_loop_statement408 = new BitSet(new ulong[]{0x0000100000000000UL});
        public static readonly BitSet _RIGHT_BRACE_in_while_loop_statement412 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _FINALIZE_in_finalize_statement427 = new BitSet(new ulong[]{0x0000800000000000UL});
        public static readonly BitSet _SEMI_in_finalize_statement429 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _low_priority_expression_in_expression448 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _high_priority_expression_in_low_priority_expression477 = new BitSet(new ulong[]{0x04020C8F920080D2UL});
        public static readonly BitSet _LEFT_BRACKET_in_low_priority_expression480 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _expression_in_low_priority_expression486 = new BitSet(new ulong[]{0x0000000000000400UL});
        public static readonly BitSet _COLON_in_low_priority_expression488 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _expression_in_low_priority_expression494 = new BitSet(new ulong[]{0x0000200000000000UL});
        public static readonly BitSet _RIGHT_BRACKET_in_low_priority_expression496 = new BitSet(new ulong[]{0x04020C8F920080D2UL});
        public static readonly BitSet _PLUS_in_low_priority_expression516 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _MINUS_in_low_priority_expression533 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _OR_in_low_priority_expression549 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _AND_in_low_priority_expression565 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _MORE_in_low_priority_expression581 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _LESS_in_low_priority_expression597 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _EQUALS_in_low_priority_expression613 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _NOT_EQUALS_in_low_priority_expression629 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _BITWISE_AND_in_low_priority_expression645 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _BITWISE_OR_in_low_priority_expression661 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _XOR_in_low_priority_expression677 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _SUBSTRING_in_low_priority_expression693 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _MODULO_in_low_priority_expression709 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _MIN_in_low_priority_expression725 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _MAX_in_low_priority_expression741 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _high_priority_expression_in_low_priority_expression752 = new BitSet(new ulong[]{0x04020C8F920080D2UL});
        public static readonly BitSet _LEFT_BRACKET_in_low_priority_expression755 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _expression_in_low_priority_expression761 = new BitSet(new ulong[]{0x0000000000000400UL});
        public static readonly BitSet _COLON_in_low_priority_expression763 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _expression_in_low_priority_expression769 = new BitSet(new ulong[]{0x0000200000000000UL});
        public static readonly BitSet _RIGHT_BRACKET_in_low_priority_expression771 = new BitSet(new ulong[]{0x04020C8F920080D2UL});
        public static readonly BitSet _atom_in_high_priority_expression807 = new BitSet(new ulong[]{0x0000001000004002UL});
        public static readonly BitSet _MULT_in_high_priority_expression811 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _DIV_in_high_priority_expression817 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _atom_in_high_priority_expression826 = new BitSet(new ulong[]{0x0000001000004002UL});
        public static readonly BitSet _INT_in_atom848 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _NODE_STATE_in_atom856 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _NOT_in_atom864 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _atom_in_atom870 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _TO_STRING_in_atom879 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _atom_in_atom885 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _TO_NUMBER_in_atom894 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _atom_in_atom900 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _INVERSE_in_atom909 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _atom_in_atom915 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _LENGTH_in_atom924 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _atom_in_atom930 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _CONNECTOR_STATE_in_atom938 = new BitSet(new ulong[]{0x0000000002000000UL});
        public static readonly BitSet _LEFT_BRACKET_in_atom946 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _expression_in_atom952 = new BitSet(new ulong[]{0x0000200000000000UL});
        public static readonly BitSet _RIGHT_BRACKET_in_atom954 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _ID_in_atom965 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _STRING_in_atom976 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _BOOL_TRUE_in_atom984 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _BOOL_FALSE_in_atom992 = new BitSet(new ulong[]{0x0000000000000002UL});
        public static readonly BitSet _LEFT_PAREN_in_atom1003 = new BitSet(new ulong[]{0x000D00600CA81300UL});
        public static readonly BitSet _expression_in_atom1005 = new BitSet(new ulong[]{0x0000400000000000UL});
        public static readonly BitSet _RIGHT_PAREN_in_atom1007 = new BitSet(new ulong[]{0x0000000000000002UL});
    }
    #endregion 
    
}
} // namespace CellularAutomaton.Evolution.Grammar
