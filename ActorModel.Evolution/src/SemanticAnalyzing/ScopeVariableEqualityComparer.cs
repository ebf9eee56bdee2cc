/*
 * Treats two variables as equal when their Id strings match, ignoring type and builder; a null Id
 * hashes to 0.
 */
using System.Collections.Generic;

namespace ActorModel.Evolution.SemanticAnalyzing
{
	public class ScopeVariableEqualityComparer : IEqualityComparer<LocalVariable>
	{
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
