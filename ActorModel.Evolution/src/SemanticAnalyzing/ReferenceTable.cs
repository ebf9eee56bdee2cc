/*
 * Symbol table for one scope: its own locals plus variables copied from an enclosing table. When
 * Ids collide, own locals win both in Variables and in ResolveBuilder, so a local shadows an outer
 * variable.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ActorModel.Evolution.SemanticAnalyzing
{
	public class ReferenceTable
	{
		/// <summary>
		/// Empty is plain null, so testing against it is a null check.
		/// </summary>
		public const ReferenceTable Empty = null;

		private readonly ICollection<LocalVariable> _locals = new Collection<LocalVariable>();
		private readonly ICollection<LocalVariable> _uppers = new Collection<LocalVariable>();

		public IEnumerable<LocalVariable> Variables
		{
			get
			{
				var variables = new Collection<LocalVariable>();
				foreach (var variable in _locals)
				{
					variables.Add(variable);
				}

				foreach (var upper in _uppers)
				{
					// Skipping Ids already listed is what lets a local hide an outer variable.
					if (!variables.Any(variable => variable.Id == upper.Id))
					{
						variables.Add(upper);
					}
				}

				return variables;
			}
		}

		public void AddLocal(LocalVariable variable)
		{
			_locals.Add(variable);
		}

		public bool IsDefined(string id)
		{
			return Variables.Any(variable => variable.Id == id);
		}

		public bool IsDefinedLocal(string id)
		{
			return _locals.Any(variable => variable.Id == id);
		}

		public void MergeWith(ReferenceTable table)
		{
			// Copies a snapshot of the other table, so variables it gains later stay unseen here.
			// Duplicate Ids within one list make SingleOrDefault in ResolveBuilder throw.
			foreach (var variable in table.Variables)
			{
				_uppers.Add(variable);
			}
		}

		/// <summary>
		/// Returns null when the id is in neither list.
		/// </summary>
		public System.Reflection.Emit.LocalBuilder ResolveBuilder(string id)
		{
			var local = _locals.SingleOrDefault(variable => variable.Id == id);
			if (local == null)
			{
				var upper = _uppers.SingleOrDefault(variable => variable.Id == id);
				if (upper == null)
				{
					return null;
				}

				return upper.Builder;
			}

			return local.Builder;
		}
	}
}
