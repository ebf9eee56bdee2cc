/*
 * Compiles source text in the evolution language into a delegate that takes a string and a
 * sequence of strings and returns a sequence of strings. The body is emitted into a DynamicMethod:
 * a fixed prologue allocates the result array and fills it with "0", and the generated parser then
 * emits the rest while it parses, using the IL generator, a logger and that array local. Syntax
 * diagnostics from the lexer, the parser and Console.Error go to
 * logs/_debug.parsing.syntax.evollog, which is rewritten on every call. The delegate is only
 * created after parsing has finished emitting.
 */
using ActorModel.Evolution.Operations;
namespace ActorModel.Evolution
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Reflection;
	using System.Reflection.Emit;

	using Antlr.Runtime;

	using global::ActorModel.Evolution.Grammar;

	using Common.Logging;

	using ILog = Common.Logging.ILog;

	public class Interpreter
	{
		public Func<string, IEnumerable<string>, IEnumerable<string>> Interprete(string code)
		{
			var dynamicReturnType = typeof(IEnumerable<string>);
			var dynamicParameters = new[] { typeof(string), typeof(IEnumerable<string>) };
			// A fresh Guid name keeps each compiled method's name distinct across calls.
			var interpreter = new DynamicMethod(Guid.NewGuid().ToString(), dynamicReturnType, dynamicParameters);
			var il = interpreter.GetILGenerator();
			var resultLocalVariable = il.DeclareLocal(typeof(string[]));
			var resultStatesCountMethod = typeof(SystemOperations).GetMethod("ResultStatesCount");

			il.Emit(OpCodes.Nop);
			// Argument 1 is the sequence of states, so the array length is its count plus one; for
			// example, 3 states give a 4-slot array.
			il.Emit(OpCodes.Ldarg_1);
			il.Emit(OpCodes.Call, resultStatesCountMethod);
			il.Emit(OpCodes.Newarr, typeof(string));
			il.Emit(OpCodes.Stloc, resultLocalVariable);
			// Every slot starts as "0", so a state the rule never writes is still returned.
			il.Emit(OpCodes.Ldloc, resultLocalVariable);
			il.Emit(OpCodes.Call, typeof(SystemOperations).GetMethod("InitStates"));

			var stringStream = new ANTLRStringStream(code);
			var lexer = new EvolutionLexer(stringStream);
			var tokenStream = new CommonTokenStream(lexer);
			var parser = new EvolutionParser(tokenStream);
			TextWriter stdErrorWriter = Console.Error;
			// The log directory is created first because FileMode.Create below cannot create
			// missing directories.
			if (!Directory.Exists(Path.Combine(Directory.GetCurrentDirectory(), "logs")))
			{
				Directory.CreateDirectory(Path.Combine(Directory.GetCurrentDirectory(), "logs"));
			}

			var fullDebugSyntaxFileName = Path.Combine(Directory.GetCurrentDirectory(), @"logs/_debug.parsing.syntax.evollog");

			// FileMode.Create truncates any log left by an earlier call.
			using (var fileStream = new FileStream(fullDebugSyntaxFileName, FileMode.Create))
			{
				using (var debugSyntaxErrorsWriter = new StreamWriter(fileStream))
				{
					var log = LogManager.GetLogger("debug.parsing");
					// Redirected only for the duration of parsing, and restored before the writer
					// is disposed, also when parsing throws.
					Console.SetError(debugSyntaxErrorsWriter);
					// The runtime reports syntax errors to a recognizer's TraceDestination.
					lexer.TraceDestination = parser.TraceDestination = debugSyntaxErrorsWriter;

					try
					{
						// The start rule of the grammar both checks the syntax and emits the
						// method body into il.
						parser.evolutionFunction(il, log, resultLocalVariable);
					}
					finally
					{
						Console.SetError(stdErrorWriter);
					}
				}
			}

			// CreateDelegate completes the dynamic method, so no IL can be emitted after this
			// point.
			return (Func<string, IEnumerable<string>, IEnumerable<string>>)interpreter.CreateDelegate(typeof(Func<string, IEnumerable<string>, IEnumerable<string>>));
		}
	}
}
