/*
 * Records a declared local by name, type and emitted LocalBuilder, with a comparer that treats two
 * records as equal when their names match.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;

namespace CellularAutomaton.Evolution.SemanticAnalyzing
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

    public class ScopeVariableEqualityComparer : IEqualityComparer<LocalVariable>
    {
        /// <summary>
        /// Only Id counts, so two variables with the same name but different types or builders
        /// compare equal.
        /// </summary>
        public bool Equals(LocalVariable x, LocalVariable y)
        {
            return x.Id == y.Id;
        }

        public int GetHashCode(LocalVariable obj)
        {
            return obj.Id == null ? 0 : obj.Id.GetHashCode();
        }
    }
}
