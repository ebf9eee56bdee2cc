/*
 * Parses a small statement language from an ANTLR token stream and, while matching each construct,
 * emits the IL for it through the ILGenerator handed to evolutionFunction. evolutionFunction is
 * the entry point: it pushes a scope holding the generator, the logger and the local that holds
 * the states array, then parses one block followed by end of input. Each block pushes a
 * ReferenceTable of named locals that starts as a copy of the enclosing block's table, so if and
 * while bodies see the names declared around them. The expression rules return the CLR type of the
 * value their IL leaves on the evaluation stack, and each operator becomes a call to a method of
 * Operations found by its name and the exact operand types. Type errors are written to the logger
 * and parsing continues, while syntax errors go through ReportError and Recover; rule-local data
 * lives on per-rule stacks so recursive calls keep their own copies.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;

using Antlr.Runtime;
using IList = System.Collections.IList;
using ArrayList = System.Collections.ArrayList;
using Antlr.Runtime.Tree;

namespace ActorModel.Evolution.Grammar
{
public class EvolutionParser : Parser 
{
    /// <summary>
    /// Display names indexed by token type: entry i names token type i, so index 4 is "AND" because
    /// AND is 4. The base recognizer reads this array through TokenNames when it formats error
    /// messages, so it must stay aligned with the constants below.
    /// </summary>
    internal static readonly string[] tokenNames = new string[] {
        "<invalid>", "<EOR>", "<DOWN>", "<UP>", "AND", "ASSIGN", "BITWISE_AND", 
		"BITWISE_OR", "BOOL_FALSE", "BOOL_TRUE", "COLON", "COMMA", "CONNECTOR_STATE", 
		"DEBUG", "DIV", "EQUALS", "EXCLAMATION_SIGN", "FINALIZE", "FOR", "ID", 
		"IF", "INT", "INTERSECT_OP", "INVERSE", "LEFT_BRACE", "LEFT_BRACKET", 
		"LEFT_PAREN", "LENGTH", "LESS", "LESS_OR_EQUALS", "LINE_COMMENT", "LOG", 
		"MAX", "MIN", "MINUS", "MODULO", "MORE", "MORE_OR_EQUALS", "MULT", "NODE_STATE", 
		"NOT", "NOT_EQUALS", "OCONNECTOR_STATE", "ONODE_STATE", "OR", "PLUS", 
		"RIGHT_BRACE", "RIGHT_BRACKET", "RIGHT_PAREN", "SEMI", "STRING", "SUBSTRING", 
		"TO_NUMBER", "TO_STRING", "TYPE_BOOL", "TYPE_INT", "TYPE_STRING", "UNION_OP", 
		"WHILE", "WS", "XOR"
    };
    /// <summary>
    /// Token type the stream reports at end of input; evolutionFunction matches it after the
    /// top-level block, so tokens left after the last statement produce a recognition error instead
    /// of being ignored.
    /// </summary>
    public const int EOF=-1;
    /// <summary>
    /// Token type numbers, which must agree with the lexer that feeds the stream and with the
    /// positions in tokenNames. Several lookahead tests below accept a range of consecutive values,
    /// such as ID to IF (19 to 20) and TYPE_BOOL to TYPE_STRING (54 to 56), so renumbering changes
    /// which tokens those tests admit.
    /// </summary>
    public const int AND=4;
    public const int ASSIGN=5;
    public const int BITWISE_AND=6;
    public const int BITWISE_OR=7;
    public const int BOOL_FALSE=8;
    public const int BOOL_TRUE=9;
    public const int COLON=10;
    public const int COMMA=11;
    public const int CONNECTOR_STATE=12;
    public const int DEBUG=13;
    public const int DIV=14;
    public const int EQUALS=15;
    public const int EXCLAMATION_SIGN=16;
    public const int FINALIZE=17;
    public const int FOR=18;
    public const int ID=19;
    public const int IF=20;
    public const int INT=21;
    public const int INTERSECT_OP=22;
    public const int INVERSE=23;
    public const int LEFT_BRACE=24;
    public const int LEFT_BRACKET=25;
    public const int LEFT_PAREN=26;
    public const int LENGTH=27;
    public const int LESS=28;
    public const int LESS_OR_EQUALS=29;
    public const int LINE_COMMENT=30;
    public const int LOG=31;
    public const int MAX=32;
    public const int MIN=33;
    public const int MINUS=34;
    public const int MODULO=35;
    public const int MORE=36;
    public const int MORE_OR_EQUALS=37;
    public const int MULT=38;
    public const int NODE_STATE=39;
    public const int NOT=40;
    public const int NOT_EQUALS=41;
    public const int OCONNECTOR_STATE=42;
    public const int ONODE_STATE=43;
    public const int OR=44;
    public const int PLUS=45;
    public const int RIGHT_BRACE=46;
    public const int RIGHT_BRACKET=47;
    public const int RIGHT_PAREN=48;
    public const int SEMI=49;
    public const int STRING=50;
    public const int SUBSTRING=51;
    public const int TO_NUMBER=52;
    public const int TO_STRING=53;
    public const int TYPE_BOOL=54;
    public const int TYPE_INT=55;
    public const int TYPE_STRING=56;
    public const int UNION_OP=57;
    public const int WHILE=58;
    public const int WS=59;
    public const int XOR=60;

    /// <summary>
    /// Starts the parser with a new RecognizerSharedState, so the follow stack and error flags
    /// start empty.
    /// </summary>
    public EvolutionParser( ITokenStream input ) 
    	: this(input, new RecognizerSharedState()) 
    {
    }
    /// <summary>
    /// The shared state belongs to the base recognizer; state._fsp, the top of its follow stack, is
    /// decremented after each sub-rule call in this class to undo the matching PushFollow.
    /// </summary>
    public EvolutionParser( ITokenStream input, RecognizerSharedState state ) 
    	: base( input, state) 
    {
    }

    /// <summary>
    /// The base recognizer uses these names when it turns a token type into text for an error
    /// report.
    /// </summary>
    public override string[] TokenNames 
    {
    	get { return EvolutionParser.tokenNames; }
    }

    /// <summary>
    /// A name the runtime can report with errors; parsing itself never reads it.
    /// </summary>
    public override string GrammarFileName 
    {
    	get { return "E:\\Documents\\Projects\\cellularautomaton\\CellularAutomaton.Evolution\\Grammar\\Evolution.g"; }
    }

    #region Grammar Rules
    #region Parser Rules

    #region rule scopes allocations
    /// <summary>
    /// One stack per rule that keeps data across its body. Each call pushes a fresh scope and pops
    /// it in its finally block, so a nested call of the same rule, for example an expression inside
    /// brackets or parentheses, gets its own fields, and Peek always returns the innermost active
    /// call.
    /// </summary>
    protected Stack<evolutionFunction_scope> evolutionFunction_stack = new Stack<evolutionFunction_scope>();
    protected Stack<block_scope> block_stack = new Stack<block_scope>();
    protected Stack<assign_statement_scope> assign_statement_stack = new Stack<assign_statement_scope>();
    protected Stack<low_priority_expression_scope> low_priority_expression_stack = new Stack<low_priority_expression_scope>();
    protected Stack<lower_middle_priority_expression_scope> lower_middle_priority_expression_stack = new Stack<lower_middle_priority_expression_scope>();
    protected Stack<middle_priority_expression_scope> middle_priority_expression_stack = new Stack<middle_priority_expression_scope>();
    protected Stack<high_priority_expression_scope> high_priority_expression_stack = new Stack<high_priority_expression_scope>();
    #endregion

    /// <summary>
    /// Holds the objects all emitting rules reach through evolutionFunction_stack.Peek(). Only
    /// evolutionFunction pushes this scope, so any other rule called outside it would fail on an
    /// empty stack.
    /// </summary>
    protected class evolutionFunction_scope {
        /// <summary>
        /// Receives every Emit, DefineLabel, MarkLabel and DeclareLocal call made while parsing, so
        /// the order of IL matches the order in which tokens are matched.
        /// </summary>
        public System.Reflection.Emit.ILGenerator ilGen;
        /// <summary>
        /// Target of every type and name error found while parsing; such errors are only logged and
        /// never stop the parse.
        /// </summary>
        public Common.Logging.ILog log;
        /// <summary>
        /// Local that holds the array written by the outer-state statements: ONODE_STATE stores
        /// into element 0 and OCONNECTOR_STATE[p] into element p + 1. finalize_statement loads it
        /// as the return value.
        /// </summary>
        public System.Reflection.Emit.LocalBuilder statesBuilder;
        };


    // $ANTLR start "evolutionFunction"
    public void evolutionFunction( System.Reflection.Emit.ILGenerator generator, Common.Logging.ILog logger, System.Reflection.Emit.LocalBuilder states )
    {   
        // The scope has to exist before anything is parsed, because the statement rules read the
        // generator, logger and states local through Peek on this stack.
        this.evolutionFunction_stack.Push(new evolutionFunction_scope());
        this.evolutionFunction_stack.Peek().ilGen = generator;
        this.evolutionFunction_stack.Peek().log = logger;
        this.evolutionFunction_stack.Peek().statesBuilder = states;

        try 
    	{
            {
            	// PushFollow records the tokens that may follow the block, which Recover uses to
            	// resynchronize after an error; the _fsp decrement after the call removes that
            	// entry again. Every sub-rule call in this class follows the same push, call,
            	// decrement pattern.
            	PushFollow(Follow._block_in_evolutionFunction61);
            	// Null because the top-level block has no enclosing table to copy names from.
            	block(null);
            	state._fsp--;

            	// Forces the whole input to be one block; a stray token after the last statement
            	// fails this match.
            	Match(input,EOF,Follow._EOF_in_evolutionFunction65); 

            }

        }

             catch (RecognitionException re)
     {
    	 // A syntax error is reported through the base recognizer and the parser resynchronizes;
    	 // no RecognitionException reaches the caller, so the method returns normally even on bad
    	 // input.
    	 ReportError(re);
    	 Recover(input,re);
     }
        finally 
    	{
        	// Popping in finally also clears the scope when an exception other than
        	// RecognitionException leaves the method, so a later call starts with an empty stack.
        	this.evolutionFunction_stack.Pop();
        }
        return ;
    }
    // $ANTLR end "evolutionFunction"

    protected class block_scope {
        /// <summary>
        /// Names visible in this block mapped to their IL locals: the enclosing block's names
        /// copied in at entry plus those declared here.
        /// </summary>
        public ActorModel.Evolution.SemanticAnalyzing.ReferenceTable inners;
        };


    // $ANTLR start "block"
    private void block( ActorModel.Evolution.SemanticAnalyzing.ReferenceTable uppers )
    {   
        // A new table for every block, so a declaration inside an if or while body is added only
        // to the body's table.
        this.block_stack.Push(new block_scope());
        block_stack.Peek().inners = new ActorModel.Evolution.SemanticAnalyzing.ReferenceTable();
        // Nested blocks from if and while pass the enclosing block's table, and MergeWith brings
        // its names in so outer locals resolve inside the body. Only the top-level call passes
        // null.
        if (uppers != null) {
        	block_stack.Peek().inners.MergeWith(uppers);
        }

        try 
    	{
            {
            	// Counts the statements matched so far; the loop accepts one or more statements.
            	int cnt2 = 0;
            	// Each pass looks at one token: if it can start a statement that statement is
            	// parsed, otherwise the block ends. An empty block, such as the body in "if (x) {
            	// }", ends before any statement and raises EarlyExitException.
            	while (true) 
            	{
            	    int alt2 = 2;
            	    int LA2_0 = input.LA(1);

            	    // The tokens that can begin a statement: FINALIZE, DEBUG, ID, IF, the three
            	    // type keywords, WHILE, OCONNECTOR_STATE and ONODE_STATE. It must list exactly
            	    // the cases of the switch in statement, otherwise a token passes this test and
            	    // then fails there.
            	    if ( (LA2_0 == FINALIZE || LA2_0 == DEBUG || (LA2_0 >= ID && LA2_0 <= IF) || (LA2_0 >= TYPE_BOOL && LA2_0 <= TYPE_STRING) || LA2_0 == WHILE || (LA2_0 >= OCONNECTOR_STATE && LA2_0 <= ONODE_STATE)) )
            	    {
            	        alt2 = 1;
            	    }


            	    if (alt2 == 1) 
            		{
            	    	PushFollow(Follow._statement_in_block88);
            	    	statement();
            	    	state._fsp--;
            	    }
            	    else
            	    {
            	        // A token that cannot start a statement ends the block only after at least
            	        // one statement has been matched; the RIGHT_BRACE or EOF that follows is
            	        // then matched by the caller.
            	        if ( cnt2 >= 1 ) break;

            	        // Thrown inside the try, so it is reported and recovered below instead of
            	        // reaching the caller.
            	        EarlyExitException eee2 =
            	            new EarlyExitException(1, input);
            	        throw eee2;
            	    }
            	    cnt2++;
            	}

            }

        }

             catch (RecognitionException re)
     {
    	 ReportError(re);
    	 Recover(input,re);
     }
        finally 
    	{
            // Popping ends the visibility of the names declared in this block, so statements after
            // an if or while body cannot resolve them.
            this.block_stack.Pop();
        }
        return ;
    }
    // $ANTLR end "block"


    // $ANTLR start "statement"
    private void statement()
    {   
        try 
    	{
            // Picks the statement form from a single lookahead token; the numbers are only case
            // labels linking the first switch to the second.
            int alt3 = 8;
            switch ( input.LA(1) ) 
            {
            case IF:
            	{
                alt3 = 1;
                }
                break;
            case TYPE_BOOL:
            case TYPE_INT:
            case TYPE_STRING:
            	{
                alt3 = 2;
                }
                break;
            case ID:
            	{
                alt3 = 3;
                }
                break;
            case WHILE:
            	{
                alt3 = 4;
                }
                break;
            case OCONNECTOR_STATE:
            	{
                alt3 = 7;
                }
                break;
            case ONODE_STATE:
            	{
                alt3 = 8;
                }
                break;
            case FINALIZE:
            	{
                alt3 = 5;
                }
                break;
            case DEBUG:
            	{
                alt3 = 6;
                }
                break;
            	// A token outside the statement start set cannot occur when block calls this rule,
            	// because block tests that set first; the default covers any other caller.
            	default:
            	    NoViableAltException nvae_d3s0 =
            	        new NoViableAltException("", 2, 0, input);

            	    throw nvae_d3s0;
            }

            // Each case calls the rule for the chosen form, which emits that statement's IL.
            switch (alt3) 
            {
                case 1 :
                    {
                    	PushFollow(Follow._if_statement_in_statement101);
                    	if_statement();
                    	state._fsp--;


                    }
                    break;
                case 2 :
                    {
                    	PushFollow(Follow._declaration_statement_in_statement109);
                    	declaration_statement();
                    	state._fsp--;


                    }
                    break;
                case 3 :
                    {
                    	PushFollow(Follow._assign_statement_in_statement117);
                    	assign_statement();
                    	state._fsp--;


                    }
                    break;
                case 4 :
                    {
                    	PushFollow(Follow._while_loop_statement_in_statement125);
                    	while_loop_statement();
                    	state._fsp--;


                    }
                    break;
                case 5 :
                    {
                    	PushFollow(Follow._finalize_statement_in_statement133);
                    	finalize_statement();
                    	state._fsp--;


                    }
                    break;
                case 6 :
                    {
                    	PushFollow(Follow._debug_statement_in_statement138);
                    	debug_statement();
                    	state._fsp--;


                    }
                    break;
                case 7 :
                    {
                    	PushFollow(Follow._assign_outer_connector_state_statement_in_statement143);
                    	assign_outer_connector_state_statement();
                    	state._fsp--;


                    }
                    break;
                case 8 :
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
    	 // Errors here are reported and recovered so that block can continue with the next
    	 // statement.
    	 ReportError(re);
    	 Recover(input,re);
     }
        finally 
    	{
        }
        return ;
    }
    // $ANTLR end "statement"


    // $ANTLR start "assign_outer_node_state_statement"
    private void assign_outer_node_state_statement()
    {   
        try 
    	{
            {
            	// Compiles "ONODE_STATE = expression ;" into states[0] = value.
            	IToken ONODE_STATE1 = (IToken)Match(input,ONODE_STATE,Follow._ONODE_STATE_in_assign_outer_node_state_statement157); 
            	// The array and index 0 are pushed before the expression is parsed, so once the
            	// expression's IL follows, the stack holds array, index, value, the order
            	// stelem.ref expects.
            	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Ldloc, evolutionFunction_stack.Peek().statesBuilder);
            	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Ldc_I4_0);
            	Match(input,ASSIGN,Follow._ASSIGN_in_assign_outer_node_state_statement162); 

            	System.Type assignmentOperand_type = null;

            	PushFollow(Follow._expression_in_assign_outer_node_state_statement168);
            	// Emits the value's IL and returns its type, which is checked only after the
            	// semicolon.
            	assignmentOperand_type = expression();
            	state._fsp--;

            	Match(input,SEMI,Follow._SEMI_in_assign_outer_node_state_statement170); 
            	// A value that is not a string is logged, but the store is still emitted.
            	if (assignmentOperand_type != typeof(string)) {
            		evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. \'{1}\' expression should be \'{2}\'-typed", ((ONODE_STATE1 != null)?ONODE_STATE1.Line:0), ((ONODE_STATE1 != null)?ONODE_STATE1.Text:null), typeof(string));
            	}
            	// Pops value, index and array and writes the value into element 0 of the states
            	// array.
            	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Stelem_Ref);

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
    // $ANTLR end "assign_outer_node_state_statement"


    // $ANTLR start "assign_outer_connector_state_statement"
    private void assign_outer_connector_state_statement()
    {   
        try 
    	{
            {
            	// Compiles "OCONNECTOR_STATE [ position ] = expression ;" into states[position +
            	// 1] = value.
            	IToken OCONNECTOR_STATE2 = (IToken)Match(input,OCONNECTOR_STATE,Follow._OCONNECTOR_STATE_in_assign_outer_connector_state_statement182); 
            	// The array is pushed first so that it sits below the index and the value when
            	// stelem.ref runs.
            	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Ldloc, evolutionFunction_stack.Peek().statesBuilder);
            	Match(input,LEFT_BRACKET,Follow._LEFT_BRACKET_in_assign_outer_connector_state_statement187); 

            	System.Type positionOperand_type = null;

            	PushFollow(Follow._expression_in_assign_outer_connector_state_statement193);
            	// Emits the position's IL, so the computed position is on the stack right after
            	// the array.
            	positionOperand_type = expression();
            	state._fsp--;

            	// A position that is not an int is logged; the addition below is still emitted.
            	if (positionOperand_type != typeof(int)) {
            		evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. \'{1}\' position part of the expression should be \'{2}\'-typed", ((OCONNECTOR_STATE2 != null)?OCONNECTOR_STATE2.Line:0), ((OCONNECTOR_STATE2 != null)?OCONNECTOR_STATE2.Text:null), typeof(int));
            	}
            	// Adds one to the position, leaving element 0 for ONODE_STATE. For example,
            	// OCONNECTOR_STATE[2] = "x" stores "x" into element 3.
            	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Ldc_I4_1);
            	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Add);

            	Match(input,RIGHT_BRACKET,Follow._RIGHT_BRACKET_in_assign_outer_connector_state_statement198); 
            	Match(input,ASSIGN,Follow._ASSIGN_in_assign_outer_connector_state_statement200); 

            	System.Type outerConnectorOperand_type = null;

            	PushFollow(Follow._expression_in_assign_outer_connector_state_statement206);
            	// The value's IL follows the adjusted index, giving the array, index, value order
            	// on the stack.
            	outerConnectorOperand_type = expression();
            	state._fsp--;

            	Match(input,SEMI,Follow._SEMI_in_assign_outer_connector_state_statement208); 
            	// A value that is not a string is logged, but the store is still emitted.
            	if (outerConnectorOperand_type != typeof(string)) {
            		evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. \'{1}\' expression should be \'{2}\'-typed", ((OCONNECTOR_STATE2 != null)?OCONNECTOR_STATE2.Line:0), ((OCONNECTOR_STATE2 != null)?OCONNECTOR_STATE2.Text:null), typeof(string));
            	}

            	// Pops value, index and array and stores the value at position + 1.
            	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Stelem_Ref);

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
    // $ANTLR end "assign_outer_connector_state_statement"


    // $ANTLR start "debug_statement"
    private void debug_statement()
    {   
        try 
    	{
            {
            	// Compiles "DEBUG expression ;" into a call to System.Diagnostics.Debug.WriteLine
            	// with the expression's value, which is already on the stack when the call is
            	// emitted.
            	Match(input,DEBUG,Follow._DEBUG_in_debug_statement220); 

            	System.Type debugOperand_type = null;

            	PushFollow(Follow._expression_in_debug_statement222);
            	// The returned type decides which WriteLine overload is looked up below.
            	debugOperand_type = expression();
            	state._fsp--;

            	Match(input,SEMI,Follow._SEMI_in_debug_statement224); 

            		  // The overload is looked up by the expression's type; an int or bool finds
            		  // WriteLine(object), so it is boxed first.
            		  System.Reflection.MethodInfo mi = typeof(System.Diagnostics.Debug).GetMethod("WriteLine", new System.Type[] { debugOperand_type });
            		  // Value types are boxed so that the value on the stack matches the object
            		  // parameter of the overload found.
            		  if (debugOperand_type.IsValueType)
            		  	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Box, debugOperand_type);
            		  // The call consumes the value, so this statement leaves the stack as it
            		  // found it.
            		  evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Call, mi);
            		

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
    // $ANTLR end "debug_statement"


    // $ANTLR start "if_statement"
    private void if_statement() 
    {   
        try 
    	{
            {
            	// Compiles "IF ( condition ) { block }" into: condition IL, brfalse to the end
            	// label, body IL, end label. There is no else branch.
            	IToken IF3 = (IToken)Match(input,IF,Follow._IF_in_if_statement239); 
            	// Defined first so the branch emitted after the condition can target it; it is
            	// marked only after the body's IL.
            	System.Reflection.Emit.Label endLabel = evolutionFunction_stack.Peek().ilGen.DefineLabel();
            	Match(input,LEFT_PAREN,Follow._LEFT_PAREN_in_if_statement245); 

            	System.Type conditionOperand_type = null;

            	PushFollow(Follow._low_priority_expression_in_if_statement251);
            	// The condition is parsed with low_priority_expression directly; expression does
            	// nothing more than forward to it, so the accepted syntax is the same.
            	conditionOperand_type = low_priority_expression();
            	state._fsp--;

            	Match(input,RIGHT_PAREN,Follow._RIGHT_PAREN_in_if_statement253); 
            	// Bool and int are both accepted because brfalse treats zero as false: false is
            	// loaded as 0, so "if (false)" and "if (0)" both skip the body. Other types are
            	// logged and the branch is still emitted.
            	if (conditionOperand_type != typeof(bool) && conditionOperand_type != typeof(int)) {
            		evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. \'{1}\' statement should be \'{2}\'-typed", ((IF3 != null)?IF3.Line:0), ((IF3 != null)?IF3.Text:null), typeof(bool));
            	}
            	// Pops the condition and jumps past the body when it is zero.
            	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Brfalse, endLabel);
               
            	Match(input,LEFT_BRACE,Follow._LEFT_BRACE_in_if_statement259); 
            	PushFollow(Follow._block_in_if_statement261);
            	// The body gets the current block's table, so it sees the outer locals; locals
            	// declared in the body disappear when its block is popped.
            	block(block_stack.Peek().inners);
            	state._fsp--;

            	Match(input,RIGHT_BRACE,Follow._RIGHT_BRACE_in_if_statement265); 

            	// Marking here makes the false branch land on the first instruction after the
            	// body.
            	evolutionFunction_stack.Peek().ilGen.MarkLabel(endLabel);
            	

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
    // $ANTLR end "if_statement"

    protected class assign_statement_scope {
        /// <summary>
        /// True when the target name is followed by "[ from : to ]". The scope is new for each
        /// call, so the flag starts false.
        /// </summary>
        public bool isSubstringAssign;
        };


    // $ANTLR start "assign_statement"
    private void assign_statement() 
    {   
        // Pushed before parsing so the flag can be set as soon as the bracket is seen and read
        // after the value is parsed.
        this.assign_statement_stack.Push(new assign_statement_scope());

        try 
    	{
            {
            	// Handles "ID = expression ;" and "ID [ from : to ] = expression ;".
            	IToken ID4 = (IToken)Match(input,ID,Follow._ID_in_assign_statement284); 

            	int alt4 = 2;
            	int LA4_0 = input.LA(1);

            	// A LEFT_BRACKET right after the name selects the substring-assignment form.
            	if ( (LA4_0 == LEFT_BRACKET) )
            	{
            	    alt4 = 1;
            	}
            	if (alt4 == 1)
            	{
            		assign_statement_stack.Peek().isSubstringAssign = true;
            		Match(input,LEFT_BRACKET,Follow._LEFT_BRACKET_in_assign_statement288); 
            		// The two position expressions emit their IL now, so from and to sit on the
            		// stack below the value. Their types are not checked here.
            		PushFollow(Follow._expression_in_assign_statement294);
            		expression();
            		state._fsp--;

            		Match(input,COLON,Follow._COLON_in_assign_statement296); 
            		PushFollow(Follow._expression_in_assign_statement302);
            		expression();
            		state._fsp--;

            		Match(input,RIGHT_BRACKET,Follow._RIGHT_BRACKET_in_assign_statement304); 
            	}

            	// The token is kept for its line number in the conversion error below.
            	IToken ASSIGN5 = (IToken)Match(input,ASSIGN,Follow._ASSIGN_in_assign_statement308); 

            	System.Type assignmentOperand_type = null;

            	PushFollow(Follow._expression_in_assign_statement314);
            	// Emits the value's IL; after this the stack holds from, to and value in the
            	// substring form, or only the value otherwise.
            	assignmentOperand_type = expression();
            	state._fsp--;

            	Match(input,SEMI,Follow._SEMI_in_assign_statement316); 
            	// The name is checked only after the whole statement has been parsed, so the value
            	// expression's IL has already been emitted by the time an undefined name is
            	// logged; nothing is stored then.
            	if (!block_stack.Peek().inners.IsDefined(((ID4 != null)?ID4.Text:null))) {
            		// A missing name ends the statement after logging; the return runs the finally
            		// block, so this call's scope is still popped.
            		evolutionFunction_stack.Peek().log.ErrorFormat("local variable \'{0}\' is undefined in this scope yet." , ((ID4 != null)?ID4.Text:null));
            		return;
            	}

            	// The IL local that the table maps to this name.
            	System.Reflection.Emit.LocalBuilder assignmentOperand_builder = block_stack.Peek().inners.ResolveBuilder(((ID4 != null)?ID4.Text:null));
            	// Types must be the same Type object, with no conversion. A mismatch is logged and
            	// the store is still emitted.
            	if (assignmentOperand_builder.LocalType != assignmentOperand_type)
            		evolutionFunction_stack.Peek().log.ErrorFormat("line: {2}. Cannot convert type \'{0}\' to type \'{1}\'.", assignmentOperand_builder.LocalType, assignmentOperand_type, ((ASSIGN5 != null)?ASSIGN5.Line:0));
            	// For a substring assignment the variable's current string is pushed last, so the
            	// stack holds from, to, value, current, matching the parameter order of
            	// ReplaceSubstring(int, int, string, string). For s[1:3] = "ab" the call receives
            	// 1, 3, "ab" and s, and its result is stored back into s.
            	if (assign_statement_stack.Peek().isSubstringAssign) {
            		evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Ldloc, assignmentOperand_builder);
            		// The method is found by exact parameter types, in the same order as the
            		// values pushed onto the stack.
            		System.Reflection.MethodInfo replaceSubstringMethodInfo = typeof(ActorModel.Evolution.Operations.Operations).GetMethod("ReplaceSubstring", new System.Type[] { typeof(int), typeof(int), typeof(string), typeof(string) });
            		evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Call, replaceSubstringMethodInfo);
            	}
            	// Pops the top value, either the new value or the ReplaceSubstring result, into
            	// the variable's local.
            	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Stloc, assignmentOperand_builder);

            }

        }

             catch (RecognitionException re)
     {
    	 ReportError(re);
    	 Recover(input,re);
     }
        finally 
    	{
            this.assign_statement_stack.Pop();
        }
        return ;
    }
    // $ANTLR end "assign_statement"


    // $ANTLR start "declaration_statement"
    private void declaration_statement()
    {   
        try 
    	{
            {

            		// Handles "type ID ;", which declares an IL local and registers it under the
            		// name; no initial value is emitted.
            		System.Type declarationType;
            	
            	PushFollow(Follow._type_in_declaration_statement331);
            	// Returns the CLR type for the type keyword.
            	declarationType=type();
            	state._fsp--;

            	IToken id=(IToken)Match(input,ID,Follow._ID_in_declaration_statement333); 
            	Match(input,SEMI,Follow._SEMI_in_declaration_statement335); 
            	// Only names defined in this block's own table count as a duplicate here. A
            	// duplicate is logged, and a new IL local is still declared and added below.
            	if (block_stack.Peek().inners.IsDefinedLocal(((id != null)?id.Text:null))) {
            		evolutionFunction_stack.Peek().log.ErrorFormat("line: {1}. Local variable \'{0}\' is already defined.", ((id != null)?id.Text:null), (id != null)?id.Line:0);
            	}

            	string varName = ((id != null)?id.Text:null);
            	System.Type varType = declarationType;
            	// Each declaration gets its own IL local, declared once while compiling; a
            	// declaration inside a while body does not create a new local on every iteration.
            	System.Reflection.Emit.LocalBuilder builder = evolutionFunction_stack.Peek().ilGen.DeclareLocal(varType);
            	// Registering the name is what lets later assignments and ID atoms in this block,
            	// and in nested blocks that copy the table, resolve it through ResolveBuilder.
            	block_stack.Peek().inners.AddLocal(new ActorModel.Evolution.SemanticAnalyzing.LocalVariable(varName, varType, builder));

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
    // $ANTLR end "declaration_statement"


    // $ANTLR start "type"
    private System.Type type()
    {   
        // Stays null if the token is not a type keyword, because the NoViableAltException below is
        // caught and null is returned.
        System.Type value = default(System.Type);


        try 
    	{
            {
            	// Maps TYPE_INT, TYPE_STRING and TYPE_BOOL to int, string and bool; these three
            	// are the only types a declared variable can have.
            	int alt4 = 3;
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
            	        {
            	        	Match(input,TYPE_INT,Follow._TYPE_INT_in_type354); 
            	        	value = typeof(int);

            	        }
            	        break;
            	    case 2 :
            	        {
            	        	Match(input,TYPE_STRING,Follow._TYPE_STRING_in_type364); 
            	        	value = typeof(string);

            	        }
            	        break;
            	    case 3 :
            	        {
            	        	Match(input,TYPE_BOOL,Follow._TYPE_BOOL_in_type371); 
            	        	value = typeof(bool);

            	        }
            	        break;

            	}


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
        return value;
    }
    // $ANTLR end "type"


    // $ANTLR start "while_loop_statement"
    private void while_loop_statement() 
    {   
        try 
    	{
            {
            	// Compiles "WHILE ( condition ) { block }" into: start label, condition IL,
            	// brfalse to end, body IL, br to start, end label.
            	IToken WHILE5 = (IToken)Match(input,WHILE,Follow._WHILE_in_while_loop_statement385); 
            	// The start label is marked before the condition's IL, so the jump back at the end
            	// of the body evaluates the condition again on every iteration.
            	System.Reflection.Emit.Label whileStartLabel = evolutionFunction_stack.Peek().ilGen.DefineLabel();

                 // LoopStart:
                 evolutionFunction_stack.Peek().ilGen.MarkLabel(whileStartLabel);
              
            	Match(input,LEFT_PAREN,Follow._LEFT_PAREN_in_while_loop_statement392); 

            	System.Type conditionOperand_type = null;

            	PushFollow(Follow._expression_in_while_loop_statement398);
            	// Emits the condition's IL right after the start label.
            	conditionOperand_type = expression();
            	state._fsp--;

            	Match(input,RIGHT_PAREN,Follow._RIGHT_PAREN_in_while_loop_statement400); 
            	// As in if_statement, bool and int are both accepted because brfalse exits the
            	// loop on zero; other types are logged and the loop is still emitted.
            	if (conditionOperand_type != typeof(bool) && conditionOperand_type != typeof(int)) {
            		evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. \'{1}\' statement should be \'{2}\'-typed", ((WHILE5 != null)?WHILE5.Line:0), ((WHILE5 != null)?WHILE5.Text:null), typeof(bool));
            	}

                /* Condition code */
                System.Reflection.Emit.Label whileEndLabel = evolutionFunction_stack.Peek().ilGen.DefineLabel();
                // Pops the condition and leaves the loop when it is zero.
                evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Brfalse, whileEndLabel);
                
            	Match(input,LEFT_BRACE,Follow._LEFT_BRACE_in_while_loop_statement406); 
            	PushFollow(Follow._block_in_while_loop_statement408);
            	// The body sees the enclosing locals through the copied table; its own
            	// declarations stay inside the body.
            	block(block_stack.Peek().inners);
            	state._fsp--;

            	Match(input,RIGHT_BRACE,Follow._RIGHT_BRACE_in_while_loop_statement412); 

                // While loop end:
               evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Br, whileStartLabel);
               // Marked after the backward branch, so a false condition continues with the code
               // after the loop.
               evolutionFunction_stack.Peek().ilGen.MarkLabel(whileEndLabel);
               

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
    // $ANTLR end "while_loop_statement"


    // $ANTLR start "finalize_statement"
    private void finalize_statement() 
    {   
        try 
    	{
            {
            	// Compiles "FINALIZE ;" into a return of the states array from the method being
            	// built.
            	Match(input,FINALIZE,Follow._FINALIZE_in_finalize_statement427); 
            	Match(input,SEMI,Follow._SEMI_in_finalize_statement429); 
            	// Loads the states local as the return value.
            	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Ldloc, evolutionFunction_stack.Peek().statesBuilder);
            	// Returns from the method at this point. Statements after it are still compiled,
            	// and if it sits inside an if body, execution goes on when the condition is false.
            	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Ret);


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
    // $ANTLR end "finalize_statement"


    // $ANTLR start "expression"
    private System.Type expression()
    {   
        // The single entry point that other rules use for an expression; it returns the type of
        // the value left on the stack.
        System.Type value = default(System.Type);


        System.Type low_priority_expression6 = default(System.Type);


        try 
    	{
            {
            	PushFollow(Follow._low_priority_expression_in_expression448);
            	low_priority_expression6=low_priority_expression();
            	state._fsp--;


            		  // Passes the inner rule's type through unchanged, including null when
            		  // nothing could be parsed.
            		  value = low_priority_expression6;
            		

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
        return value;
    }
    // $ANTLR end "expression"

    protected class low_priority_expression_scope {
        /// <summary>
        /// The Operations method name and line of the latest OR or AND. They are read only after
        /// the right operand is parsed, and that operand can contain a parenthesised expression
        /// that runs this rule again, so they live in a per-call scope.
        /// </summary>
        public string operation;
        public int line;
        };


    // $ANTLR start "low_priority_expression"
    private System.Type low_priority_expression()
    {   
        // Gives this call its own operation and line fields before any operand is parsed.
        this.low_priority_expression_stack.Push(new low_priority_expression_scope());
        System.Type value = default(System.Type);


        IToken OR7 = null;
        IToken AND8 = null;
        System.Type first = default(System.Type);

        System.Type last = default(System.Type);


        try 
    	{
            {
            	PushFollow(Follow._lower_middle_priority_expression_in_low_priority_expression477);
            	// The left operand's IL goes onto the stack first.
            	first=lower_middle_priority_expression();
            	state._fsp--;

            	// With no OR or AND following, the result is just the left operand's type.
            	value = first;
            	// Operators are compiled from left to right with the same precedence for OR and
            	// AND: "a OR b AND c" emits a, b, call Or, c, call And.
            	while (true) 
            	{
            	    int alt6 = 2;
            	    int LA6_0 = input.LA(1);

            	    // Only OR and AND continue the chain; any other token ends it and is left for
            	    // the caller.
            	    if ( (LA6_0 == OR || LA6_0 == AND) )
            	    {
            	        alt6 = 1;
            	    }


            	    if (alt6 != 1) break;

            	    int alt5 = 2;
            	    int LA5_0 = input.LA(1);

            	    if ( (LA5_0 == OR) )
            	    {
            	        alt5 = 1;
            	    }
            	    else if ( (LA5_0 == AND) )
            	    {
            	        alt5 = 2;
            	    }
            	    else 
            	    {
            	        NoViableAltException nvae_d5s0 =
            	            new NoViableAltException("", 5, 0, input);

            	        throw nvae_d5s0;
            	    }
            	    switch (alt5) 
            	    {
            	        case 1 :
            	            {
            	            	OR7=(IToken)Match(input,OR,Follow._OR_in_low_priority_expression497); 
            	            	// "Or" is the Operations method name looked up once the right
            	            	// operand is parsed.
            	            	this.low_priority_expression_stack.Peek().operation = "Or";
            	            	this.low_priority_expression_stack.Peek().line = (OR7 != null)?OR7.Line:0;

            	            }
            	            break;
            	        case 2 :
            	            {
            	            	AND8=(IToken)Match(input,AND,Follow._AND_in_low_priority_expression517); 
            	            	// "And" is the Operations method name looked up once the right
            	            	// operand is parsed.
            	            	this.low_priority_expression_stack.Peek().operation = "And";
            	            		this.low_priority_expression_stack.Peek().line = (AND8 != null)?AND8.Line:0;

            	            }
            	            break;

            	    }

            	    PushFollow(Follow._lower_middle_priority_expression_in_low_priority_expression528);
            	    // The right operand's IL follows, so the two values sit on top of the stack
            	    // for the call.
            	    last=lower_middle_priority_expression();
            	    state._fsp--;


            	    	  // The overload is looked up by operator name and the exact CLR types of
            	    	  // both operands. A combination with no matching method is logged as a
            	    	  // type error, no call is emitted and the left operand's type is kept.
            	    	  System.Reflection.MethodInfo operationMethodInfo = typeof(ActorModel.Evolution.Operations.Operations).GetMethod(this.low_priority_expression_stack.Peek().operation, new System.Type[] { first, last });

            	    	  // Nothing is emitted after the error, so both operands stay on the
            	    	  // stack.
            	    	  if (operationMethodInfo == null)
            	    		evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. cannot evaluate \'{1}\' with \'{2}\' and \'{3}\'.", this.low_priority_expression_stack.Peek().line, this.low_priority_expression_stack.Peek().operation, first, last);
            	
            	    	  else
            	    	  {
            	    	  	// The call consumes both operands and pushes its result.
            	    	  	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Call, operationMethodInfo);
            	    	  	// The result type comes from the method found, so "a OR b" can have a
            	    	  	// type different from its operands.
            	    	  	value = operationMethodInfo.ReturnType;
            	    	  }
            	    	
            	}


            }

        }

             catch (RecognitionException re)
     {
    	 ReportError(re);
    	 Recover(input,re);
     }
        finally 
    	{
            // Popped in finally so an exception still leaves the stack as it was before this call.
            this.low_priority_expression_stack.Pop();
        }
        return value;
    }
    // $ANTLR end "low_priority_expression"

    protected class lower_middle_priority_expression_scope {
        /// <summary>
        /// The Operations method name and line of the latest comparison operator, kept per call for
        /// the same reason as in low_priority_expression.
        /// </summary>
        public string operation;
        public int line;
        };


    // $ANTLR start "lower_middle_priority_expression"
    private System.Type lower_middle_priority_expression()
    {   
        // Gives this call its own operation and line fields.
        this.lower_middle_priority_expression_stack.Push(new lower_middle_priority_expression_scope());
        System.Type value = default(System.Type);


        IToken LESS9 = null;
        IToken MORE10 = null;
        IToken LESS_OR_EQUALS11 = null;
        IToken MORE_OR_EQUALS12 = null;
        IToken EQUALS13 = null;
        IToken NOT_EQUALS14 = null;
        IToken SUBSTRING15 = null;
        System.Type first = default(System.Type);

        System.Type last = default(System.Type);


        try 
    	{
            {
            	PushFollow(Follow._middle_priority_expression_in_lower_middle_priority_expression561);
            	// Arithmetic operators bind tighter than comparisons because the operands here
            	// come from middle_priority_expression.
            	first=middle_priority_expression();
            	state._fsp--;

            	// With no comparison following, the type of the left operand passes up unchanged.
            	value = first;
            	while (true) 
            	{
            	    int alt8 = 2;
            	    int LA8_0 = input.LA(1);

            	    // The test relies on consecutive token numbers: LESS to LESS_OR_EQUALS (28 to
            	    // 29) and MORE to MORE_OR_EQUALS (36 to 37), together with EQUALS, NOT_EQUALS
            	    // and SUBSTRING.
            	    if ( (LA8_0 == EQUALS || (LA8_0 >= LESS && LA8_0 <= LESS_OR_EQUALS) || (LA8_0 >= MORE && LA8_0 <= MORE_OR_EQUALS) || LA8_0 == NOT_EQUALS || LA8_0 == SUBSTRING) )
            	    {
            	        alt8 = 1;
            	    }
            	    // Comparisons chain from left to right: "a < b == c" calls Less on a and b,
            	    // then Equals on that result and c.
            	    if (alt8 != 1) break;

            	    int alt7 = 7;
            	    switch ( input.LA(1) ) 
            	    {
            	    case MORE:
            	    	{
            	        alt7 = 1;
            	        }
            	        break;
            	    case MORE_OR_EQUALS:
            	    	{
            	        alt7 = 2;
            	        }
            	        break;
            	    case LESS:
            	    	{
            	        alt7 = 3;
            	        }
            	        break;
            	    case LESS_OR_EQUALS:
            	    	{
            	        alt7 = 4;
            	        }
            	        break;
            	    case EQUALS:
            	    	{
            	        alt7 = 5;
            	        }
            	        break;
            	    case NOT_EQUALS:
            	    	{
            	        alt7 = 6;
            	        }
            	        break;
            	    case SUBSTRING:
            	    	{
            	        alt7 = 7;
            	        }
            	        break;
            	    	default:
            	    	    NoViableAltException nvae_d7s0 =
            	    	        new NoViableAltException("", 7, 0, input);

            	    	    throw nvae_d7s0;
            	    }

            	    switch (alt7) 
            	    {
            	        case 1 :
            	            {
            	            	MORE10=(IToken)Match(input,MORE,Follow._MORE_in_lower_middle_priority_expression572); 
            	            	// Each operator token selects an Operations method by name: More,
            	            	// MoreOrEquals, Less, LessOrEquals, Equals, NotEquals, and
            	            	// IsSubstring for SUBSTRING.
            	            	this.lower_middle_priority_expression_stack.Peek().operation = "More";
            	            	this.lower_middle_priority_expression_stack.Peek().line = (MORE10 != null)?MORE10.Line:0;

            	            }
            	            break;
            	        case 2 :
            	            {
            	            	MORE_OR_EQUALS12=(IToken)Match(input,MORE_OR_EQUALS,Follow._MORE_OR_EQUALS_in_lower_middle_priority_expression583); 
            	            	this.lower_middle_priority_expression_stack.Peek().operation = "MoreOrEquals";
            	            	this.lower_middle_priority_expression_stack.Peek().line = (MORE_OR_EQUALS12 != null)?MORE_OR_EQUALS12.Line:0;

            	            }
            	            break;
            	        case 3 :
            	            {
            	            	LESS9=(IToken)Match(input,LESS,Follow._LESS_in_lower_middle_priority_expression594); 
            	            	this.lower_middle_priority_expression_stack.Peek().operation = "Less";
            	            	this.lower_middle_priority_expression_stack.Peek().line = (LESS9 != null)?LESS9.Line:0;

            	            }
            	            break;
            	        case 4 :
            	            {
            	            	LESS_OR_EQUALS11=(IToken)Match(input,LESS_OR_EQUALS,Follow._LESS_OR_EQUALS_in_lower_middle_priority_expression605); 
            	            	this.lower_middle_priority_expression_stack.Peek().operation = "LessOrEquals";
            	            	this.lower_middle_priority_expression_stack.Peek().line = (LESS_OR_EQUALS11 != null)?LESS_OR_EQUALS11.Line:0;

            	            }
            	            break;
            	        case 5 :
            	            {
            	            	EQUALS13=(IToken)Match(input,EQUALS,Follow._EQUALS_in_lower_middle_priority_expression616); 
            	            	this.lower_middle_priority_expression_stack.Peek().operation = "Equals";
            	            	this.lower_middle_priority_expression_stack.Peek().line = (EQUALS13 != null)?EQUALS13.Line:0;

            	            }
            	            break;
            	        case 6 :
            	            {
            	            	NOT_EQUALS14=(IToken)Match(input,NOT_EQUALS,Follow._NOT_EQUALS_in_lower_middle_priority_expression627); 
            	            	this.lower_middle_priority_expression_stack.Peek().operation = "NotEquals";
            	            	this.lower_middle_priority_expression_stack.Peek().line = (NOT_EQUALS14 != null)?NOT_EQUALS14.Line:0;

            	            }
            	            break;
            	        case 7 :
            	            {
            	            	SUBSTRING15=(IToken)Match(input,SUBSTRING,Follow._SUBSTRING_in_lower_middle_priority_expression638); 
            	            	this.lower_middle_priority_expression_stack.Peek().operation = "IsSubstring";
            	            	this.lower_middle_priority_expression_stack.Peek().line = (SUBSTRING15 != null)?SUBSTRING15.Line:0;

            	            }
            	            break;

            	    }

            	    PushFollow(Follow._middle_priority_expression_in_lower_middle_priority_expression650);
            	    // The right operand's IL is emitted before the lookup, so both values are on
            	    // the stack when the call is emitted.
            	    last=middle_priority_expression();
            	    state._fsp--;


            	    	  // Looked up by the recorded name and the exact types of both operands;
            	    	  // when nothing matches, the error is logged, no call is emitted and the
            	    	  // type kept so far stays.
            	    	  System.Reflection.MethodInfo operationMethodInfo = typeof(ActorModel.Evolution.Operations.Operations).GetMethod(this.lower_middle_priority_expression_stack.Peek().operation, new System.Type[] { first, last });

            	    	  if (operationMethodInfo == null)
            	    		evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. cannot evaluate \'{1}\' with \'{2}\' and \'{3}\'.", this.lower_middle_priority_expression_stack.Peek().line, this.lower_middle_priority_expression_stack.Peek().operation, first, last);
            		
            	    	  else
            	    	  {
            	    	  	// The call replaces the two operands with one result.
            	    	  	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Call, operationMethodInfo);
            	    	  	// The comparison's type is the method's return type.
            	    	  	value = operationMethodInfo.ReturnType;
            	    	  }
            	    	
            	}


            }

        }

             catch (RecognitionException re)
     {
    	 ReportError(re);
    	 Recover(input,re);
     }
        finally 
    	{
            // Popped in finally so an enclosing call of this rule sees its own operator again.
            this.lower_middle_priority_expression_stack.Pop();
        }
        return value;
    }
    // $ANTLR end "lower_middle_priority_expression"

    protected class middle_priority_expression_scope {
        /// <summary>
        /// The Operations method name and line of the latest additive or set operator, kept per
        /// call.
        /// </summary>
        public string operation;
        public int line;
        };


    // $ANTLR start "middle_priority_expression"
    private System.Type middle_priority_expression()
    {   
        // Gives this call its own operation and line fields.
        this.middle_priority_expression_stack.Push(new middle_priority_expression_scope());
        System.Type value = default(System.Type);


        IToken PLUS16 = null;
        IToken MINUS17 = null;
        IToken BITWISE_AND18 = null;
        IToken BITWISE_OR19 = null;
        IToken XOR20 = null;
        IToken MODULO21 = null;
        IToken MIN22 = null;
        IToken MAX23 = null;
        System.Type first = default(System.Type);

        System.Type last = default(System.Type);


        try 
    	{
            {
            	PushFollow(Follow._high_priority_expression_in_middle_priority_expression681);
            	// Operands come from high_priority_expression, so MULT and DIV bind tighter than
            	// the operators handled here.
            	first=high_priority_expression();
            	state._fsp--;

            	// With no operator following, the left operand's type passes up unchanged.
            	value = first;
            	while (true) 
            	{
            	    int alt10 = 2;
            	    int LA10_0 = input.LA(1);

            	    // The range tests rely on consecutive numbers: BITWISE_AND to BITWISE_OR (6 to
            	    // 7) and MAX to MODULO (32 to 35), which includes MIN and MINUS; PLUS and XOR
            	    // are tested on their own.
            	    if ( ((LA10_0 >= BITWISE_AND && LA10_0 <= BITWISE_OR) || (LA10_0 >= MAX && LA10_0 <= MODULO) || LA10_0 == PLUS || LA10_0 == XOR) )
            	    {
            	        alt10 = 1;
            	    }


            	    // All eight operators share one precedence level and are compiled from left to
            	    // right.
            	    if (alt10 != 1) break;

            	    int alt9 = 8;
            	    switch ( input.LA(1) ) 
            	    {
            	    case PLUS:
            	    	{
            	        alt9 = 1;
            	        }
            	        break;
            	    case MINUS:
            	    	{
            	        alt9 = 2;
            	        }
            	        break;
            	    case BITWISE_AND:
            	    	{
            	        alt9 = 3;
            	        }
            	        break;
            	    case BITWISE_OR:
            	    	{
            	        alt9 = 4;
            	        }
            	        break;
            	    case XOR:
            	    	{
            	        alt9 = 5;
            	        }
            	        break;
            	    case MODULO:
            	    	{
            	        alt9 = 6;
            	        }
            	        break;
            	    case MIN:
            	    	{
            	        alt9 = 7;
            	        }
            	        break;
            	    case MAX:
            	    	{
            	        alt9 = 8;
            	        }
            	        break;
            	    	default:
            	    	    NoViableAltException nvae_d9s0 =
            	    	        new NoViableAltException("", 9, 0, input);

            	    	    throw nvae_d9s0;
            	    }

            	    switch (alt9) 
            	    {
            	        case 1 :
            	            {
            	            	PLUS16=(IToken)Match(input,PLUS,Follow._PLUS_in_middle_priority_expression692); 
            	            	// Each operator selects an Operations method by name: Plus, Minus,
            	            	// Intersect for BITWISE_AND, Union for BITWISE_OR, Xor, Modulo,
            	            	// Min and Max.
            	            	this.middle_priority_expression_stack.Peek().operation = "Plus";
            	            	this.middle_priority_expression_stack.Peek().line = (PLUS16 != null)?PLUS16.Line:0;

            	            }
            	            break;
            	        case 2 :
            	            {
            	            	MINUS17=(IToken)Match(input,MINUS,Follow._MINUS_in_middle_priority_expression704); 
            	            	this.middle_priority_expression_stack.Peek().operation = "Minus";
            	            	this.middle_priority_expression_stack.Peek().line = (MINUS17 != null)?MINUS17.Line:0;

            	            }
            	            break;
            	        case 3 :
            	            {
            	            	BITWISE_AND18=(IToken)Match(input,BITWISE_AND,Follow._BITWISE_AND_in_middle_priority_expression715); 
            	            	this.middle_priority_expression_stack.Peek().operation = "Intersect";
            	            	this.middle_priority_expression_stack.Peek().line = (BITWISE_AND18 != null)?BITWISE_AND18.Line:0;

            	            }
            	            break;
            	        case 4 :
            	            {
            	            	BITWISE_OR19=(IToken)Match(input,BITWISE_OR,Follow._BITWISE_OR_in_middle_priority_expression726); 
            	            	this.middle_priority_expression_stack.Peek().operation = "Union";
            	            	this.middle_priority_expression_stack.Peek().line = (BITWISE_OR19 != null)?BITWISE_OR19.Line:0;

            	            }
            	            break;
            	        case 5 :
            	            {
            	            	XOR20=(IToken)Match(input,XOR,Follow._XOR_in_middle_priority_expression737); 
            	            	this.middle_priority_expression_stack.Peek().operation = "Xor";
            	            	this.middle_priority_expression_stack.Peek().line = (XOR20 != null)?XOR20.Line:0;

            	            }
            	            break;
            	        case 6 :
            	            {
            	            	MODULO21=(IToken)Match(input,MODULO,Follow._MODULO_in_middle_priority_expression748); 
            	            	this.middle_priority_expression_stack.Peek().operation = "Modulo";
            	            	this.middle_priority_expression_stack.Peek().line = (MODULO21 != null)?MODULO21.Line:0;

            	            }
            	            break;
            	        case 7 :
            	            {
            	            	MIN22=(IToken)Match(input,MIN,Follow._MIN_in_middle_priority_expression759); 
            	            	this.middle_priority_expression_stack.Peek().operation = "Min";
            	            	this.middle_priority_expression_stack.Peek().line = (MIN22 != null)?MIN22.Line:0;

            	            }
            	            break;
            	        case 8 :
            	            {
            	            	MAX23=(IToken)Match(input,MAX,Follow._MAX_in_middle_priority_expression770); 
            	            	this.middle_priority_expression_stack.Peek().operation = "Max";
            	            	this.middle_priority_expression_stack.Peek().line = (MAX23 != null)?MAX23.Line:0;

            	            }
            	            break;

            	    }

            	    PushFollow(Follow._high_priority_expression_in_middle_priority_expression782);
            	    // The right operand's IL follows the left, so both are on the stack for the
            	    // call.
            	    last=high_priority_expression();
            	    state._fsp--;


            	    	  // Looked up by name and the exact types of both operands; a missing
            	    	  // overload is logged and emits nothing.
            	    	  System.Reflection.MethodInfo operationMethodInfo = typeof(ActorModel.Evolution.Operations.Operations).GetMethod(this.middle_priority_expression_stack.Peek().operation, new System.Type[] { first, last });

            	    	  if (operationMethodInfo == null)
            	    		evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. cannot evaluate \'{1}\' with \'{2}\' and \'{3}\'.", this.middle_priority_expression_stack.Peek().line, this.middle_priority_expression_stack.Peek().operation, first, last);

            	    	  else
            	    	  {
            	    	  	// Replaces the two operands with the result of the Operations call.
            	    	  	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Call, operationMethodInfo);
            	    	  	value = operationMethodInfo.ReturnType;
            	    	  }
            	    	
            	}


            }

        }

             catch (RecognitionException re)
     {
    	 ReportError(re);
    	 Recover(input,re);
     }
        finally 
    	{
            // Popped in finally, as in the other expression rules.
            this.middle_priority_expression_stack.Pop();
        }
        return value;
    }
    // $ANTLR end "middle_priority_expression"

    protected class high_priority_expression_scope {
        /// <summary>
        /// The Operations method name and line of the latest MULT or DIV, kept per call.
        /// </summary>
        public string operation;
        public int line;
        };


    // $ANTLR start "high_priority_expression"
    private System.Type high_priority_expression()
    {   
        // Gives this call its own operation and line fields.
        this.high_priority_expression_stack.Push(new high_priority_expression_scope());
        System.Type value = default(System.Type);


        IToken MULT24 = null;
        IToken DIV25 = null;
        System.Type first = default(System.Type);

        System.Type atom26 = default(System.Type);

        System.Type from_position = default(System.Type);

        System.Type last = default(System.Type);

        System.Type last_position = default(System.Type);


        try 
    	{
            {
            	PushFollow(Follow._atom_in_high_priority_expression813);
            	// The first atom's IL is on the stack before any slicing or multiplication.
            	first=atom();
            	state._fsp--;

            	value = first;
            	// Zero or more "[ from : to ]" slices applied to the first atom: x[1:3] emits x, 1
            	// and 3, then calls Substring. Several slices apply one after another to the
            	// previous result.
            	while (true) 
            	{
            	    int alt11 = 2;
            	    int LA11_0 = input.LA(1);

            	    if ( (LA11_0 == LEFT_BRACKET) )
            	    {
            	        alt11 = 1;
            	    }


            	    if (alt11 != 1) break;

            	    Match(input,LEFT_BRACKET,Follow._LEFT_BRACKET_in_high_priority_expression819); 
            	    PushFollow(Follow._expression_in_high_priority_expression825);
            	    // The position expressions are full expressions, so they run the expression
            	    // rules again with their own scopes.
            	    from_position=expression();
            	    state._fsp--;

            	    Match(input,COLON,Follow._COLON_in_high_priority_expression827); 
            	    PushFollow(Follow._expression_in_high_priority_expression833);
            	    last_position=expression();
            	    state._fsp--;

            	    Match(input,RIGHT_BRACKET,Follow._RIGHT_BRACKET_in_high_priority_expression835); 

            	    // Found by the exact types of the atom and both positions, in the same order
            	    // as their values on the stack. first and value keep the atom's type after
            	    // slicing.
            	    System.Reflection.MethodInfo substringMethodInfo = typeof(ActorModel.Evolution.Operations.Operations).GetMethod("Substring", new System.Type[] { first, from_position, last_position });
            	    evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Call, substringMethodInfo);
            	}

            	// MULT and DIV are compiled from left to right, each followed by an atom that can
            	// have its own slices.
            	while (true) 
            	{
            	    int alt14 = 2;
            	    int LA14_0 = input.LA(1);

            	    if ( (LA14_0 == MULT || LA14_0 == DIV) )
            	    {
            	        alt14 = 1;
            	    }


            	    if (alt14 != 1) break;

            	    int alt12 = 2;
            	    int LA12_0 = input.LA(1);

            	    if ( (LA12_0 == MULT) )
            	    {
            	        alt12 = 1;
            	    }
            	    else if ( (LA12_0 == DIV) )
            	    {
            	        alt12 = 2;
            	    }
            	    else 
            	    {
            	        NoViableAltException nvae_d12s0 =
            	            new NoViableAltException("", 12, 0, input);

            	        throw nvae_d12s0;
            	    }
            	    switch (alt12) 
            	    {
            	        case 1 :
            	            {
            	            	MULT24=(IToken)Match(input,MULT,Follow._MULT_in_high_priority_expression848); 
            	            	// "Multiply" and "Devide" are the Operations method names, spelled
            	            	// as the lookup expects.
            	            	this.high_priority_expression_stack.Peek().operation = "Multiply";
            	            	this.high_priority_expression_stack.Peek().line = (MULT24 != null)?MULT24.Line:0;

            	            }
            	            break;
            	        case 2 :
            	            {
            	            	DIV25=(IToken)Match(input,DIV,Follow._DIV_in_high_priority_expression859); 
            	            	this.high_priority_expression_stack.Peek().operation = "Devide";
            	            	this.high_priority_expression_stack.Peek().line = (DIV25 != null)?DIV25.Line:0;

            	            }
            	            break;

            	    }

            	    PushFollow(Follow._atom_in_high_priority_expression871);
            	    atom26=atom();
            	    state._fsp--;

            	    // The right atom's type, also used when looking up Substring for its slices.
            	    last = atom26;
            	    // Slices bind tighter than MULT and DIV: "a * b[0:1]" slices b before calling
            	    // Multiply.
            	    while (true) 
            	    {
            	        int alt13 = 2;
            	        int LA13_0 = input.LA(1);

            	        if ( (LA13_0 == LEFT_BRACKET) )
            	        {
            	            alt13 = 1;
            	        }


            	        if (alt13 != 1) break;

            	        Match(input,LEFT_BRACKET,Follow._LEFT_BRACKET_in_high_priority_expression874); 
            	        PushFollow(Follow._expression_in_high_priority_expression880);
            	        from_position=expression();
            	        state._fsp--;

            	        Match(input,COLON,Follow._COLON_in_high_priority_expression882); 
            	        PushFollow(Follow._expression_in_high_priority_expression888);
            	        last_position=expression();
            	        state._fsp--;

            	        Match(input,RIGHT_BRACKET,Follow._RIGHT_BRACKET_in_high_priority_expression890); 

            	        // Looked up with the right atom's type, since the value being sliced is
            	        // the right atom.
            	        System.Reflection.MethodInfo substringMethodInfo = typeof(ActorModel.Evolution.Operations.Operations).GetMethod("Substring", new System.Type[] { last, from_position, last_position });
            	        evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Call, substringMethodInfo);
            	    }


            	      	  // Looked up by name with first and last; first stays the type of the
            	      	  // first atom for the whole loop.
            	      	  System.Reflection.MethodInfo operationMethodInfo = typeof(ActorModel.Evolution.Operations.Operations).GetMethod(this.high_priority_expression_stack.Peek().operation, new System.Type[] { first, last });
            	      	  if (operationMethodInfo == null)
            	    		evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. cannot evaluate \'{1}\' with \'{2}\' and \'{3}\'.", this.high_priority_expression_stack.Peek().line, this.high_priority_expression_stack.Peek().operation, first, last);

            	      	  else
            	      	  {
            	      	  	// Replaces the two operands with the result of the call.
            	      	  	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Call, operationMethodInfo);
            	      	  	value = operationMethodInfo.ReturnType;
            	      	  }
            		    	
            	}


            }

        }

             catch (RecognitionException re)
     {
    	 ReportError(re);
    	 Recover(input,re);
     }
        finally 
    	{
            // Popped in finally, as in the other expression rules.
            this.high_priority_expression_stack.Pop();
        }
        return value;
    }
    // $ANTLR end "high_priority_expression"


    // $ANTLR start "atom"
    private System.Type atom()
    {   
        // Stays null if no alternative matches, because the NoViableAltException below is caught.
        System.Type value = default(System.Type);


        IToken INT27 = null;
        IToken NOT30 = null;
        IToken TO_STRING32 = null;
        IToken TO_NUMBER34 = null;
        IToken INVERSE36 = null;
        IToken LENGTH38 = null;
        IToken CONNECTOR_STATE40 = null;
        IToken ID44 = null;
        IToken STRING45 = null;

        System.Type atom_temp29 = default(System.Type);

        System.Type atom_temp31 = default(System.Type);

        System.Type atom_temp33 = default(System.Type);

        System.Type atom_temp35 = default(System.Type);

        System.Type atom_temp37 = default(System.Type);

        System.Type substring_position41 = default(System.Type);

        System.Type expression46 = default(System.Type);


        try 
    	{
            // Chooses the atom form from one lookahead token; a unary operator form parses its
            // operand with atom, so the operator applies to that atom only.
            int alt15 = 13;
            switch ( input.LA(1) ) 
            {
            case INT:
            	{
                alt15 = 1;
                }
                break;
            case NODE_STATE:
            	{
                alt15 = 2;
                }
                break;
            case NOT:
            	{
                alt15 = 3;
                }
                break;
            case TO_STRING:
            	{
                alt15 = 4;
                }
                break;
            case TO_NUMBER:
            	{
                alt15 = 5;
                }
                break;
            case INVERSE:
            	{
                alt15 = 6;
                }
                break;
            case LENGTH:
            	{
                alt15 = 7;
                }
                break;
            case CONNECTOR_STATE:
            	{
                alt15 = 8;
                }
                break;
            case ID:
            	{
                alt15 = 9;
                }
                break;
            case STRING:
            	{
                alt15 = 10;
                }
                break;
            case BOOL_TRUE:
            	{
                alt15 = 11;
                }
                break;
            case BOOL_FALSE:
            	{
                alt15 = 12;
                }
                break;
            case LEFT_PAREN:
            	{
                alt15 = 13;
                }
                break;
            	default:
            	    NoViableAltException nvae_d15s0 =
            	        new NoViableAltException("", 15, 0, input);

            	    throw nvae_d15s0;
            }

            switch (alt15) 
            {
                case 1 :
                    {
                    	INT27 = (IToken)Match(input,INT,Follow._INT_in_atom917); 
                    	// Converts the literal's text with int.Parse; a literal too large for int
                    	// throws OverflowException, which is not a RecognitionException and so is
                    	// not caught here.
                    	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Ldc_I4, int.Parse(((INT27 != null)?INT27.Text:null)));
                    	value = typeof(int);

                    }
                    break;
                case 2 :
                    {
                    	Match(input,NODE_STATE,Follow._NODE_STATE_in_atom925); 
                    	// Loads argument 0 of the method being built and types it as string; this
                    	// is the node's own state.
                    	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Ldarg_0);
                    	value = typeof(string);

                    }
                    break;
                case 3 :
                    {
                    	NOT30=(IToken)Match(input,NOT,Follow._NOT_in_atom933); 

                    	PushFollow(Follow._atom_in_atom939);
                    	// The operand is a single atom, so "NOT a AND b" applies Not to a only.
                    	atom_temp29=atom();
                    	state._fsp--;

                    	// NOT accepts a string or a bool operand. The Operations.Not overload for
                    	// that type decides the result type; with no overload (logged) no call is
                    	// emitted and the operand's type is kept, as for the other unary operators.
                    	if (atom_temp29 != typeof(string) && atom_temp29 != typeof(bool)) {
                    		evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. \'{1}\' expression should be \'{2}\'-typed or \'{3}\'-typed", ((NOT30 != null)?NOT30.Line:0), ((NOT30 != null)?NOT30.Text:null), typeof(string), typeof(bool));
                    	}
                    	System.Reflection.MethodInfo notMethodInfo = typeof(ActorModel.Evolution.Operations.Operations).GetMethod("Not", new System.Type[] { atom_temp29 });
                    	// The operand's type is kept unless a Not overload is found.
                    	value = atom_temp29;
                    	if (notMethodInfo != null)
                    	{
                    		evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Call, notMethodInfo);
                    		value = notMethodInfo.ReturnType;
                    	}
                    	

                    }
                    break;
                case 4 :
                    {
                    	TO_STRING32=(IToken)Match(input,TO_STRING,Follow._TO_STRING_in_atom948); 

                    	PushFollow(Follow._atom_in_atom954);
                    	// The operand is a single atom; its IL is on the stack before the
                    	// conversion call.
                    	atom_temp31=atom();
                    	state._fsp--;

                    	// TO_STRING expects an int operand; other types are logged and the
                    	// AsString lookup still runs with that type.
                    	if (atom_temp31 != typeof(int)) {
                    		evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. \'{1}\' expression should be \'{2}\'-typed", ((TO_STRING32 != null)?TO_STRING32.Line:0), ((TO_STRING32 != null)?TO_STRING32.Text:null), typeof(int));
                    	}
                    	System.Reflection.MethodInfo asStringMethodInfo = typeof(ActorModel.Evolution.Operations.Operations).GetMethod("AsString", new System.Type[] { atom_temp31 });
                    	// If no AsString overload matches the operand type, no call is emitted and
                    	// the operand's type stays.
                    	value = atom_temp31;
                    	if (asStringMethodInfo != null)
                    	{
                    		evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Call, asStringMethodInfo);
                    		value = asStringMethodInfo.ReturnType;
                    	}
                    	

                    }
                    break;
                case 5 :
                    {
                    	TO_NUMBER34=(IToken)Match(input,TO_NUMBER,Follow._TO_NUMBER_in_atom963); 

                    	PushFollow(Follow._atom_in_atom969);
                    	// The operand's IL is on the stack before the conversion call.
                    	atom_temp33=atom();
                    	state._fsp--;

                    	// TO_NUMBER expects a string operand; other types are logged and the
                    	// AsNumber lookup still runs with that type.
                    	if (atom_temp33 != typeof(string)) {
                    		evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. \'{1}\' expression should be \'{2}\'-typed", ((TO_NUMBER34 != null)?TO_NUMBER34.Line:0), ((TO_NUMBER34 != null)?TO_NUMBER34.Text:null), typeof(string));
                    	}
                    	System.Reflection.MethodInfo asNumberMethodInfo = typeof(ActorModel.Evolution.Operations.Operations).GetMethod("AsNumber", new System.Type[] { atom_temp33 });
                    	// If no AsNumber overload matches, nothing is emitted and the operand's
                    	// type stays.
                    	value = atom_temp33;
                    	if (asNumberMethodInfo != null)
                    	{
                    		evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Call, asNumberMethodInfo);
                    		value = asNumberMethodInfo.ReturnType;
                    	}

                    }
                    break;
                case 6 :
                    {
                    	INVERSE36=(IToken)Match(input,INVERSE,Follow._INVERSE_in_atom978); 

                    	PushFollow(Follow._atom_in_atom984);
                    	// The operand's IL is on the stack before the call.
                    	atom_temp35=atom();
                    	state._fsp--;

                    	// INVERSE expects a string; other types are logged and the Inverse lookup
                    	// still runs with that type.
                    	if (atom_temp35 != typeof(string)) {
                    		evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. \'{1}\' expression should be \'{2}\'-typed", ((INVERSE36 != null)?INVERSE36.Line:0), ((INVERSE36 != null)?INVERSE36.Text:null), typeof(string));
                    	}
                    	System.Reflection.MethodInfo inverseMethodInfo = typeof(ActorModel.Evolution.Operations.Operations).GetMethod("Inverse", new System.Type[] { atom_temp35 });
                    	// If no Inverse overload matches, nothing is emitted and the operand's
                    	// type stays.
                    	value = atom_temp35;
                    	if (inverseMethodInfo != null)
                    	{
                    		evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Call, inverseMethodInfo);
                    		value = inverseMethodInfo.ReturnType;
                    	}

                    }
                    break;
                case 7 :
                    {
                    	LENGTH38=(IToken)Match(input,LENGTH,Follow._LENGTH_in_atom993); 

                    	PushFollow(Follow._atom_in_atom999);
                    	// The operand's IL is on the stack before the call.
                    	atom_temp37=atom();
                    	state._fsp--;

                    	// LENGTH expects a string; other types are logged and the GetLenth lookup
                    	// still runs with that type.
                    	if (atom_temp37 != typeof(string)) {
                    		evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. \'{1}\' expression should be \'{2}\'-typed", ((LENGTH38 != null)?LENGTH38.Line:0), ((LENGTH38 != null)?LENGTH38.Text:null), typeof(string));
                    	}
                    	System.Reflection.MethodInfo getLenthMethodInfo = typeof(ActorModel.Evolution.Operations.Operations).GetMethod("GetLenth", new System.Type[] { atom_temp37 });
                    	// If no GetLenth overload matches, nothing is emitted and the operand's
                    	// type stays; otherwise the result has that method's return type.
                    	value = atom_temp37;
                    	if (getLenthMethodInfo != null)
                    	{
                    		evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Call, getLenthMethodInfo);
                    		value = getLenthMethodInfo.ReturnType;
                    	}

                    }
                    break;
                case 8 :
                    {
                    	CONNECTOR_STATE40=(IToken)Match(input,CONNECTOR_STATE,Follow._CONNECTOR_STATE_in_atom1007); 
                    	// Loads argument 1 of the method being built, the connector states, before
                    	// the index so the two form the arguments of ElementAt.
                    	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Ldarg_1);
                    	Match(input,LEFT_BRACKET,Follow._LEFT_BRACKET_in_atom1015); 

                    	PushFollow(Follow._expression_in_atom1021);
                    	// Emits the index's IL. No one is added here, unlike OCONNECTOR_STATE
                    	// assignment, so CONNECTOR_STATE[0] reads element 0 of argument 1.
                    	substring_position41=expression();
                    	state._fsp--;

                    	Match(input,RIGHT_BRACKET,Follow._RIGHT_BRACKET_in_atom1023); 
                    	// A non-int index is logged; the ElementAt call is still emitted.
                    	if (substring_position41 != typeof(int)) {
                    		evolutionFunction_stack.Peek().log.ErrorFormat("line: {0}. \'{1}\' expression should be \'{2}\'-typed", ((CONNECTOR_STATE40 != null)?CONNECTOR_STATE40.Line:0), ((CONNECTOR_STATE40 != null)?CONNECTOR_STATE40.Text:null), typeof(int));
                    	}
                    	// Selects Enumerable.ElementAt with one generic parameter and the
                    	// parameters (IEnumerable<T>, int); MakeGenericMethodParameter(0) stands
                    	// for T in the signature being matched.
                    	System.Reflection.MethodInfo elementAtMethodInfo = typeof(System.Linq.Enumerable).GetMethod("ElementAt", 1, new System.Type[] { typeof(System.Collections.Generic.IEnumerable<>).MakeGenericType(System.Type.MakeGenericMethodParameter(0)), typeof(int) });
                    	// Closed over string, so argument 1 is read as a sequence of strings and
                    	// the call pushes one string.
                    	System.Reflection.MethodInfo genericElementAtMethodInfo = elementAtMethodInfo.MakeGenericMethod(new System.Type[] { typeof(string) });
                    	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Call, genericElementAtMethodInfo);
                    	value = typeof(string);
                    	

                    }
                    break;
                case 9 :
                    {
                    	// A bare name reads the local that the current block's table maps it to.
                    	ID44=(IToken)Match(input,ID,Follow._ID_in_atom1034); 
                    	// An undefined name is logged and loads nothing; it is typed object, so the
                    	// expression around it is still checked.
                    	if (!block_stack.Peek().inners.IsDefined(((ID44 != null)?ID44.Text:null))) {
                    		evolutionFunction_stack.Peek().log.ErrorFormat("line: {1}. Local variable \'{0}\' is undefined in this scope yet", ((ID44 != null)?ID44.Text:null), ((ID44 != null)?ID44.Line:0));
                    	}

                    	// For an undefined name this builder is null, so no load is emitted.
                    	System.Reflection.Emit.LocalBuilder localBuilder = block_stack.Peek().inners.ResolveBuilder(((ID44 != null)?ID44.Text:null));
                    	value = typeof(object);
                    	if (localBuilder != null)
                    	{
                    		evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Ldloc, localBuilder);
                    		// The variable's type is the type given in its declaration.
                    		value = localBuilder.LocalType;
                    	}

                    }
                    break;
                case 10 :
                    {
                    	STRING45=(IToken)Match(input,STRING,Follow._STRING_in_atom1045); 
                    	// Drops the first and last characters of the token text, the delimiters,
                    	// and keeps the rest as is: a token of five characters gives a
                    	// three-character string, and no escape sequences are processed.
                    	string val = ((STRING45 != null)?STRING45.Text:null).Substring(1, ((STRING45 != null)?STRING45.Text:null).Length - 2);
                    	// Embeds the literal in the IL as a string constant.
                    	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Ldstr, val);
                    	value = typeof(string);

                    }
                    break;
                case 11 :
                    {
                    	Match(input,BOOL_TRUE,Follow._BOOL_TRUE_in_atom1053); 
                    	// true is loaded as 1, which is why brfalse in if and while treats it as
                    	// true.
                    	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Ldc_I4_1);
                    	value = typeof(bool);

                    }
                    break;
                case 12 :
                    {
                    	Match(input,BOOL_FALSE,Follow._BOOL_FALSE_in_atom1061); 
                    	// false is loaded as 0, the value brfalse branches on.
                    	evolutionFunction_stack.Peek().ilGen.Emit(OpCodes.Ldc_I4_0);
                    	value = typeof(bool);

                    }
                    break;
                case 13 :
                    {
                    	Match(input,LEFT_PAREN,Follow._LEFT_PAREN_in_atom1072); 
                    	PushFollow(Follow._expression_in_atom1074);
                    	// A full expression inside parentheses, so a lower-precedence operator can
                    	// be nested inside a higher one.
                    	expression46=expression();
                    	state._fsp--;

                    	Match(input,RIGHT_PAREN,Follow._RIGHT_PAREN_in_atom1076); 
                    	// Parentheses only group; the inner type passes through unchanged.
                    	value = expression46;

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
        // Returns the type of the value this atom leaves on the stack, or null after a recovered
        // syntax error.
        return value;
    }
    // $ANTLR end "atom"
    #endregion


    #region Follow sets
    private static class Follow {
        /// <summary>
        /// One static set of token types for each matched element of each rule, passed to
        /// PushFollow or Match. The names record the rule and element they belong to, and the
        /// values must change along with the token numbers above.
        /// </summary>
        public static readonly BitSet _block_in_evolutionFunction61 = new BitSet(new ulong[]{0uL});
        public static readonly BitSet _EOF_in_evolutionFunction65 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _statement_in_block88 = new BitSet(new ulong[]{414344359859331074uL});
        public static readonly BitSet _if_statement_in_statement101 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _declaration_statement_in_statement109 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _assign_statement_in_statement117 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _while_loop_statement_in_statement125 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _finalize_statement_in_statement133 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _debug_statement_in_statement138 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _assign_outer_connector_state_statement_in_statement143 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _assign_outer_node_state_statement_in_statement148 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _ONODE_STATE_in_assign_outer_node_state_statement157 = new BitSet(new ulong[]{32uL});
        public static readonly BitSet _ASSIGN_in_assign_outer_node_state_statement162 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _expression_in_assign_outer_node_state_statement168 = new BitSet(new ulong[]{562949953421312uL});
        public static readonly BitSet _SEMI_in_assign_outer_node_state_statement170 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _OCONNECTOR_STATE_in_assign_outer_connector_state_statement182 = new BitSet(new ulong[]{33554432uL});
        public static readonly BitSet _LEFT_BRACKET_in_assign_outer_connector_state_statement187 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _expression_in_assign_outer_connector_state_statement193 = new BitSet(new ulong[]{140737488355328uL});
        public static readonly BitSet _RIGHT_BRACKET_in_assign_outer_connector_state_statement198 = new BitSet(new ulong[]{32uL});
        public static readonly BitSet _ASSIGN_in_assign_outer_connector_state_statement200 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _expression_in_assign_outer_connector_state_statement206 = new BitSet(new ulong[]{562949953421312uL});
        public static readonly BitSet _SEMI_in_assign_outer_connector_state_statement208 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _DEBUG_in_debug_statement220 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _expression_in_debug_statement222 = new BitSet(new ulong[]{562949953421312uL});
        public static readonly BitSet _SEMI_in_debug_statement224 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _IF_in_if_statement239 = new BitSet(new ulong[]{67108864uL});
        public static readonly BitSet _LEFT_PAREN_in_if_statement245 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _low_priority_expression_in_if_statement251 = new BitSet(new ulong[]{281474976710656uL});
        public static readonly BitSet _RIGHT_PAREN_in_if_statement253 = new BitSet(new ulong[]{16777216uL});
        public static readonly BitSet _LEFT_BRACE_in_if_statement259 = new BitSet(new ulong[]{414344359859331072uL});
        public static readonly BitSet _block_in_if_statement261 = new BitSet(new ulong[]{70368744177664uL});
        public static readonly BitSet _RIGHT_BRACE_in_if_statement265 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _ID_in_assign_statement284 = new BitSet(new ulong[]{33554464uL});
        public static readonly BitSet _LEFT_BRACKET_in_assign_statement288 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _expression_in_assign_statement294 = new BitSet(new ulong[]{1024uL});
        public static readonly BitSet _COLON_in_assign_statement296 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _expression_in_assign_statement302 = new BitSet(new ulong[]{140737488355328uL});
        public static readonly BitSet _RIGHT_BRACKET_in_assign_statement304 = new BitSet(new ulong[]{32uL});
        public static readonly BitSet _ASSIGN_in_assign_statement308 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _expression_in_assign_statement314 = new BitSet(new ulong[]{562949953421312uL});
        public static readonly BitSet _SEMI_in_assign_statement316 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _type_in_declaration_statement331 = new BitSet(new ulong[]{524288uL});
        public static readonly BitSet _ID_in_declaration_statement333 = new BitSet(new ulong[]{562949953421312uL});
        public static readonly BitSet _SEMI_in_declaration_statement335 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _TYPE_INT_in_type354 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _TYPE_STRING_in_type364 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _TYPE_BOOL_in_type371 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _WHILE_in_while_loop_statement385 = new BitSet(new ulong[]{67108864uL});
        public static readonly BitSet _LEFT_PAREN_in_while_loop_statement392 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _expression_in_while_loop_statement398 = new BitSet(new ulong[]{281474976710656uL});
        public static readonly BitSet _RIGHT_PAREN_in_while_loop_statement400 = new BitSet(new ulong[]{16777216uL});
        public static readonly BitSet _LEFT_BRACE_in_while_loop_statement406 = new BitSet(new ulong[]{414344359859331072uL});
        public static readonly BitSet _block_in_while_loop_statement408 = new BitSet(new ulong[]{70368744177664uL});
        public static readonly BitSet _RIGHT_BRACE_in_while_loop_statement412 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _FINALIZE_in_finalize_statement427 = new BitSet(new ulong[]{562949953421312uL});
        public static readonly BitSet _SEMI_in_finalize_statement429 = new BitSet(new ulong[]{2uL});
        /// <summary>
        /// The follow set for the forwarding call in expression, kept like the others so that
        /// recovery inside it resynchronizes correctly.
        /// </summary>
        public static readonly BitSet _low_priority_expression_in_expression448 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _lower_middle_priority_expression_in_low_priority_expression477 = new BitSet(new ulong[]{17592186044434uL});
        public static readonly BitSet _OR_in_low_priority_expression497 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _AND_in_low_priority_expression517 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _lower_middle_priority_expression_in_low_priority_expression528 = new BitSet(new ulong[]{17592186044434uL});
        public static readonly BitSet _middle_priority_expression_in_lower_middle_priority_expression561 = new BitSet(new ulong[]{2254205800710146uL});
        public static readonly BitSet _MORE_in_lower_middle_priority_expression572 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _MORE_OR_EQUALS_in_lower_middle_priority_expression583 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _LESS_in_lower_middle_priority_expression594 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _LESS_OR_EQUALS_in_lower_middle_priority_expression605 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _EQUALS_in_lower_middle_priority_expression616 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _NOT_EQUALS_in_lower_middle_priority_expression627 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _SUBSTRING_in_lower_middle_priority_expression638 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _middle_priority_expression_in_lower_middle_priority_expression650 = new BitSet(new ulong[]{2254205800710146uL});
        public static readonly BitSet _high_priority_expression_in_middle_priority_expression681 = new BitSet(new ulong[]{1152956753403445442uL});
        public static readonly BitSet _PLUS_in_middle_priority_expression692 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _MINUS_in_middle_priority_expression704 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _BITWISE_AND_in_middle_priority_expression715 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _BITWISE_OR_in_middle_priority_expression726 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _XOR_in_middle_priority_expression737 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _MODULO_in_middle_priority_expression748 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _MIN_in_middle_priority_expression759 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _MAX_in_middle_priority_expression770 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _high_priority_expression_in_middle_priority_expression782 = new BitSet(new ulong[]{1152956753403445442uL});
        public static readonly BitSet _atom_in_high_priority_expression813 = new BitSet(new ulong[]{274911477762uL});
        public static readonly BitSet _LEFT_BRACKET_in_high_priority_expression819 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _expression_in_high_priority_expression825 = new BitSet(new ulong[]{1024uL});
        public static readonly BitSet _COLON_in_high_priority_expression827 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _expression_in_high_priority_expression833 = new BitSet(new ulong[]{140737488355328uL});
        public static readonly BitSet _RIGHT_BRACKET_in_high_priority_expression835 = new BitSet(new ulong[]{274911477762uL});
        public static readonly BitSet _MULT_in_high_priority_expression848 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _DIV_in_high_priority_expression859 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _atom_in_high_priority_expression871 = new BitSet(new ulong[]{274911477762uL});
        public static readonly BitSet _LEFT_BRACKET_in_high_priority_expression874 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _expression_in_high_priority_expression880 = new BitSet(new ulong[]{1024uL});
        public static readonly BitSet _COLON_in_high_priority_expression882 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _expression_in_high_priority_expression888 = new BitSet(new ulong[]{140737488355328uL});
        public static readonly BitSet _RIGHT_BRACKET_in_high_priority_expression890 = new BitSet(new ulong[]{274911477762uL});
        public static readonly BitSet _INT_in_atom917 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _NODE_STATE_in_atom925 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _NOT_in_atom933 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _atom_in_atom939 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _TO_STRING_in_atom948 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _atom_in_atom954 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _TO_NUMBER_in_atom963 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _atom_in_atom969 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _INVERSE_in_atom978 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _atom_in_atom984 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _LENGTH_in_atom993 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _atom_in_atom999 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _CONNECTOR_STATE_in_atom1007 = new BitSet(new ulong[]{33554432uL});
        public static readonly BitSet _LEFT_BRACKET_in_atom1015 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _expression_in_atom1021 = new BitSet(new ulong[]{140737488355328uL});
        public static readonly BitSet _RIGHT_BRACKET_in_atom1023 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _ID_in_atom1034 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _STRING_in_atom1045 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _BOOL_TRUE_in_atom1053 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _BOOL_FALSE_in_atom1061 = new BitSet(new ulong[]{2uL});
        public static readonly BitSet _LEFT_PAREN_in_atom1072 = new BitSet(new ulong[]{14638348268737280uL});
        public static readonly BitSet _expression_in_atom1074 = new BitSet(new ulong[]{281474976710656uL});
        /// <summary>
        /// The last set belongs to the closing parenthesis of a parenthesised atom; atom is the
        /// only rule that reaches it.
        /// </summary>
        public static readonly BitSet _RIGHT_PAREN_in_atom1076 = new BitSet(new ulong[]{2uL});
    }
    #endregion
    #endregion
}
}
