/*
 * Exposes a rule set's external functions as a typed list with derived views. It collects the
 * service base of each function into a new ExternalServiceBases tied to the same rule set, lists
 * the names in iteration order, and sorts through the base class by name.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {
    using System.Collections.Generic;

    using Norrizo.Ralvivia.Expression;
    using Norrizo.Tools.Common;

    public class ExternalFunctions: __TypedRuleSetObjectList<ExternalFunction> {

        /// <summary>
        /// Uses culture-sensitive string.Compare, so a null name sorts before any non-null name.
        /// </summary>
        private static System.Comparison<ExternalFunction> compareByName = delegate(ExternalFunction externalFunction1, ExternalFunction externalFunction2) {
            return string.Compare(externalFunction1.Name,
                                  externalFunction2.Name);
        };

        internal ExternalFunctions(TypedRuleSet typedRuleSet, UniqueLinkedList<ExternalFunction> enumerator) :
            base(typedRuleSet, enumerator) {
        }
        internal ExternalFunctions(TypedRuleSet typedRuleSet, List<ExternalFunction> enumerator) :
            base(typedRuleSet, enumerator) {
        }
    

        public ExternalServiceBases ExternalServiceBases {
            get {
                UniqueLinkedList<ExternalServiceBase>
                    externalServiceBases = new UniqueLinkedList<ExternalServiceBase>();
                // Adds one entry per function in iteration order. The rule set passed on is the
                // one this list was built with.
                foreach (ExternalFunction externalFunction in this) {
                    externalServiceBases.Add(externalFunction.ExternalServiceBase);
                }
                return new ExternalServiceBases(typedRuleSet, externalServiceBases);
            }
        }


        public List<string> Names {
            get {
                List<string> names = new List<string>();
                foreach (ExternalFunction externalFunction in this) {
                    names.Add(externalFunction.Name);
                }
                return names;
            }
        }


        public ExternalFunctions SortByName() {
            // The cast throws InvalidCastException if the base Sort returns anything other than an
            // ExternalFunctions.
            return (ExternalFunctions)this.Sort(compareByName);
        }
    }
}
