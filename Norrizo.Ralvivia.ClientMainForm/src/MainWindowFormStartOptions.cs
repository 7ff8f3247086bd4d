/*
 * Holds startup options as public mutable fields: a list of server descriptions, client behaviour
 * flags and preference visibility flags, each with a default value.
 */
using System.Collections.Generic;
using Norrizo.Ralvivia.Communication;

namespace Norrizo.Ralvivia.ClientMainForm {
    public class MainWindowFormStartOptions {
        /// <summary>
        /// Starts as an empty list, so callers can add entries without a null check.
        /// </summary>
        public List<ServerDescription> ServerDescriptions = new List<ServerDescription>();

        //CLIENT
        public bool Hidden = false;
        public bool Light = false;
        public bool ReadOnly = false;
        public bool Debug = false;
        /// <summary>
        /// From here on the client flags default to true, unlike the flags above, which default to
        /// false.
        /// </summary>
        public bool ShowUpdaterOptions = true;
        public bool EnableExternalListener = true;
        public bool StartRuleSetClientAddOns = true;

        //PREFERENCES
        public bool PreferencesProxyVisible = true;
        public bool PreferencesTCPPortVisible = true;
        public bool PreferencesLanguageVisible = true;
        public bool PreferencesSizeVisible = true;
        public bool PreferencesDebugVisible = true;
    }
}
