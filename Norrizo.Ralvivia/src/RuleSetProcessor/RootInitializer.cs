/*
 * Builds and refreshes the services derived from a typed rule set: expressions, default values,
 * broadcast and GUI explorers, label naming, label styles, icons and business logic, followed by a
 * naming check. The constructor runs these once, first in a writable transaction that is checked
 * and committed, then in a readable transaction, and logs and rethrows any
 * ApplicationErrorException. It then registers five handlers on the global root, each rebuilding a
 * subset of the services in the transaction of the triggering event and each starting by applying
 * a fresh constraints graph. Dispose releases the services and the events manager.
 */
using System;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.BusinessLogicProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.BroadcastWayExplorer;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using System.Windows.Forms;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Expression;
using System.Xml.Xsl;


namespace Norrizo.Ralvivia.RuleSetProcessor
{
	public class RootInitializer : IDisposable
	{
		/// <summary>
		/// Read through the rule set on every access rather than stored.
		/// </summary>
		public WritableNodeSet.WritableNodeSet WritableNodeSet { get { return RuleSet.WritableNodeSet; } }
		public readonly TypedRuleSet.TypedRuleSet RuleSet;
		EventsManager eventsManager;
		BusinessLogicProcessor.BusinessLogicProcessor businessLogicProcessor;
		public BusinessLogicProcessor.BusinessLogicProcessor BusinessLogicProcessor { get { return businessLogicProcessor; } }
		BroadcastWayExplorer.BroadcastWayExplorer broadcastWayExplorer;
		public BroadcastWayExplorer.BroadcastWayExplorer BroadcastWayExplorer { get { return broadcastWayExplorer; } }
		GuiWayExplorer guiWayExplorer;
		NodeLabelBaptizer nodeLabelBaptizer;
		public NodeLabelBaptizer NodeLabelBaptizer { get { return nodeLabelBaptizer; } }
		NodeLabelStyleManager nodeLabelStyleManager;
		public NodeLabelStyleManager NodeLabelStyleManager { get { return nodeLabelStyleManager; } }
		IconProcessor iconProcessor;
		public IconProcessor IconProcessor { get { return iconProcessor; } }
		/// <summary>
		/// Decides the fillInDisplayedKindWithWait flag of each GUI Build: true only for a server
		/// application.
		/// </summary>
		ApplicationType applicationType;


