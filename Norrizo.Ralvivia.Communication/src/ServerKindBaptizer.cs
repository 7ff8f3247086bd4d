/*
 * Looks up the display name, header and plural label of a kind by its code, in the root config of
 * the typed rule set given at construction. Each lookup has two public overloads: one reads the
 * code straight from a WritableNodeSet kind, and the other reads it from a Data kind within a
 * transaction. Both reduce to the same private search by code. The fallbacks differ: an unknown
 * code yields the code itself as the name, but null as the header or plural. Dispose empties the
 * config list, after which every lookup takes its fallback.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Communication
{
    /// <summary>
    /// Baptizer for Kinds in ServerRuleSet.
    /// </summary>
    public class ServerKindBaptizer : IKindBaptizer, IDisposable
    {
        /// <summary>
        /// Scanned in order, and the first config that knows the code wins. The constructor adds
        /// just the rule set's root config.
        /// </summary>
        private List<Config> rsConfigs = new List<Config>();

        public ServerKindBaptizer(TypedRuleSet.TypedRuleSet ruleSet) 
        {
                rsConfigs.Add(ruleSet.Root.Config);
        }

        public string GetName(WritableNodeSet.Kind kind, IGuiVertex guiVertex)
        {
            return getName(kind.Code);
        }
        public string GetName(Norrizo.Ralvivia.Data.Kind kind, IGuiVertex guiVertex, BaseTransaction transaction)
        {
            return getName(kind.GetCode(transaction));
        }
        /// <summary>
        /// An unknown code is returned unchanged. For example, "INV" with no matching kind gives
        /// "INV".
        /// </summary>
        private string getName(string kindCode)
        {
            foreach (Config rsConfig in rsConfigs)
            {
                TypedRuleSet.Kind k = rsConfig.Kind(kindCode);
                if (k != null)
                {
                    return k.Name;
                }
            }
            return kindCode;
        }

        public string GetHeader(WritableNodeSet.Kind kind, IGuiVertex guiVertex)
        {
            return getHeader(kind.Code);
        }
        public string GetHeader(Norrizo.Ralvivia.Data.Kind kind, IGuiVertex guiVertex, BaseTransaction transaction)
        {
            return getHeader(kind.GetCode(transaction));
        }
        
        private string getHeader(string kindCode)
        {
            foreach (Config rsConfig in rsConfigs)
            {
                TypedRuleSet.Kind k = rsConfig.Kind(kindCode);
                if (k != null)
                {
                    // A kind without a header shows its code instead. Null is returned only when
                    // no config knows the code.
                    return k.Header ?? k.Code;
                }
            }
            return null;
        }

        public string GetPlural(WritableNodeSet.Kind kind)
        {
            return getPlural(kind.Code);
        }
        public string GetPlural(Norrizo.Ralvivia.Data.Kind kind, BaseTransaction transaction)
        {
            return getPlural(kind.GetCode(transaction));
        }
        private string getPlural(string kindCode)
        {
            foreach (Config rsConfig in rsConfigs)
            {
                TypedRuleSet.Kind k = rsConfig.Kind(kindCode);
                if (k != null)
                {
                    // The plural is the kind's GroupingNodeLabel, which may itself be null.
                    return k.GroupingNodeLabel;
                }
            }
            return null;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Once the list is cleared, getName returns the bare code, and getHeader and getPlural
        /// return null.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                rsConfigs.Clear();
            }
        }
    }
}
