/*
 * Tracks the variables visible in one scope: those added here with AddLocal, plus those copied
 * from another table by MergeWith. Lookups check this table's own locals before the copied ones,
 * so a local hides a copied variable with the same Id.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection.Emit;

namespace CellularAutomaton.Evolution.SemanticAnalyzing
{
    public class ReferenceTable
    {
        public const ReferenceTable Empty = null;
        private readonly ICollection<LocalVariable> locals = new Collection<LocalVariable>();
        private readonly ICollection<LocalVariable> uppers = new Collection<LocalVariable>();

        public IEnumerable<LocalVariable> Variables
        {
            get
            {
                // Locals come first, and an upper is added only if its Id is not already present,
                // so each copied name appears once and locals shadow it.
                var concated = new Collection<LocalVariable>();
                foreach (var local in locals)
                {
                    concated.Add(local);
                }
                foreach (var upper in uppers)
                {
                    if (!concated.Any(variable => variable.Id == upper.Id))
                    {
                        concated.Add(upper);
                    }
                }

                return concated;
            }
        }

        public void AddLocal(LocalVariable variable)
        {
            locals.Add(variable);
        }


        public bool IsDefined(string id)
        {
            return Variables.Any(variable => variable.Id == id);
        }

        public bool IsDefinedLocal(string id)
        {
            return locals.Any(variable => variable.Id == id);
        }

        /// <summary>
        /// Copies the other table's combined view, so that table's own uppers come along too.
        /// </summary>
        public void MergeWith(ReferenceTable table)
        {
            foreach (var variable in table.Variables)
            {
                uppers.Add(variable);
            }
        }

        public LocalBuilder ResolveBuilder(string id)
        {
            // SingleOrDefault throws InvalidOperationException if one list holds two entries with
            // this Id. Null is returned when neither list has the Id.
            var local = locals.SingleOrDefault(variable => variable.Id == id);
            if (local == null)
            {
                var upper = uppers.SingleOrDefault(variable => variable.Id == id);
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