		/// <summary>
		/// Errors raised as ApplicationErrorException during setup are logged and thrown again,
		/// so no partly built object is handed out.
		/// </summary>
		public RootInitializer(TypedRuleSet.TypedRuleSet ruleSet, ApplicationType applicationType)
		{
			this.RuleSet = ruleSet;
			eventsManager = new EventsManager();
			this.applicationType = applicationType;
			try
			{

				PerfWatcher perfWatcher = new PerfWatcher();
				// Expressions are loaded before DefaultValuesParser runs with
				// RuleSet.ExpressionParser, the same order every handler that does both keeps;
				// constraints are checked before the commit.
				using (WritableUsableTransaction transaction = new WritableUsableTransaction(WritableNodeSet.NodeSet, SQLCheckBehaviour.Enabled))
				{
					
					//On commence par charger toutes les expressions pour le moteur de cálcul
					GetterExpressionsLoader.LoadAndParse(RuleSet, ErrorBehavior.JustPrint);
					perfWatcher.TraceAndLog("RootInitializer_ctor().GetterExpressionsLoader.Load()");

					//On calcule ensuite les valeurs par défaut
					DefaultValuesParser.Parse(WritableNodeSet, RuleSet.ExpressionParser, transaction, ErrorBehavior.JustPrint);

					perfWatcher.TraceAndLog("RootInitializer_ctor().DefaultValuesParser.Parse()");

					//on vérifie les contraintes
					transaction.CheckConstraints();

					//N'est jamais rollback car modif de variables en mémoire communes aux sessions
					transaction.Commit();
				}

				// Order matters in this block: the GUI explorer's Init provides the RsBaseKinds
				// read by the baptizer, the style manager and the icon processor, and Build comes
				// after them because it receives the baptizer.
				using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
				{
					broadcastWayExplorer = new BroadcastWayExplorer.BroadcastWayExplorer(ruleSet, transaction);
					perfWatcher.TraceAndLog("RootInitializer_ctor().BroadcastWayExplorer_ctor()");


					guiWayExplorer = new GuiWayExplorer(RuleSet);
					guiWayExplorer.Init(transaction);
					perfWatcher.TraceAndLog("RootInitializer_ctor().GuiWayExplorer_ctor()&Init()");

					nodeLabelBaptizer = new NodeLabelBaptizer(RuleSet);
					// The baptizer is installed as the node set's NodeBaptizer before its own Init
					// runs.
					this.WritableNodeSet.NodeSet.NodeBaptizer = nodeLabelBaptizer;
					nodeLabelBaptizer.Init(guiWayExplorer.RsBaseKinds, ErrorBehavior.JustPrint);
					perfWatcher.TraceAndLog("RootInitializer_ctor().NodeLabelBaptizer_ctor()&Init()");

					nodeLabelStyleManager = new NodeLabelStyleManager(RuleSet);
					// Labels use Arial at size 8, here and in every handler that reinitialises the
					// style manager.
					nodeLabelStyleManager.Init(guiWayExplorer.RsBaseKinds, "Arial", 8, ErrorBehavior.JustPrint);
					perfWatcher.TraceAndLog("RootInitializer_ctor().NodeLabelStyleManager_ctor()&Init()");

					iconProcessor = new IconProcessor(RuleSet, null);
					iconProcessor.Init(guiWayExplorer.RsBaseKinds, ErrorBehavior.JustPrint);
					perfWatcher.TraceAndLog("RootInitializer_ctor().IconProcessor_ctor()&Init()");
					// Recomputed the same way in each handler that rebuilds the GUI ways.
					bool fillInDisplayedKindWithWait = applicationType == ApplicationType.Server;
					guiWayExplorer.Build(nodeLabelBaptizer, ErrorBehavior.JustPrint, fillInDisplayedKindWithWait);
					perfWatcher.TraceAndLog("RootInitializer_ctor().guiWayExplorer.Build()");

					businessLogicProcessor = new BusinessLogicProcessor.BusinessLogicProcessor(RuleSet);
					using (Log.RalviviaDebugIndentor("rootInitializer.InitBusinessLogicProcessor()"))
					{
						// Passed false here, whereas every update handler passes true.
						businessLogicProcessor.Init(ErrorBehavior.JustPrint, transaction, false);
					}
					perfWatcher.TraceAndLog("RootInitializer_ctor().BusinessLogicProcessor_ctor()&Init()");
					//Vérification du nommage des méthodes et Gets de la table wNodes
					NamingChecker.Check(RuleSet, ErrorBehavior.JustPrint);
				}
			}
			catch (ApplicationErrorException e)
			{
				Log.RalviviaError("RootInitializer error: " + e);
				throw;
			}
			// Handlers are registered only after the setup succeeded, so a failed construction
			// leaves no callbacks on the root; each event name maps to one handler below.
			eventsManager.Register(RuleSet.Global.Root, "AfterUpdateInit", new RootGlobal.EventWithParametersDelegate(Root_AfterUpdateInit));
			eventsManager.Register(RuleSet.Global.Root, "AfterUpdateInitBusinessLogic", new RootGlobal.EventWithParametersDelegate(Root_AfterUpdateInitBusinessLogic));
			eventsManager.Register(RuleSet.Global.Root, "AfterUpdateInitExpressions", new RootGlobal.EventWithParametersDelegate(Root_AfterUpdateInitExpressions));
			eventsManager.Register(RuleSet.Global.Root, "AfterUpdateInitIcons", new RootGlobal.EventWithParametersDelegate(Root_AfterUpdateInitIcons));
			eventsManager.Register(RuleSet.Global.Root, "AfterUpdateInitWays", new RootGlobal.EventWithParametersDelegate(Root_AfterUpdateInitWays));

		}

