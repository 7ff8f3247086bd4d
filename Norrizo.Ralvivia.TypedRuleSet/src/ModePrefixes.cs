/*
 * Wraps the ModePrefix items of a TypedRuleSet, exposing their contributors and values, setting
 * one value on every item within a single buffered send, and sorting by value.
 */
#region Using directives

using System.Collections;
using System.Collections.Generic;
using System.Xml.XPath;
using Norrizo.Tools.Common;

#endregion

// ReSharper disable InconsistentNaming

namespace Norrizo.Ralvivia.TypedRuleSet {
    public class ModePrefixes: __TypedRuleSetObjectList<ModePrefix> {

        internal ModePrefixes (TypedRuleSet typedRuleSet, UniqueLinkedList<ModePrefix> enumerator)
            : base (typedRuleSet, enumerator) {
        }

        internal ModePrefixes (TypedRuleSet typedRuleSet, List<ModePrefix> enumerator)
            : base (typedRuleSet, enumerator) {
        }

        /// <summary>
        /// Lazily yields each item's Contributor in list order, so nothing is read until
        /// enumeration.
        /// </summary>
        public IEnumerable<__TypedRuleSetObject> Contributors {
            get {
                foreach (var modePrefix in this) {
                    yield return modePrefix.Contributor;
                }
            }
        }

        /// <summary>
        /// Builds a new list on every access, so editing it leaves the items unchanged.
        /// </summary>
        public List<string> Values {
            get {
                var list = new List<string> ();
                foreach (var modePrefix in this)
                    list.Add (modePrefix.Value);
                return list;
            }
        }

        public void SetValueAcrossList (string value) {
            // Every assignment happens while the buffer is open, followed by one Send call.
            using (var buffer = new TypedRuleSetBuffer (typedRuleSet)) {
                foreach (var modePrefix in this)
                    modePrefix.Value = value;
                buffer.Send ();
            }
        }

        public ModePrefixes SortByValue () {
            // string.Compare is culture-sensitive and orders null values before any string.
            return (ModePrefixes)Sort ((modePrefix1, modePrefix2) => string.Compare (modePrefix1.Value, modePrefix2.Value));
        }
    }
}
