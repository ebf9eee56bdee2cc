/*
 * Pairs an identifier and its declared type with the emitted IL local that holds it; only the
 * constructor sets its properties.
 */
using System;
using System.Reflection.Emit;

namespace ActorModel.Evolution.SemanticAnalyzing
{
	public class LocalVariable
	{
		public LocalVariable(string id, Type type, LocalBuilder builder)
		{
			Type = type;
			Builder = builder;
			Id = id;
		}

		public LocalBuilder Builder { get; private set; }

		public string Id { get; private set; }

		public Type Type { get; private set; }
	}
}
