/*
 * Compiles evolution source text into a delegate that maps a string and a sequence of connector
 * states to a sequence of result states. Interprete first emits a prologue into a DynamicMethod's
 * IL that allocates a string array and seeds it. It then hands the IL generator, a logger and that
 * array's local to the generated parser, which emits further IL while it parses. During parsing,
 * parser trace output and standard error go to a log file, and the finished method is then turned
 * into a delegate.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using Antlr.Runtime;
using CellularAutomaton.Evolution.Grammar;
using CellularAutomaton.Evolution.Operations;
using CellularAutomaton.Evolution.SemanticAnalyzing;
using Common.Logging;
using System.IO;

namespace CellularAutomaton.Evolution
{
    public class Interpreter
    {
         public Func<string, IEnumerable<string>, IEnumerable<string>> Interprete(string code)
         {
             var resultType = typeof (IEnumerable<string>);
             var inputTypes = new[] {typeof (string), typeof (IEnumerable<string>)};
             // A fresh Guid name keeps each dynamic method distinct, and this signature must match
             // the Func type passed to CreateDelegate at the end.
             var method = new DynamicMethod(Guid.NewGuid().ToString(), resultType, inputTypes);
             var il = method.GetILGenerator();

             var resultStatesArray = il.DeclareLocal(typeof(string[]));
             var createResultStatesArray = typeof (SystemOperations).GetMethod("ResultStatesCount");
             il.Emit(OpCodes.Nop);
             // Argument 1 is the IEnumerable of states, so with three states the array gets 3 + 1
             // = 4 slots.
             il.Emit(OpCodes.Ldarg_1);
             il.Emit(OpCodes.Call, createResultStatesArray);
             il.Emit(OpCodes.Newarr, typeof(string));
             il.Emit(OpCodes.Stloc, resultStatesArray);
             // Every slot starts as "0", so a state the rule never writes is still returned.
             il.Emit(OpCodes.Ldloc, resultStatesArray);
             il.Emit(OpCodes.Call, typeof(SystemOperations).GetMethod("InitStates"));

             var input = new ANTLRStringStream(code);
             var lexer = new EvolutionLexer(input);
             var tokens = new CommonTokenStream(lexer);
             var parser = new EvolutionParser(tokens);

             var errWriter = Console.Error;
             // FileMode.Create overwrites the log on every call; the logs folder is created first
             // when the current directory has none.
             Directory.CreateDirectory(Path.Combine(Directory.GetCurrentDirectory(), "logs"));
             var debugFile = Path.Combine(Directory.GetCurrentDirectory(), "logs/_debug.parsing.syntax.evollog");
             using (var fileStream = new FileStream(debugFile, FileMode.Create))
             {
                 using (var streamWriter = new StreamWriter(fileStream))
                 {
                     var debugLogger = LogManager.GetLogger("debug.parsing");
                     Console.SetError(streamWriter);
                     // The runtime reports syntax errors to a recognizer's TraceDestination.
                     lexer.TraceDestination = parser.TraceDestination = streamWriter;

                     try
                     {
                         // The parser appends to the same il after the prologue and receives the
                         // array local so its emitted code can use it.
                         parser.evolutionFunction(il, debugLogger, resultStatesArray);
                     }
                     finally
                     {
                         // Put back also when the parser throws, before the writer is disposed.
                         Console.SetError(errWriter);
                     }
                 }
             }

             // CreateDelegate completes the dynamic method, so no IL can be added to il after this
             // point.
             return (Func<string, IEnumerable<string>, IEnumerable<string>>)method.CreateDelegate(typeof(Func<string, IEnumerable<string>, IEnumerable<string>>));
         }
    }
}
