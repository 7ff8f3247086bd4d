using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.TypedRuleSet;
using System;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Communication
{

    /// <summary>
    /// Implementation of IKindBaptizer interface. It is used for the management of Kind name
    /// (Replace it by the alterative name, alterative header indicated in the guiVertex if exist or vice versa
    /// </summary>
    /// <remarks>
    /// Instantiate this class if you want to name known nodes of your ruleset.
    /// </remarks>
    public class KindBaptizer : IKindBaptizer, IDisposable
    {
        private List<Config> rsConfigs = new List<Config>();
        private Role rsRole;

        /// <summary>
        /// This class resolves Kind names by searching in
        /// a typed ruleset.
        /// </summary>
        /// <param name="rsRole">A typed ruleset (possibly the "default" config one).</param>
        public KindBaptizer(Role rsRole)
        {
            this.rsRole = rsRole;
            foreach (ConfigPriority confPriority in rsRole.ConfigPriorities)
            {
                if (confPriority.Config != null)
                {
                    rsConfigs.Add(confPriority.Config);
                }
            }
            if (rsConfigs.Count == 0)
            {
                rsConfigs.Add(this.rsRole.TypedRuleSet.Root.Config);
            }
        }

        /// <summary>
        /// Create a KindBaptizer instance using a TypedRuleSet
        /// </summary>
        /// <param name="ruleSet">The TypedRuleSet containing the possibly "named" kinds</param>
        public KindBaptizer(TypedRuleSet.TypedRuleSet ruleSet)
        {
            this.rsRole = null;
            rsConfigs.Add(ruleSet.Root.Config);
        }

        /// <summary>
        /// Return the name of a Kind instance
        /// </summary>
        /// <param name="kind">The instantiated kind</param>
        /// <returns>The name of the kind</returns>
        public string GetName(Data.Kind kind, IGuiVertex guiVertex, BaseTransaction transaction)
        {
            string name = null;
            if (guiVertex != null)
            {
                name = guiVertex.GetAlternativeName(kind, transaction);
            }

            // An alternative name from the GUI vertex takes precedence; the rule set config is
            // only consulted when it returns null.
            return name ?? getName(kind.GetCode(transaction));
        }

        /// <summary>
        /// The first config defining the code wins; null when no config knows it.
        /// </summary>
        private string getName(string kindCode)
        {
            foreach (Config rsConfig in rsConfigs)
            {
                TypedRuleSet.Kind tKind = rsConfig.Kind(kindCode);
                if (tKind != null)
                {
                    return tKind.Name;
                }
            }

            return null;
        }
        /// <summary>
        /// Return the header of a Kind instance
        /// </summary>
        /// <param name="kind">The instantiated kind</param>
        /// <returns>The header of the kind</returns>
        public string GetHeader(Data.Kind kind, IGuiVertex guiVertex, BaseTransaction transaction)
        {
            string name = null;
            if (guiVertex != null)
            {
                name = guiVertex.GetAlternativeHeader(kind, transaction);
            }

            return name ?? getHeader(kind.GetCode(transaction));
        }

        private string getHeader(string kindCode)
        {
            foreach (Config rsConfig in rsConfigs)
            {
                TypedRuleSet.Kind tKind = rsConfig.Kind(kindCode);
                if (tKind != null)
                {
                    // Falls back to the kind code when the config gives no header, so a known kind
                    // always has a header.
                    return tKind.Header ?? tKind.Code;
                }
            }

            return null;
        }
        /// <summary>
        /// Return the plural name of a Kind
        /// </summary>
        /// <param name="kind">The Kind</param>
        /// <returns>The plural name of the Kind</returns>
        public string GetPlural(Data.Kind kind, BaseTransaction transaction)
        {
            // Unlike name and header, the plural form has no GUI vertex override.
            return getPlural(kind.GetCode(transaction));
        }

        private string getPlural(string kindCode)
        {
            foreach (Config rsConfig in rsConfigs)
            {
                TypedRuleSet.Kind tKind = rsConfig.Kind(kindCode);
                if (tKind != null)
                {
                    return tKind.GroupingNodeLabel;
                }
            }

            return null;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clearing the configs makes later lookups return null instead of throwing.
                rsConfigs.Clear();
            }
        }
        #endregion
    }
}
