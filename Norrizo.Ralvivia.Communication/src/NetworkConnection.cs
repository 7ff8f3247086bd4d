/* NetworkConnection */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Internationalization.Properties;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Communication
{
/// <summary>Active connection of a network application. Provides accces to account management methods.</summary>
public class NetworkConnection : ActiveConnection
{
	#region Fields

	/// <summary>Network application reference.</summary>
	private AccessProxy accessProxy;
	
	/// <summary>User role and top node of the application RuleSet network.</summary>
	private RoleProxy roleProxy;

    /// <summary>
    /// Passed to ConnectRole and copied by Clone.
    /// </summary>
    private bool forceLoginZero = false;

	#endregion Fields

	#region Properties

	public AccessProxy AccessProxy { get { return accessProxy; } }

	/// <summary>Top node of the application RuleSet network</summary>
	public new RoleProxy RoleProxy { get { return roleProxy; } }

	/// <summary>
	/// Null until Connect sets roleProxy and again after Dispose.
	/// </summary>
	public override TypedRuleSet.TypedRuleSet RuleSet { get { return roleProxy == null ? null : roleProxy.RuleSet; } }

	/// <summary>
	/// Forwards to the role proxy, so it needs a successful Connect first.
	/// </summary>
	public int WaitForExecutionInProgress { get { return roleProxy.WaitForExecutionInProgress; } set { roleProxy.WaitForExecutionInProgress = value; } }
	#endregion Properties

    #region  Constructors

	public NetworkConnection(AccessProxy _accessProxy, bool forceLoginZero, bool useThemeSize, GuiSize customSize) : base(useThemeSize, customSize)
	{
		accessProxy = _accessProxy;
        this.forceLoginZero = forceLoginZero;
	}
	
	#endregion  Constructors
	
	#region  Methods

	/// <summary>
	/// Must run after roleProxy is set, because the baptizer is installed on the node set reached
	/// through RuleSet.
	/// </summary>
	protected override void Init(System.Drawing.Icon defaultWindowIcon, BaseTransaction transaction)
	{
		// Initialise certains éléments liés à la connexion
		// Doit être fait avant de charger les differentes clientAddon
		base.Init(defaultWindowIcon, transaction);
		RuleSet.WritableNodeSet.NodeSet.NodeBaptizer = NodeLabelBaptizer;
	}
	
	public override ActiveConnection Clone()
	{
		// The clone shares this access proxy but has no role proxy until its own Connect runs.
		return new NetworkConnection(accessProxy, this.forceLoginZero, UseThemeSize, CustomSize);
	}

	public override List<RoleInfo> GetRoleItems()
	{
		return accessProxy.GetBoundRoles();
	}

	public override TypedRuleSet.TypedRuleSet Connect(RoleInfo role, IProgressReporter progressReporter, ServerDescription serverDescription)
	{
		PerfWatcher pw = new PerfWatcher();

		roleProxy = accessProxy.ConnectRole(role, progressReporter, serverDescription, forceLoginZero);

		// The role proxy is recorded on the shared access proxy next to any others it holds.
		accessProxy.RoleProxies.Add(roleProxy);
		pw.TraceAndLog("NetworkConnection.Connect().ConnectRole() [1/6]");

		RuleSetListeners.PlugClientModifier(RuleSet);
		pw.TraceAndLog("NetworkConnection.Connect().PlugClientModifier() [2/6]");

		// On charge les expressions spéciales qui demandent une transaction
		// Ainsi dans l'afterLoad, les expressions seront déjà chargées
		// Et ne seront pas chargées plusieurs fois
		GetterExpressionsLoader.Load(RuleSet, ErrorBehavior.JustPrint);
		// Loading runs here, before the events are registered and before Init. Parsing waits until
		// step 6, after default values are set.
		pw.TraceAndLog("NetworkConnection.Connect().GetterExpressionsLoader.Load() [3/6]");

		// Both handlers reload and reparse with ThrowError inside the transaction of the raised
		// event.
		eventsManager.Register(RuleSet.Global.Root, "AfterUpdateInit", new TypedRuleSet.Global.RootGlobal.EventWithParametersDelegate(Root_AfterUpdateInit));
		eventsManager.Register(RuleSet.Global.Root, "AfterUpdateInitExpressions", new TypedRuleSet.Global.RootGlobal.EventWithParametersDelegate(Root_AfterUpdateInitExpressions));

		Role = RuleSet.RoleNode;
		using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(RuleSet.WritableNodeSet.NodeSet))
		{
			// Init runs in a read-only transaction that is disposed straight after.
			Init(serverDescription.DefaultWindowIcon, transaction);
		}
		pw.TraceAndLog("NetworkConnection.Connect().Init() [4/6]");

		defaultValuesParserInit(GuiWayExplorer.RsBaseKinds);
		pw.TraceAndLog("NetworkConnection.Connect().defaultValuesParserInit() [5/6]");

		GetterExpressionsLoader.Parse(RuleSet, GuiWayExplorer.RsBaseKinds, ErrorBehavior.JustPrint);
		pw.TraceAndLog("NetworkConnection.Connect().GetterExpressionsLoader.Parse() [6/6]");
			
		// These values and the connected flag are set only after every step above has returned. An
		// exception earlier leaves the connection unmarked; a failure inside
		// defaultValuesParserInit is only logged.
		ServerDescription = serverDescription;

		ConnectionDate = DateTime.Now;

		// don't use gettext : thread with other language
		if (progressReporter != null)
		{
			progressReporter.ReportInfo(new ProgressionInformationsEventArgs(ProgressionInformationsEventArgs.Level.Detail, Resources.ConnectingDone));
		}
		// Déclare la connection comme établie
		connected = true;

		return RuleSet;
	}

	/// <summary>
	/// Parses default values in its own writable transaction and commits only after
	/// CheckConstraints returns. Any exception, including a constraint failure, is logged and
	/// swallowed, so Connect continues.
	/// </summary>
	private void defaultValuesParserInit(IEnumerable<BaseKind> rsBaseKinds)
	{
		PerfWatcher pw;
		try
		{
			pw = new PerfWatcher();
			using (WritableUsableTransaction transaction = new WritableUsableTransaction(RuleSet.WritableNodeSet.NodeSet))
			{
				DefaultValuesParser.Parse(rsBaseKinds, RuleSet.WritableNodeSet, RuleSet.ExpressionParser, transaction, ErrorBehavior.JustPrint);
				pw.TraceAndLog("NetworkConnection.Connect().DefaultValuesParser.Parse()");

				transaction.CheckConstraints();
				transaction.Commit();
			}
		}
		catch (Exception e)
		{
			Log.CodeError(e);
		}
	}
	
	/// <summary>
	/// Unlike the Connect path, this uses the transaction carried by the event and passes no base
	/// kinds; errors are thrown back to whoever raised the event.
	/// </summary>
	private void Root_AfterUpdateInitExpressions(Root root, string[] parameters, EventContextArgs advancedDetails)
	{
		PerfWatcher pw = new PerfWatcher();
		GetterExpressionsLoader.LoadAndParse(root.TypedRuleSet, ErrorBehavior.ThrowError);
		pw.TraceAndLog("NetworkConnection.Root_AfterUpdateInitExpressions().GetterExpressionsLoader.Load()");

		BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
		DefaultValuesParser.Parse(advancedDetails.NodeSetEventArgs.WritableNodeSet, root.TypedRuleSet.ExpressionParser, transaction, ErrorBehavior.ThrowError);
		pw.TraceAndLog("NetworkConnection.Root_AfterUpdateInitExpressions().DefaultValuesParser.Parse()");
	}

	/// <summary>
	/// Does the same work as Root_AfterUpdateInitExpressions, for the "AfterUpdateInit" event.
	/// </summary>
	private void Root_AfterUpdateInit(Root root, string[] parameters, EventContextArgs advancedDetails)
	{
		PerfWatcher pw = new PerfWatcher();
		GetterExpressionsLoader.LoadAndParse(root.TypedRuleSet, ErrorBehavior.ThrowError);

		pw.TraceAndLog("NetworkConnection.Root_AfterUpdateInit().GetterExpressionsLoader.Load()");
		BaseTransaction transaction = advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction;
		DefaultValuesParser.Parse(advancedDetails.NodeSetEventArgs.WritableNodeSet, root.TypedRuleSet.ExpressionParser, transaction, ErrorBehavior.ThrowError);
		pw.TraceAndLog("NetworkConnection.Root_AfterUpdateInit().DefaultValuesParser.Parse()");
	}

	/// <summary>
	/// Closing is never cancelled by this connection.
	/// </summary>
	public override void OnClosing(System.ComponentModel.CancelEventArgs args)
	{
	}

	#region IDisposable Members

	/// <summary>
	/// The base class is disposed first, then the role proxy. The access proxy is disposed only
	/// when IsEmpty. Both fields are then set to null, so a second Dispose skips them.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		base.Dispose(disposing);
		if(disposing)
		{
			if(roleProxy != null)		
			{
				roleProxy.Dispose();
				roleProxy = null;
			}

			if(accessProxy != null)		
			{
				if(accessProxy.IsEmpty) // else dispose done by the multi-users connector ...
					accessProxy.Dispose();
				accessProxy = null;
			}
		}
	}

	#endregion

	#endregion Methods
}
}
