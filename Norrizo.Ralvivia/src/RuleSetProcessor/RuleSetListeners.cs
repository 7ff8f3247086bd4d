using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.RuleSetProcessor
{
    /// <summary>
    /// This class contains all listeners plugged on a rule set
    /// </summary>
    public class RuleSetListeners : IDisposable
    {
        #region Private members

        private TypedRuleSet.TypedRuleSet ruleSet;
        private WayProcessor wayProcessor;
        private ServerRuleSetValidator serverRuleSetValidator;
        private RootInitializer rootInitializer;
        private NodeSetKindUpdaterPlugger nodeSetKindUpdaterPlugger;
        private ServerKindModifier serverKindModifier;
        private ServerMiscModifier serverMiscModifier;
        private ServerEdgeSpecializer serverEdgeSpecializer;
        private WayModifier wayModifier;
        private ViewModifier viewModifier;
        private ServerBusinessLogicListener serverBusinessLogicListener;
        private List<IServerAddon> serverAddons;

        #endregion

        #region Public members

        /// <summary>
        /// Gets the rule set
        /// </summary>
        public TypedRuleSet.TypedRuleSet RuleSet
        {
            get { return ruleSet; }
        }

        /// <summary>
        /// Gets the way processor
        /// </summary>
        public WayProcessor WayProcessor
        {
            get { return wayProcessor; }
        }

        /// <summary>
        /// Gets the server rule set validator
        /// </summary>
        internal ServerRuleSetValidator ServerRuleSetValidator
        {
            get { return serverRuleSetValidator; }
        }

        /// <summary>
        /// Gets the root initializer
        /// </summary>
        public RootInitializer RootInitializer
        {
            get { return rootInitializer; }
        }

        /// <summary>
        /// Gets the broadcast way explorer
        /// </summary>
        public BroadcastWayExplorer.BroadcastWayExplorer BroadcastWayExplorer
        {
            // This dereferences the root initializer, so it throws a NullReferenceException on an
            // instance made only through the constructor or after Dispose.
            get { return rootInitializer.BroadcastWayExplorer; }
        }

        /// <summary>
        /// Gets the kind modifier
        /// </summary>
        internal NodeSetKindUpdaterPlugger KindModifier
        {
            get { return nodeSetKindUpdaterPlugger; }
        }

        /// <summary>
        /// Gets the serverKindModifier
        /// </summary>
        internal ServerKindModifier ServerKindModifier
        {
            get { return serverKindModifier; }
        }

        /// <summary>
        /// Gets the serverMiscModifier
        /// </summary>
        internal ServerMiscModifier ServerMiscModifier
        {
            get { return serverMiscModifier; }
        }

        /// <summary>
        /// Gets the edge specializer
        /// </summary>
        internal ServerEdgeSpecializer ServerEdgeSpecializer
        {
            get { return serverEdgeSpecializer; }
        }

        /// <summary>
        /// Gets the way modifier
        /// </summary>
        internal WayModifier WayModifier
        {
            get { return wayModifier; }
        }

        /// <summary>
        /// Gets the view modifier
        /// </summary>
        internal ViewModifier ViewModifier
        {
            get { return viewModifier; }
        }

        /// <summary>
        /// Gets the server business logic listener
        /// </summary>
        internal ServerBusinessLogicListener ServerBusinessLogicListener
        {
            get { return serverBusinessLogicListener; }
        }

        /// <summary>
        /// Gets the server addons
        /// </summary>
        public IEnumerable<IServerAddon> ServerAddons
        {
            // This returns the same list that the class holds. It is null for a new solution and
            // after Dispose.
            get { return this.serverAddons; }
        }


        #endregion

        /// <summary>
        /// Construct a new instance of the RuleSetListeners
        /// </summary>
        public RuleSetListeners(TypedRuleSet.TypedRuleSet ruleSet)
        {
            // Only the rule set is stored here; every listener stays null until PlugServerModifier
            // fills it, so an instance built this way returns null from the listener getters.
            this.ruleSet = ruleSet;
        }

        /// <summary>
        /// Plugs the modifier that processes the client part 
        /// </summary>
        /// <param name="ruleSet">the rule set</param>
        public static void PlugClientModifier(TypedRuleSet.TypedRuleSet ruleSet)
        {
            // The client side gets only the kind updater. No reference to it is kept, so this
            // class never releases it.
            new NodeSetKindUpdaterPlugger(ruleSet);
        }

        /// <summary>
        /// Plugs the listeners that process the server part 
        /// </summary>
        /// <param name="ruleSet">the rule set</param>
        /// <param name="applicationType">the running application type</param>
        /// <param name="serverMode">the server mode either create a new document or open an existing one</param>
        /// <param name="enableBusinessLogicProcessor">whether to enable the business logic processor</param>
        public static RuleSetListeners PlugServerModifier(
            TypedRuleSet.TypedRuleSet ruleSet,
            ApplicationType applicationType,
            ServerMode serverMode,
            bool enableBusinessLogicProcessor)
        {
            Norrizo.Tools.Common.PerfWatcher perfWatcher = new Norrizo.Tools.Common.PerfWatcher();

            // Each call builds a new instance with its own set of listeners on the given rule set;
            // calling twice plugs a second set.
            RuleSetListeners ruleSetListeners = new RuleSetListeners(ruleSet);

            ruleSetListeners.rootInitializer = new RootInitializer(ruleSet, applicationType);
            ruleSetListeners.serverEdgeSpecializer = new ServerEdgeSpecializer(ruleSet);
            ruleSetListeners.serverRuleSetValidator = new ServerRuleSetValidator(ruleSet);
            ruleSetListeners.nodeSetKindUpdaterPlugger = new NodeSetKindUpdaterPlugger(ruleSet);
            ruleSetListeners.serverKindModifier = new ServerKindModifier(ruleSet);
            ruleSetListeners.serverMiscModifier = new ServerMiscModifier(ruleSet);
            ruleSetListeners.wayProcessor = new WayProcessor(ruleSet);
            // The way modifier and the view modifier share the one way processor built just above,
            // so it has to exist before either of them.
            ruleSetListeners.wayModifier = new WayModifier(ruleSet, ruleSetListeners.wayProcessor);
            ruleSetListeners.viewModifier = new ViewModifier(ruleSet, ruleSetListeners.wayProcessor);
            // This reads the business logic processor from the root initializer, so the root
            // initializer must be created before this line.
            ruleSetListeners.serverBusinessLogicListener =
                    new ServerBusinessLogicListener(ruleSet, ruleSetListeners.RootInitializer.BusinessLogicProcessor);

            // Add-ons are plugged only when an existing document is opened; for a new solution
            // serverAddons stays null, so ServerAddons then returns null rather than an empty
            // sequence.
            if (serverMode != ServerMode.NewSolution)
            {
                ruleSetListeners.serverAddons = ServerPlugger.PlugExternalServerAddons(ruleSet, serverMode);
            }

            // The enabled flag is set only after every listener and add-on is plugged, and it is
            // set on every call, both to true and to false.
            ruleSetListeners.rootInitializer.BusinessLogicProcessor.Enabled = enableBusinessLogicProcessor;

            return ruleSetListeners;
        }

        /// <summary>
        /// Release remaining members
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Release remaining members
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // With disposing false nothing is released. Each field is set to null once it is
            // released, so a second Dispose does nothing.
            if (disposing == true)
            {
                // Dispose the root initializer
                if (rootInitializer != null)
                {
                    // The root initializer goes first. From here on BroadcastWayExplorer and the
                    // business logic processor can no longer be reached through this object.
                    rootInitializer.Dispose();
                    rootInitializer = null;
                }

                if (serverMiscModifier != null)
                {
                    serverMiscModifier.Dispose();
                    serverMiscModifier = null;
                }

                // Remove the server edge specializer
                if (serverEdgeSpecializer != null)
                {
                    serverEdgeSpecializer.Dispose();
                    serverEdgeSpecializer = null;
                }

                // Remove the server rule set validator
                if (serverRuleSetValidator != null)
                {
                    serverRuleSetValidator.Dispose();
                    serverRuleSetValidator = null;
                }

                // Remove the kind modifier
                if (nodeSetKindUpdaterPlugger != null)
                {
                    nodeSetKindUpdaterPlugger.Dispose();
                    nodeSetKindUpdaterPlugger = null;
                }

                // Remove the server kind modifier
                if (serverKindModifier != null)
                {
                    serverKindModifier.Dispose();
                    serverKindModifier = null;
                }

                // Remove the way modifier
                if (wayModifier != null)
                {
                    wayModifier.Dispose();
                    wayModifier = null;
                }

                // Remove the view modifier
                if (viewModifier != null)
                {
                    viewModifier.Dispose();
                    viewModifier = null;
                }

                // Remove the server business logic listener
                if (serverBusinessLogicListener != null)
                {
                    serverBusinessLogicListener.Dispose();
                    serverBusinessLogicListener = null;
                }

                // Remove the server addons
                if (serverAddons != null)
                {
                    // Clearing also empties any reference earlier obtained from ServerAddons,
                    // because that property hands out this same list.
                    serverAddons.Clear();
                    serverAddons = null;
                }
            }
        }
    }
}