		/// <summary>
		/// Full rebuild after a root update: the constructor's steps, but all in the event's
		/// transaction without a constraint check or commit, with the existing explorers and
		/// services reinitialised rather than recreated.
		/// </summary>
		void Root_AfterUpdateInit(Root root, string[] parameters, EventContextArgs advancedDetails)
		{
			PerfWatcher perfWatcher = new PerfWatcher();
			ErrorBehavior errorBehavior = ErrorBehavior.JustPrint;
			BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;


			//Mis à jour des références dans la contraintes
			ConstraintsGraph constraintsGraph = new ConstraintsGraph(WritableNodeSet, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
			constraintsGraph.ApplyOnNodeSet(advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInit().ConstraintsGraph_ctor()&ApplyOnNodeSet()");


			//Chargement des expressions du moteur de calcul
			GetterExpressionsLoader.LoadAndParse(RuleSet, errorBehavior);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInit().GetterExpressionsLoader.Load()");

			//Mise à jour des valeurs par défaut
			DefaultValuesParser.Parse(WritableNodeSet, RuleSet.ExpressionParser, transaction, errorBehavior);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInit().DefaultValuesParser.Parse()");


			// Unlike its constructor, the broadcast explorer's Init receives the ErrorBehavior.
			broadcastWayExplorer.Init(transaction, errorBehavior);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInit().broadcastWayExplorer.Init()");

			guiWayExplorer.Init(transaction);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInit().guiWayExplorer.Init()");

			nodeLabelBaptizer.Init(guiWayExplorer.RsBaseKinds, errorBehavior);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInit().nodeLabelBaptizer.Init()");

			nodeLabelStyleManager.Init(guiWayExplorer.RsBaseKinds, "Arial", 8, errorBehavior);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInit().nodeLabelStyleManager.Init()");

			iconProcessor.Init(guiWayExplorer.RsBaseKinds, errorBehavior);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInit().iconProcessor.Init()");
			bool fillInDisplayedKindWithWait = applicationType == ApplicationType.Server;
			guiWayExplorer.Build(nodeLabelBaptizer, errorBehavior, fillInDisplayedKindWithWait);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInit().guiWayExplorer.Build()");

			using (Log.RalviviaDebugIndentor("rootInitializer.InitBusinessLogicProcessor()"))
			{
				// Passed true, while the constructor passes false.
				businessLogicProcessor.Init(errorBehavior, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction, true);
			}
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInit().businessLogicProcessor.Init()");


			//Vérification du nommage des méthodes et Gets de la table wNodes
			NamingChecker.Check(RuleSet, ErrorBehavior.JustPrint);
		}

		/// <summary>
		/// Refreshes constraint references and business logic only; expressions, ways, labels and
		/// icons keep their current state.
		/// </summary>
		void Root_AfterUpdateInitBusinessLogic(Root root, string[] parameters, EventContextArgs advancedDetails)
		{
			PerfWatcher perfWatcher = new PerfWatcher();
			ErrorBehavior errorBehavior = ErrorBehavior.JustPrint;

			//Mis à jour des références dans la contraintes
			ConstraintsGraph constraintsGraph = new ConstraintsGraph(WritableNodeSet, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
			constraintsGraph.ApplyOnNodeSet(advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInitBusinessLogic().ConstraintsGraph_ctor()&ApplyOnNodeSet()");
			using (Log.RalviviaDebugIndentor("rootInitializer.InitBusinessLogicProcessor()"))
			{
				businessLogicProcessor.Init(errorBehavior, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction, true);
			}
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInitBusinessLogic().businessLogicProcessor.Init()");
		}


		/// <summary>
		/// Reloads expressions and then recomputes default values in the event transaction, leaving
		/// explorers, labels, icons and business logic untouched.
		/// </summary>
		void Root_AfterUpdateInitExpressions(Root root, string[] parameters, EventContextArgs advancedDetails)
		{
			PerfWatcher perfWatcher = new PerfWatcher();
			ErrorBehavior errorBehavior = ErrorBehavior.JustPrint;

			//Mis à jour des références dans la contraintes
			ConstraintsGraph constraintsGraph = new ConstraintsGraph(WritableNodeSet, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
			constraintsGraph.ApplyOnNodeSet(advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInitExpressions().ConstraintsGraph_ctor()&ApplyOnNodeSet()");

			//Chargement des expressions du moteur de calcul
			GetterExpressionsLoader.LoadAndParse(RuleSet, errorBehavior);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInitExpressions().GetterExpressionsLoader.Load()");

			BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
			//Mise à jour des valeurs par défaut
			DefaultValuesParser.Parse(WritableNodeSet, RuleSet.ExpressionParser, transaction, errorBehavior);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInitExpressions().DefaultValuesParser.Parse()");

		}

		/// <summary>
		/// Rebuilds icons from the RsBaseKinds the GUI explorer already holds, without
		/// reinitialising the explorer, so icons follow the kinds from its last Init.
		/// </summary>
		void Root_AfterUpdateInitIcons(Root root, string[] parameters, EventContextArgs advancedDetails)
		{
			PerfWatcher perfWatcher = new PerfWatcher();
			ErrorBehavior errorBehavior = ErrorBehavior.JustPrint;

			//Mis à jour des références dans la contraintes
			ConstraintsGraph constraintsGraph = new ConstraintsGraph(WritableNodeSet, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
			constraintsGraph.ApplyOnNodeSet(advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInitIcons().ConstraintsGraph_ctor()&ApplyOnNodeSet()");

			iconProcessor.Init(guiWayExplorer.RsBaseKinds, errorBehavior);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInitIcons().iconProcessor.Init()");



		}

		/// <summary>
		/// The GUI explorer is initialised first, so the baptizer and style manager read the
		/// current RsBaseKinds.
		/// </summary>
		void Root_AfterUpdateInitWays(Root root, string[] parameters, EventContextArgs advancedDetails)
		{
			PerfWatcher perfWatcher = new PerfWatcher();
			ErrorBehavior errorBehavior = ErrorBehavior.JustPrint;


			BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;

			//Mis à jour des références dans la contraintes
			ConstraintsGraph constraintsGraph = new ConstraintsGraph(WritableNodeSet, transaction);
			constraintsGraph.ApplyOnNodeSet(transaction);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInitWays().ConstraintsGraph_ctor()&ApplyOnNodeSet()");



			//explorateur gui et Baptiseurs
			guiWayExplorer.Init(transaction);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInitWays().guiWayExplorer.Init()");
			nodeLabelBaptizer.Init(guiWayExplorer.RsBaseKinds, errorBehavior);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInitWays().nodeLabelBaptizer.Init()");

			nodeLabelStyleManager.Init(guiWayExplorer.RsBaseKinds, "Arial", 8, errorBehavior);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInitWays().nodeLabelStyleManager.Init()");

			// Unlike the full rebuild, icons and business logic are not refreshed here; Build
			// still runs last so it uses the reinitialised baptizer.
			broadcastWayExplorer.Init(advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction, errorBehavior);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInitWays().broadcastWayExplorer.Init()");
			

			bool fillInDisplayedKindWithWait = applicationType == ApplicationType.Server;
			guiWayExplorer.Build(nodeLabelBaptizer, errorBehavior, fillInDisplayedKindWithWait);
			perfWatcher.TraceAndLog("RootInitializer.Root_AfterUpdateInitWays().guiWayExplorer.Build()");
		}

		/// <summary>
		/// Runs the disposing path and suppresses finalisation.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Each non-null field is released and set to null, so a repeated call finds null fields
		/// and does nothing more.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (businessLogicProcessor != null)
				{
					businessLogicProcessor.Dispose();
					businessLogicProcessor = null;
				}
				if (broadcastWayExplorer != null)
				{
					broadcastWayExplorer = null;
				}
				if (guiWayExplorer != null)
				{
					guiWayExplorer.Dispose();
					guiWayExplorer = null;
				}
				if (nodeLabelBaptizer != null)
				{
					nodeLabelBaptizer.Dispose();
					nodeLabelBaptizer = null;
				}
				if (nodeLabelStyleManager != null)
				{
					nodeLabelStyleManager.Dispose();
					nodeLabelStyleManager = null;
				}
				if (iconProcessor != null)
				{
					iconProcessor.Dispose();
					iconProcessor = null;
				}
				if (eventsManager != null)
				{
					eventsManager.Dispose();
					eventsManager = null;
				}
			}
		}
	}

}
