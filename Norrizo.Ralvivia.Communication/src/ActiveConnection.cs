#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Ralvivia.RuleSetProcessor.Gui;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.CommunicationData;

using Norrizo.Tools.Common;
using Norrizo.Tools.Gui;

using Ctrls = System.Windows.Forms.Control.ControlCollection;
using StringField = Norrizo.Ralvivia.TypedRuleSet.StringField;
using DateTimeField = Norrizo.Ralvivia.TypedRuleSet.DateTimeField;
using Trigger = Norrizo.Ralvivia.TypedRuleSet.Trigger;
using KeyKind = Norrizo.Ralvivia.TypedRuleSet.KeyKind;
using Column = Norrizo.Ralvivia.TypedRuleSet.Column;
using RankField = Norrizo.Ralvivia.TypedRuleSet.RankField;
using IntField = Norrizo.Ralvivia.TypedRuleSet.IntField;
using DecimalField = Norrizo.Ralvivia.TypedRuleSet.DecimalField;
using DoubleField = Norrizo.Ralvivia.TypedRuleSet.DoubleField;
using TransactionCommitEventArgs = Norrizo.Ralvivia.WritableNodeSet.TransactionCommitEventArgs;
using AfterTransactionCommitDelegate = Norrizo.Ralvivia.WritableNodeSet.AfterTransactionCommitDelegate;
using Global = Norrizo.Ralvivia.TypedRuleSet.Global;

#endregion Using Directives

namespace Norrizo.Ralvivia.Communication
{
	#region ActiveConnection

	/// <summary>
	/// Contains a connection between a client and its server as well as some ruleSet objects which
	/// are linked to this connection ( given role, iconProcessor, etc )
	/// </summary>
	public abstract class ActiveConnection : IActiveConnection, IDisposable
	{
		#region *** Variables

		private bool disposed = false;

		protected EventsManager eventsManager;
		protected bool connected;

		///<summary>
		///List of all client addons linked to the role
		///</summary>
		public List<IClientAddon> Addons = new List<IClientAddon>();

		///<summary>
		///Description of the server to which the user connected
		///</summary>
		public ServerDescription ServerDescription = null;

		/// <summary>heapNode associated to the current user role</summary>
		public Data.HeapNode Role;

		/// <summary>Date of the connection</summary>
		public DateTime ConnectionDate;

		// ruleset objects
		private Role rsRole;

		// font size
		private bool useThemeSize;
		private GuiSize customSize;

		// dirty bits to build reposit when wwa or Icon changed
		private bool iconsChanged;
		private bool waysChanged;
		private bool labelsChanged;
		private bool stylesChanged;

		// objects that need to be rebuilt if some changes occurs on the nodeSet
		private IKindBaptizer kindBaptizer;
		private NodeLabelBaptizer nodeLabelBaptizer;
		private NodeLabelStyleManager nodeLabelStyleManager;
		private IconProcessor iconProcessor;
		private GenericIconManager genericIconManager;
		private GuiWayExplorer guiWayExplorer;
		private ThemeManager themeManager;
		private ImageList propertiesImageList;

		#endregion Variables

		#region *** Constructors & destructor

		/// <summary>
		/// Create the active connection
		/// </summary>
		protected ActiveConnection( bool useThemeSize, GuiSize customSize )
		{
			// Created before anything else so that Dispose can always unregister handlers, even
			// when Init was never run.
			eventsManager = new EventsManager();

			this.useThemeSize = useThemeSize;
			this.customSize = customSize;

			// Forbid the writting on the connection
			// n.b. write user have to be done in subclasses
			connected = false;
			// rsRole stays null until RsRole first resolves it from WRole. That needs Role to be
			// set by a subclass before RsRole is used.
			rsRole = null;
		}

		#endregion Constructors & destructor

		#region *** Initialisation

		/// <summary>Sets an initial data </summary>
		/// <remarks>Activate events and do initial connection</remarks>
		protected virtual void Init( System.Drawing.Icon defaultWindowIcon, Multithreading.BaseTransaction transaction )
		{
			// Init clears every dirty bit before the managers are built, so a commit that arrives
			// later starts from a clean state.
			iconsChanged = false;
			waysChanged = false;
			labelsChanged = false;
			stylesChanged = false;


			// --- create kindBaptizer
			kindBaptizer = new KindBaptizer( RsRole );

			// --- Create the nodeLabelBaptizer
			nodeLabelBaptizer = new NodeLabelBaptizer( RuleSet );

			// --- Create the nodeLabelStyleManager
			nodeLabelStyleManager = new NodeLabelStyleManager( RuleSet );

			// --- Create the way explorer, initialized with the role's heapNode
			guiWayExplorer = new GuiWayExplorer( RsRole );

			// --- Create the iconProcessor, initialized with the RootHeapKind of the ruleSet.
			iconProcessor = new IconProcessor( RuleSet, RsRole.HeapNode );

			// --- Create the nodeImageManager, binded with the way explorer
			genericIconManager = new GenericIconManager( iconProcessor );

			// --- ThemeManager
			themeManager = new ThemeManager( rsRole, defaultWindowIcon );

			// --- create properties image list
			propertiesImageList = genericIconManager.BuildPropertiesImageList( transaction );

			// --- Init the guiWayExplorer which prepares wayCalculator for the construction of GuiWay for all Kind of the ruleSet.
			guiWayExplorer.Init( transaction );

			// --- Init the nodeLabelBaptizer, which is the object in charge to compute node label for nodes, activated bu the way explorer
			nodeLabelBaptizer.Init( guiWayExplorer.RsBaseKinds, ErrorBehavior.JustPrint );

			// --- Build the guiWayReposit
			guiWayExplorer.Build( nodeLabelBaptizer, UseThemeSize ? ThemeManager.TreeViewFontSize : DrawingTools.GetFontSize( CustomSize ), ErrorBehavior.JustPrint, false );

			// --- Init the nodeLabelStyleManager
			nodeLabelStyleManager.Init( guiWayExplorer.RsBaseKinds, ThemeManager.TreeViewFontFamily.Name, UseThemeSize ? ThemeManager.TreeViewFontSize : DrawingTools.GetFontSize( CustomSize ), ErrorBehavior.JustPrint );

			//Write events (for automatically update ways for example)
			//n.b.: read events will be plug while initializing read ways (a bit further), as it requires read rights on source kind
			eventsManager.Register( RuleSet.WritableNodeSet.NodeChangeEvents, "AfterTransactionCommit", new AfterTransactionCommitDelegate( NodeChangeEvents_AfterTransactionCommit ) );
			// Each handler below only sets dirty bits. The real rebuild waits for
			// AfterTransactionCommit, which is registered just above.
			eventsManager.Register( RuleSet.Global.Kind, "AfterChange", new Global.KindGlobal.EventDelegate( Kind_AfterChange ) );
			eventsManager.Register( RuleSet.Global.BaseTreeKind, "AfterChange", new Global.BaseTreeKindGlobal.EventDelegate( BaseTreeKind_AfterChange ) );
			eventsManager.Register( RuleSet.Global.BaseStringTreeKind, "AfterUpdateMask", new Global.BaseStringTreeKindGlobal.EventDelegate( BaseStringTreeKind_AfterUpdateMask ) );
			eventsManager.Register( RuleSet.Global.Attribute, "AfterUpdateAllowNull", new Global.AttributeGlobal.EventDelegate( Attribute_AfterUpdateAllowNull ) );
			eventsManager.Register( RuleSet.Global.StringField, "AfterUpdateMask", new Global.StringFieldGlobal.EventDelegate( StringField_AfterUpdateMask ) );
			eventsManager.Register( RuleSet.Global.DateTimeField, "AfterUpdateFormat", new Global.DateTimeFieldGlobal.EventDelegate( DateTimeField_AfterUpdateFormat ) );
			eventsManager.Register( RuleSet.Global.DateTimeField, "AfterUpdateDateOnly", new Global.DateTimeFieldGlobal.EventDelegate( DateTimeField_AfterUpdateDateOnly ) );
			eventsManager.Register( RuleSet.Global.DateTimeField, "AfterUpdateHourOnly", new Global.DateTimeFieldGlobal.EventDelegate( DateTimeField_AfterUpdateHourOnly ) );
			eventsManager.Register( RuleSet.Global.Trigger, "AfterUpdateIcon", new Global.TriggerGlobal.EventDelegate( Trigger_AfterUpdateIcon ) );
			eventsManager.Register( RuleSet.Global.Trigger, "AfterUpdateConfirmation", new Global.TriggerGlobal.EventDelegate( Trigger_AfterUpdateConfirmation ) );
			eventsManager.Register( RuleSet.Global.IconField, "AfterUpdateUseAsNodeIcon", new Global.IconFieldGlobal.EventDelegate( IconField_AfterUpdateUseAsNodeIcon ) );
			eventsManager.Register( RuleSet.Global.KeyKind, "AfterChange", new Global.KeyKindGlobal.EventDelegate( KeyKind_AfterChange ) );
			eventsManager.Register( RuleSet.Global.ContributionLink, "AfterChange", new Global.ContributionLinkGlobal.EventDelegate( ContributionLink_AfterChange ) );
			eventsManager.Register( RuleSet.Global.Property, "AfterChange", new Global.PropertyGlobal.EventDelegate( Property_AfterChange ) );
			eventsManager.Register( RuleSet.Global.Icon, "AfterUpdateImage", new Global.IconGlobal.EventDelegate( Icon_AfterUpdateImage ) );
			eventsManager.Register( RuleSet.Global.Color, "AfterChange", new Global.ColorGlobal.EventDelegate( Color_AfterChange ) );
			eventsManager.Register( RuleSet.Global.FontStyle, "AfterChange", new Global.FontStyleGlobal.EventDelegate( FontStyle_AfterChange ) );
			eventsManager.Register( RuleSet.Global.FontFamily, "AfterChange", new Global.FontFamilyGlobal.EventDelegate( FontFamily_AfterChange ) );
			eventsManager.Register( RuleSet.Global.TextAlignment, "AfterChange", new Global.TextAlignmentGlobal.EventDelegate( TextAlignment_AfterChange ) );
			eventsManager.Register( RuleSet.Global.TextStyle, "AfterChange", new Global.TextStyleGlobal.EventDelegate( TextStyle_AfterChange ) );
			eventsManager.Register( RuleSet.Global.Edge, "AfterChange", new Global.EdgeGlobal.EventDelegate( Edge_AfterChange ) );
			eventsManager.Register( RuleSet.Global.TypedEdge, "AfterChange", new Global.TypedEdgeGlobal.EventDelegate( TypedEdge_AfterChange ) );
			eventsManager.Register( RuleSet.Global.Vertex, "AfterChange", new Global.VertexGlobal.EventDelegate( Vertex_AfterChange ) );
			eventsManager.Register( RuleSet.Global.View, "AfterChange", new Global.ViewGlobal.EventDelegate( View_AfterChange ) );
			eventsManager.Register( RuleSet.Global.Column, "AfterChange", new Global.ColumnGlobal.EventDelegate( Column_AfterChange ) );
			eventsManager.Register( RuleSet.Global.PropertyColumn, "AfterChange", new Global.PropertyColumnGlobal.EventDelegate( PropertyColumn_AfterChange ) );
			eventsManager.Register( RuleSet.Global.TreeParentNodeColumn, "AfterChange", new Global.TreeParentNodeColumnGlobal.EventDelegate( TreeParentNodeColumn_AfterChange ) );
			eventsManager.Register( RuleSet.Global.TreeKeyColumn, "AfterChange", new Global.TreeKeyColumnGlobal.EventDelegate( TreeKeyColumn_AfterChange ) );
			eventsManager.Register( RuleSet.Global.OnlyParentNodeColumn, "AfterChange", new Global.OnlyParentNodeColumnGlobal.EventDelegate( OnlyParentNodeColumn_AfterChange ) );
			eventsManager.Register( RuleSet.Global.KeyParentNodeColumn, "AfterChange", new Global.KeyParentNodeColumnGlobal.EventDelegate( KeyParentNodeColumn_AfterChange ) );
			eventsManager.Register( RuleSet.Global.ChildLinkNodesColumn, "AfterChange", new Global.ChildLinkNodesColumnGlobal.EventDelegate( ChildLinkNodesColumn_AfterChange ) );
			eventsManager.Register( RuleSet.Global.ContributorNodeColumn, "AfterChange", new Global.ContributorNodeColumnGlobal.EventDelegate( ContributorNodeColumn_AfterChange ) );
			eventsManager.Register( RuleSet.Global.ContributorNodeColumnContributor, "AfterUpdateAlternativeNodeLabel", new Global.ContributorNodeColumnContributorGlobal.EventDelegate( ContributorNodeColumnContributor_AfterChange ) );
			eventsManager.Register( RuleSet.Global.ConfiguredColumn, "AfterChange", new Global.ConfiguredColumnGlobal.EventDelegate( ConfiguredColumn_AfterChange ) );
			eventsManager.Register( RuleSet.Global.SortingColumn, "AfterChange", new Global.SortingColumnGlobal.EventDelegate( SortingColumn_AfterChange ) );
			eventsManager.Register( RuleSet.Global.NodeFiltering, "AfterUpdateCondition", new Global.NodeFilteringGlobal.EventDelegate( NodeFiltering_AfterUpdateCondition ) );
			eventsManager.Register( RuleSet.Global.ConditionalNodeIcon, "AfterChange", new Global.ConditionalNodeIconGlobal.EventDelegate( ConditionalNodeIcon_AfterChange ) );
			eventsManager.Register( RuleSet.Global.ConditionalNodeLabelStyle, "AfterChange", new Global.ConditionalNodeLabelStyleGlobal.EventDelegate( ConditionalNodeLabelStyle_AfterChange ) );
			eventsManager.Register( RuleSet.Global.ViewConditionalNodeIcon, "AfterChange", new Global.ViewConditionalNodeIconGlobal.EventDelegate( ViewConditionalNodeIcon_AfterChange ) );
			eventsManager.Register( RuleSet.Global.ViewConditionalNodeLabelStyle, "AfterChange", new Global.ViewConditionalNodeLabelStyleGlobal.EventDelegate( ViewConditionalNodeLabelStyle_AfterChange ) );
			eventsManager.Register( RuleSet.Global.LabelColumnTextStyle, "AfterChange", new Global.LabelColumnTextStyleGlobal.EventDelegate( LabelColumnTextStyle_AfterChange ) );
			eventsManager.Register( RuleSet.Global.ContentColumnTextStyle, "AfterChange", new Global.ContentColumnTextStyleGlobal.EventDelegate( ContentColumnTextStyle_AfterChange ) );
			eventsManager.Register( RuleSet.Global.StringField, "AfterUpdateTextBoxLinesCount", new Global.StringFieldGlobal.EventDelegate( StringField_AfterUpdateTextBoxLinesCount ) );
			eventsManager.Register( RuleSet.Global.DataTypeGetter, "AfterUpdateFormat", new Global.DataTypeGetterGlobal.EventDelegate( DataTypeGetter_AfterUpdateFormat ) );
			eventsManager.Register( RuleSet.Global.DoubleField, "AfterUpdateFormat", new Global.DoubleFieldGlobal.EventDelegate( DoubleField_AfterUpdateFormat ) );
			eventsManager.Register( RuleSet.Global.DecimalField, "AfterUpdateFormat", new Global.DecimalFieldGlobal.EventDelegate( DecimalField_AfterUpdateFormat ) );
			eventsManager.Register( RuleSet.Global.IntField, "AfterUpdateFormat", new Global.IntFieldGlobal.EventDelegate( IntField_AfterUpdateFormat ) );
			eventsManager.Register( RuleSet.Global.RankField, "AfterUpdateFormat", new Global.RankFieldGlobal.EventDelegate( RankField_AfterUpdateFormat ) );
			eventsManager.Register( RuleSet.Global.BaseIntTreeKind, "AfterUpdateKeyFormat", new Global.BaseIntTreeKindGlobal.EventDelegate( BaseIntTreeKind_AfterUpdateKeyFormat ) );
			eventsManager.Register( RuleSet.Global.BaseRankTreeKind, "AfterUpdateKeyFormat", new Global.BaseRankTreeKindGlobal.EventDelegate( BaseRankTreeKind_AfterUpdateKeyFormat ) );

			//Init events
			eventsManager.Register( RuleSet.Global.Root, "AfterUpdateInit", new Global.RootGlobal.EventWithParametersDelegate( Root_AfterUpdateInit ) );
			// The Root init events run ConstraintsGraph inside the event transaction before
			// marking the matching bits.
			eventsManager.Register( RuleSet.Global.Root, "AfterUpdateInitIcons", new Global.RootGlobal.EventWithParametersDelegate( Root_AfterUpdateInitIcons ) );
			eventsManager.Register( RuleSet.Global.Root, "AfterUpdateInitWays", new Global.RootGlobal.EventWithParametersDelegate( Root_AfterUpdateInitWays ) );
			eventsManager.Register( RuleSet.Global.Root, "AfterUpdateInitExpressions", new Global.RootGlobal.EventWithParametersDelegate( Root_AfterUpdateInitExpressions ) );

			eventsManager.Register( RuleSet.Global.Role, "AfterUpdateTheme", new Global.RoleGlobal.EventDelegate( Role_AfterUpdateTheme ) );
			eventsManager.Register( RuleSet.Global.Theme, "AfterChange", new Global.ThemeGlobal.EventDelegate( Theme_AfterChange ) );
			eventsManager.Register( RuleSet.Global.GetterExpression, "AfterUpdateShowInViews", new Global.GetterExpressionGlobal.EventDelegate( GetterExpression_AfterUpdateShowInViews ) );
			eventsManager.Register( RuleSet.Global.PropertyColumn, "AfterUpdateFormula", new Global.PropertyColumnGlobal.EventDelegate( PropertyColumn_AfterUpdateFormula ) );
		}

		#endregion


		#region Public methods

		/// <summary>
		/// A connected instance is cloned; a connection that is not yet connected is returned as it
		/// is.
		/// </summary>
		public ActiveConnection CloneIfConnected()
		{
			if ( this.Connected )
				return this.Clone();

			return this;
		}

		public abstract ActiveConnection Clone();

		/// <summary>Load all already available roles in the rules set for this user </summary>
		/// <remarks> </remarks>
		/// <returns> A list of roles</returns>
		public abstract List<RoleInfo> GetRoleItems();

		/// <summary>Connect itself to the given role</summary>
		/// <remarks>Create auto </remarks>
		/// <param name="role"> Current role</param>
		/// <param name="progressReporter">To display a progress while processing</param>
		/// <returns> ruleset associated to the given role</returns>
		public abstract TypedRuleSet.TypedRuleSet Connect( RoleInfo role, IProgressReporter progressReporter, ServerDescription serverDescription );

		/// <summary>Called when the form containing this connection is closing</summary>
		/// <remarks> To be overridden by subclasses to do specific cleanup when closing</remarks>
		/// <param name="args">args given by the form</param>
		public abstract void OnClosing( CancelEventArgs args );

		/// <summary>Plug the client addons available for the given role</summary>
		/// <param name="pluginHost">Host of the plugins</param>
		/// <param name="currentRole">Current user role</param>
		/// <param name="plugRuleSetAddons">Whether the addons of the rule set are plugged too</param>
		public void PlugAddons( IPluginHost pluginHost, TypedRuleSet.Role currentRole, bool plugRuleSetAddons )
		{
			// Replaces the Addons list wholesale. Add-ons from a previous call are not stopped
			// here.
			Addons = ClientPlugger.PlugExternalClientAddons( ServiceName, RuleSet.AddOnManager(), RuleSet.WritableNodeSet, pluginHost, currentRole, this, plugRuleSetAddons );
		}

		#endregion Public methods

		#region *** Events

		/// <summary>Occurs when connection is disposed</summary>
		public event EventHandler Disposed;

		/// <summary>Rule set linked to the connection</summary>
		public abstract TypedRuleSet.TypedRuleSet RuleSet
		{
			get;
		}

		/// <summary>Indicate if the connection is connected</summary>
		public bool Connected
		{
			get { return connected; }
		}

		public bool IsDisposed
		{
			get { return disposed; }
		}

		/// <summary> Current user role </summary>
		public TypedRuleSet.Role RsRole
		{
			get
			{
				// Lazy and cached. It stays null while RuleSet is null or Role is unset, and it is
				// cleared again on dispose.
				if ( ( this.rsRole == null ) && ( RuleSet != null ) )
				{
					rsRole = RuleSet.Role( WRole );
				}
				return rsRole;
			}
		}

		/// <summary> Current user wtitable heapNode </summary>
		public WritableNodeSet.HeapNode WRole
		{
			get
			{
				if ( Role == null )
					return null;

				// Converts the read-side Role node into its writable-node-set counterpart on each
				// call, so nothing is cached here.
				return ( WritableNodeSet.HeapNode ) RuleSet.WritableNodeSet.Convert( Role );
			}
		}

		/// <summary> Name of the service connected to</summary>
		public string ServiceName
		{
			get
			{
				if ( RuleSet != null )
					return RuleSet.Root.ServiceName;

				return "";
			}
		}

		/// <summary> Version of the service connected to</summary>
		public string ServiceVersion
		{
			get
			{
				if ( RuleSet != null )
					return RuleSet.Root.ServiceVersion;

				return "";
			}
		}

		/// <summary> Full name and version of the service connected to</summary>
		public string ServiceIdentity
		{
			get
			{
				return ServiceName + " (" + ServiceVersion + ")";
			}
		}

		/// <summary> Short description of active connection </summary>
		public string ShortName
		{
			get
			{
				// Throws when Role is null, and ToString relies on it.
				return Role.ToString() + "@" + ServiceName;
			}
		}

		#region Events: IconsChanged, WaysChanged, LabelsChanged, StylesChanged, SizesChanged

		/// <summary>Occurs when icons are changed due to changes in nodeSet</summary>
		public event EventHandler IconsChanged;

		/// <summary>Occurs when ways are changed due to changes in nodeSet</summary>
		public event EventHandler WaysChanged;

		/// <summary>Occurs when labels are changed due to changes in nodeSet</summary>
		public event EventHandler LabelsChanged;

		/// <summary>Occurs when styles are changed due to changes in nodeSet</summary>
		public event EventHandler StylesChanged;

		/// <summary>Occurs when the size of labels and icons have changed</summary>
		public event EventHandler SizesChanged;

		#endregion

		/// <summary>
		/// Property used to set if we want to use the size of controls 
		/// defined in the Theme or a custom one
		/// </summary>
		public bool UseThemeSize
		{
			get
			{
				return useThemeSize;
			}
			set
			{
				// Setting the same value is a no-op. Any real change rebuilds the reposit, the
				// icon sizes and the styles, then raises SizesChanged.
				if ( value != useThemeSize )
				{
					useThemeSize = value;

					//Rebuild all
					guiWayExplorer.Build( nodeLabelBaptizer, useThemeSize ? ThemeManager.TreeViewFontSize : DrawingTools.GetFontSize( customSize ), ErrorBehavior.JustPrint, false );
					// Icon size comes from the theme's property-grid icon size, or from the custom
					// size.
					genericIconManager.Init( useThemeSize ? DrawingTools.GetGuiSizeFromIconSize( ThemeManager.PropertyGridIconSize ) : customSize );
					nodeLabelStyleManager.Init( guiWayExplorer.RsBaseKinds, ThemeManager.TreeViewFontFamily.Name, useThemeSize ? ThemeManager.TreeViewFontSize : DrawingTools.GetFontSize( customSize ), ErrorBehavior.JustPrint );

					if ( SizesChanged != null )
					{
						SizesChanged( this, EventArgs.Empty );
					}
				}
			}
		}

		public GuiSize CustomSize
		{
			get
			{
				return customSize;
			}
			set
			{
				if ( value != customSize )
				{
					customSize = value;

					// A custom size change rebuilds only while the custom size is in use;
					// otherwise it is just stored for later.
					if ( !useThemeSize )
					{
						//Rebuild all
						guiWayExplorer.Build( nodeLabelBaptizer, useThemeSize ? ThemeManager.TreeViewFontSize : DrawingTools.GetFontSize( customSize ), ErrorBehavior.JustPrint, false );
						genericIconManager.Init( useThemeSize ? DrawingTools.GetGuiSizeFromIconSize( ThemeManager.PropertyGridIconSize ) : customSize );
						nodeLabelStyleManager.Init( guiWayExplorer.RsBaseKinds, ThemeManager.TreeViewFontFamily.Name, useThemeSize ? ThemeManager.TreeViewFontSize : DrawingTools.GetFontSize( customSize ), ErrorBehavior.JustPrint );

						if ( SizesChanged != null )
						{
							SizesChanged( this, EventArgs.Empty );
						}
					}
				}
			}
		}

		/// <summary>Kind Baptizer</summary>
		public IKindBaptizer KindBaptizer
		{
			get
			{
				return kindBaptizer;
			}
		}

		/// <summary> Node label baptizer </summary>
		public NodeLabelBaptizer NodeLabelBaptizer
		{
			get
			{
				return nodeLabelBaptizer;
			}
		}


		/// <summary> Node label style manager </summary>
		public NodeLabelStyleManager NodeLabelStyleManager
		{
			get
			{
				return nodeLabelStyleManager;
			}
		}

		/// <summary> the iconProcessor</summary>
		public IconProcessor IconProcessor
		{
			get
			{
				return iconProcessor;
			}
		}

		/// <summary> Node image manager</summary>
		public GenericIconManager GenericIconManager
		{
			get
			{
				return genericIconManager;
			}
		}

		/// <summary> guiWayExplorer</summary>
		public GuiWayExplorer GuiWayExplorer
		{
			get
			{
				return guiWayExplorer;
			}
		}

		/// <summary> Manager for gui themes objects (font, colors, etc, ...)</summary>
		public ThemeManager ThemeManager
		{
			get
			{
				return themeManager;
			}
		}

		/// <summary>Image list used in the tooltips for images in propertyGrids</summary>
		public ImageList PropertiesImageList
		{
			get
			{
				return propertiesImageList;
			}
		}


		#endregion *** Events

		#region *** Rule set events handlers

		private void NodeChangeEvents_AfterTransactionCommit( TransactionCommitEventArgs args )
		{
			// because this function is called from commit, it can't use this.RsRole (because RsRole may be not initialized yet)
			// and the use of WRole is not thread safe (nodes can be in a wrong state)
			// so we use directly WRole .
			// evaluating the statement !WRole.IsDeleted only give the related node state the next time the node is accessed
			// as the nodes which are touched in this handler are read here, it is thread safe (except for roleSet initialization see above).

			lock ( this )
			{
				// WRole is evaluated fresh here rather than through the cached RsRole, because
				// RsRole may still be null when the first commit arrives. Disposing clears the
				// managers, so returning right away keeps the steps below from touching disposed
				// objects.
				if ( WRole.IsDeleted )
				{
					Dispose( true );
					return;
				}

				// recompute guiWayExplorer representation if necessary
				if ( waysChanged )
				{
					// A short read transaction is opened only for the way explorer's Init, and it
					// is disposed before any notification is raised.
					using ( ReadableUsableTransaction transaction = new ReadableUsableTransaction( RuleSet.WritableNodeSet.NodeSet ) )
					{
						guiWayExplorer.Init( transaction );
					}
				}

				if ( iconsChanged )
				{
					iconProcessor.Invalidate();
				}

				if ( labelsChanged )
				{
					nodeLabelBaptizer.Init( guiWayExplorer.RsBaseKinds, ErrorBehavior.JustPrint );
				}

				// The reposit is rebuilt when either ways or labels changed, since Build takes the
				// label baptizer as input. A label-only change therefore still costs a full Build.
				if ( waysChanged || labelsChanged )
				{
					guiWayExplorer.Build( nodeLabelBaptizer, UseThemeSize ? ThemeManager.TreeViewFontSize : DrawingTools.GetFontSize( CustomSize ), ErrorBehavior.JustPrint, false );
				}

				if ( stylesChanged )
				{
					nodeLabelStyleManager.Init( guiWayExplorer.RsBaseKinds, ThemeManager.TreeViewFontFamily.Name, UseThemeSize ? ThemeManager.TreeViewFontSize : DrawingTools.GetFontSize( CustomSize ), ErrorBehavior.JustPrint );
				}

				// Events are raised only after every manager has been rebuilt, so subscribers
				// always read state that already reflects the change. The order is ways, icons,
				// labels, then styles.
				if ( waysChanged && ( WaysChanged != null ) )
				{
					WaysChanged( this, new EventArgs() );
				}

				if ( iconsChanged && ( IconsChanged != null ) )
				{
					IconsChanged( this, new EventArgs() );
				}

				if ( labelsChanged && ( LabelsChanged != null ) )
				{
					LabelsChanged( this, new EventArgs() );
				}

				if ( stylesChanged && ( StylesChanged != null ) )
				{
					StylesChanged( this, new EventArgs() );
				}


				// The bits are cleared last, after the events. A handler that sets a bit again
				// while an event is running loses that change until some later bit is set.
				waysChanged = false;
				iconsChanged = false;
				labelsChanged = false;
				stylesChanged = false;
			}
		}

		#region *** Administration schema management

		private void Kind_AfterChange( TypedRuleSet.Kind kind, EventContextArgs advancedDetails )
		{
			//Kind modification will impact way to direct and source kind
			//As administration screens may add/delete kind, we always consider that kind may be impacted
			if ( ( RsRole.Contributor is DataSupervisor ) || ( RsRole.Contributor is Administrator ) )
			{
				waysChanged = true;
			}

			//Changes on "ParentSource" or such label can modify names
			if ( advancedDetails.NodeSetEventArgs.ProcessingAction.Action is UpdateTreeKeyNodeAction )
			{
				foreach ( Vertex way in kind.Vertices )
				{
					updateLabelsChanged( way );
				}
			}
			else if ( advancedDetails.NodeSetEventArgs.ProcessingAction.Action is UpdateFieldNodeAction )
			{
				UpdateFieldNodeAction action = ( UpdateFieldNodeAction ) advancedDetails.NodeSetEventArgs.ProcessingAction.Action;
				string fieldCode = action.FieldValue.Field.GetCode( advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction );

				//Changes on Name or Formula can modify names
				if ( fieldCode == RuleSet.Global.Property.Kind_Name.Code
					|| fieldCode == RuleSet.Global.Property.Kind_NodeLabelFormula.Code
					|| fieldCode == RuleSet.Global.Property.Kind_NodeNameFormula.Code )
				{
					foreach ( Vertex way in kind.Vertices )
					{
						updateLabelsChanged( way );
					}
				}
				//Changes on label modify tooltips
				else if ( fieldCode == RuleSet.Global.Property.Kind_Header.Code
						|| fieldCode == RuleSet.Global.Property.Kind_Description.Code
						|| fieldCode == RuleSet.Global.Property.Kind_NodeTooltip.Code
						|| fieldCode == RuleSet.Global.Property.Kind_GroupingNodeLabel.Code )
				{
					foreach ( Vertex way in kind.Vertices )
					{
						updateWaysChanged( way );
					}
				}
			}
			else if ( advancedDetails.NodeSetEventArgs.ProcessingAction.Action is UpdateStateNodeAction )
			{
				UpdateStateNodeAction action = ( UpdateStateNodeAction ) advancedDetails.NodeSetEventArgs.ProcessingAction.Action;
				string stateCode = action.StateNodeGuid.State.GetCode( advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction );

				//Changes on Use Icon ad Icon modify icons
				if ( stateCode == RuleSet.Global.Property.Kind_NodeIcon.Code
					|| stateCode == RuleSet.Global.Property.Kind_GroupingNodeIcon.Code )
				{
					foreach ( Vertex way in kind.Vertices )
					{
						updateIconsChanged( way );
					}
				}
				//Changes on TextStyle modify style
				else if ( stateCode == RuleSet.Global.Property.Kind_NodeLabelTextStyle.Code
						|| stateCode == RuleSet.Global.Property.Kind_GroupingNodeLabelTextStyle.Code )
				{
					foreach ( Vertex way in kind.Vertices )
					{
						updateStylesChanged( way );
						updateWaysChanged( way );
					}
				}
			}
		}

		private void BaseTreeKind_AfterChange( BaseTreeKind baseTreeKind, EventContextArgs advancedDetails )
		{
			//BaseTreeKind modification will impact way only
			if ( advancedDetails.NodeSetEventArgs.ProcessingAction.Action is UpdateFieldNodeAction )
			{
				foreach ( Vertex way in baseTreeKind.Vertices )
				{
					updateWaysChanged( way );
				}
			}
			else if ( advancedDetails.NodeSetEventArgs.ProcessingAction.Action is UpdateStateNodeAction )
			{
				foreach ( Vertex way in baseTreeKind.Vertices )
				{
					updateWaysChanged( way );
					//IsHideSource may modify default style in grids
					updateStylesChanged( way );
				}
			}
		}

		private void BaseStringTreeKind_AfterUpdateMask( BaseStringTreeKind baseStringTreeKind, EventContextArgs advancedDetails )
		{
			//Mask may not be set when it is managed by IGF
			foreach ( TreeKeyColumn treeKeyColumn in baseStringTreeKind.TreeViews.TreeKeyColumns )
			{
				if ( treeKeyColumn.Column.Displayed )
					updateWaysChanged( treeKeyColumn.TreeView.WayVertex );
			}
		}

		private void Attribute_AfterUpdateAllowNull( TypedRuleSet.Attribute attribute, EventContextArgs advancedDetails )
		{
			//isMandatory may not be set when it is managed by IGF
			foreach ( PropertyColumn propertyColumn in attribute.PropertyColumns )
			{
				if ( propertyColumn.Column.Displayed )
				{
					updateWaysChanged( propertyColumn.View.WayVertex );
				}
			}
		}

		private void StringField_AfterUpdateMask( StringField stringField, EventContextArgs advancedDetails )
		{
			//Mask may not be set when it is managed by IGF
			foreach ( PropertyColumn propertyColumn in stringField.PropertyColumns )
			{
				if ( propertyColumn.Column.Displayed )
				{
					updateWaysChanged( propertyColumn.View.WayVertex );
				}
			}
		}

		private void DateTimeField_AfterUpdateFormat( DateTimeField dateTimeField, EventContextArgs advancedDetails )
		{
			//Format may not be set when it is managed by IGF
			foreach ( PropertyColumn propertyColumn in dateTimeField.PropertyColumns )
			{
				if ( propertyColumn.Column.Displayed )
				{
					updateWaysChanged( propertyColumn.View.WayVertex );
				}
			}
		}

		private void DateTimeField_AfterUpdateDateOnly( DateTimeField dateTimeField, EventContextArgs advancedDetails )
		{
			//IsDateOnly may not be set when it is managed by IGF
			foreach ( PropertyColumn propertyColumn in dateTimeField.PropertyColumns )
			{
				if ( propertyColumn.Column.Displayed )
				{
					updateWaysChanged( propertyColumn.View.WayVertex );
				}
			}
		}

		private void DateTimeField_AfterUpdateHourOnly( DateTimeField dateTimeField, EventContextArgs advancedDetails )
		{
			//IsHourOnly may not be set when it is managed by IGF
			foreach ( PropertyColumn propertyColumn in dateTimeField.PropertyColumns )
			{
				if ( propertyColumn.Column.Displayed )
				{
					updateWaysChanged( propertyColumn.View.WayVertex );
				}
			}
		}

		private void Trigger_AfterUpdateIcon( Trigger trigger, EventContextArgs advancedDetails )
		{
			foreach ( Vertex way in trigger.PropertyGroup.Kind.Vertices )
			{
				updateWaysChanged( way );
			}
		}

		private void Trigger_AfterUpdateConfirmation( Trigger trigger, EventContextArgs advancedDetails )
		{
			foreach ( Vertex way in trigger.PropertyGroup.Kind.Vertices )
			{
				updateWaysChanged( way );
			}
		}

		private void IconField_AfterUpdateUseAsNodeIcon( IconField iconField, EventContextArgs advancedDetails )
		{
			// This reduces to "updated or deleted, or inserted with UseAsNodeIcon set".
			if ( advancedDetails.NodeSetEventArgs.IsInserted && iconField.UseAsNodeIcon
				|| advancedDetails.NodeSetEventArgs.IsDeleted && iconField.UseAsNodeIcon
				|| !advancedDetails.NodeSetEventArgs.IsInserted )
			{
				foreach ( Vertex way in iconField.PropertyGroup.Kind.Vertices )
				{
					updateIconsChanged( way );
				}
			}
		}

		private void Property_AfterChange( TypedRuleSet.Property property, EventContextArgs advancedDetails )
		{
			//Property modification will impact way to direct and source kind
			//As this administration screens may add/delete property, we always consider that property way may be impacted
			if ( ( RsRole.Contributor is DataSupervisor ) || ( RsRole.Contributor is Administrator ) )
			{
				waysChanged = true;
			}

			//Changes on "ParentSource" or such label can modify names
			if ( advancedDetails.NodeSetEventArgs.ProcessingAction.Action is UpdateTreeKeyNodeAction )
			{
				foreach ( Vertex way in property.PropertyGroup.Kind.Vertices )
				{
					updateLabelsChanged( way );
				}
			}
			else if ( advancedDetails.NodeSetEventArgs.ProcessingAction.Action is UpdateFieldNodeAction )
			{
				UpdateFieldNodeAction action = ( UpdateFieldNodeAction ) advancedDetails.NodeSetEventArgs.ProcessingAction.Action;
				string fieldCode = action.FieldValue.Field.GetCode( advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction );

				//Changes on Name can modify names
				//May modify names too
				//Changes on Current State version
				if ( fieldCode == RuleSet.Global.Property.Property_Name.Code
					|| fieldCode == RuleSet.Global.Property.State_Version.Code )
				{
					foreach ( Vertex way in property.PropertyGroup.Kind.Vertices )
					{
						updateLabelsChanged( way );
					}
				}
				//Changes on label modify tooltips
				//Changes on State reverse edges
				else if ( fieldCode == RuleSet.Global.Property.Property_Header.Code
						|| fieldCode == RuleSet.Global.Property.State_ReverseVersion.Code
						|| fieldCode == RuleSet.Global.Property.State_ReverseName.Code
						|| fieldCode == RuleSet.Global.Property.State_ReverseGroupingNodeLabel.Code
						|| fieldCode == RuleSet.Global.Property.Property_UseTextStyleForNameAndHeader.Code )
				{
					foreach ( Vertex way in property.PropertyGroup.Kind.Vertices )
					{
						updateWaysChanged( way );
					}
				}
			}
			else if ( advancedDetails.NodeSetEventArgs.ProcessingAction.Action is UpdateStateNodeAction )
			{
				UpdateStateNodeAction action = ( UpdateStateNodeAction ) advancedDetails.NodeSetEventArgs.ProcessingAction.Action;
				string stateCode = action.StateNodeGuid.State.GetCode( advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction );

				//Changes on Icon
				if ( stateCode == RuleSet.Global.Property.Trigger_Icon.Code )
				{
					foreach ( Vertex way in property.PropertyGroup.Kind.Vertices )
					{
						updateIconsChanged( way );
					}
				}
				//Changes on forward state kind
				else if ( stateCode == RuleSet.Global.Property.State_StateParentKind.Code )
				{
					foreach ( Vertex way in property.PropertyGroup.Kind.Vertices )
					{
						updateLabelsChanged( way );
					}
				}
				//Other changes on state modify way (Png budget, etc, ...)
				else
				{
					foreach ( Vertex way in property.PropertyGroup.Kind.Vertices )
					{
						updateWaysChanged( way );
					}
				}
			}
		}

		private void KeyKind_AfterChange( KeyKind keyKind, EventContextArgs advancedDetails )
		{
			//KeyKind modification will impact way to direct and source kind
			//As this administration screens may add/delete keyKind, we always consider that keyKind way may be impacted
			if ( ( RsRole.Contributor is DataSupervisor ) || ( RsRole.Contributor is Administrator ) )
			{
				waysChanged = true;
			}

			//Changes on "ParentSource" or such label can modify names
			if ( advancedDetails.NodeSetEventArgs.ProcessingAction.Action is UpdateTreeKeyNodeAction )
			{
				foreach ( Vertex way in keyKind.KeyParentKind.Vertices )
				{
					updateLabelsChanged( way );
				}
			}
			else if ( advancedDetails.NodeSetEventArgs.ProcessingAction.Action is UpdateFieldNodeAction )
			{
				UpdateFieldNodeAction action = ( UpdateFieldNodeAction ) advancedDetails.NodeSetEventArgs.ProcessingAction.Action;
				string fieldCode = action.FieldValue.Field.GetCode( advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction );

				//Changes on Name or Version can modify names
				if ( fieldCode == RuleSet.Global.Property.KeyKind_Name.Code
					|| fieldCode == RuleSet.Global.Property.KeyKind_Version.Code )
				{
					foreach ( Vertex way in keyKind.KeyParentKind.Vertices )
					{
						updateLabelsChanged( way );
					}
				}
				//Changes on label can modify labels
				else if ( fieldCode == RuleSet.Global.Property.KeyKind_ReverseVersion.Code
						|| fieldCode == RuleSet.Global.Property.KeyKind_Header.Code
						|| fieldCode == RuleSet.Global.Property.KeyKind_Description.Code
						|| fieldCode == RuleSet.Global.Property.KeyKind_ReverseGroupingNodeLabel.Code )
				{
					foreach ( Vertex way in keyKind.KeyParentKind.Vertices )
					{
						updateWaysChanged( way );
					}
				}
			}
			else if ( advancedDetails.NodeSetEventArgs.ProcessingAction.Action is UpdateStateNodeAction )
			{
				UpdateStateNodeAction action = ( UpdateStateNodeAction ) advancedDetails.NodeSetEventArgs.ProcessingAction.Action;
				string stateCode = action.StateNodeGuid.State.GetCode( advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction );

				//Changes on the parent kind may modify names
				if ( stateCode == RuleSet.Global.Property.KeyKind_KeyParentKind.Code )
				{
					foreach ( Vertex way in keyKind.KeyParentKind.Vertices )
					{
						updateLabelsChanged( way );
					}
				}
				//Other changes on state modify way (Png budget, etc, ...)
				else
				{
					foreach ( Vertex way in keyKind.KeyParentKind.Vertices )
					{
						updateWaysChanged( way );
					}
				}
			}
		}

		private void ContributionLink_AfterChange( ContributionLink contributionLink, EventContextArgs advancedDetails )
		{
			//ContributionLink modification will impact way to direct and source kind
			//As this administration screens may add/delete contribution link, we always consider that kind where contribution link may be anchored is impacted
			if ( ( RsRole.Contributor is DataSupervisor ) || ( RsRole.Contributor is Administrator ) )
			{
				waysChanged = true;
			}
		}

		#endregion

		/// <summary>
		/// Image changes mark icons globally, without a vertex filter. Deletions are ignored.
		/// </summary>
		private void Icon_AfterUpdateImage( TypedRuleSet.Icon icon, EventContextArgs advancedDetails )
		{
			if ( !advancedDetails.NodeSetEventArgs.IsDeleted )
			{
				iconsChanged = true;
			}
		}

		/// <summary>
		/// Theme-element changes (color, text style, alignment, font family, font style) mark both
		/// styles and ways for every role, because styles are also baked into the built reposit.
		/// Deletions are ignored.
		/// </summary>
		private void Color_AfterChange( TypedRuleSet.Color color, EventContextArgs advancedDetails )
		{
			if ( !advancedDetails.NodeSetEventArgs.IsDeleted )
			{
				stylesChanged = true;
				waysChanged = true;
			}
		}

		private void TextStyle_AfterChange( TextStyle textStyle, EventContextArgs advancedDetails )
		{
			if ( !advancedDetails.NodeSetEventArgs.IsDeleted )
			{
				stylesChanged = true;
				waysChanged = true;
			}
		}

		private void TextAlignment_AfterChange( TextAlignment textAlignment, EventContextArgs advancedDetails )
		{
			if ( !advancedDetails.NodeSetEventArgs.IsDeleted )
			{
				stylesChanged = true;
				waysChanged = true;
			}
		}

		private void FontFamily_AfterChange( TypedRuleSet.FontFamily fontFamily, EventContextArgs advancedDetails )
		{
			if ( !advancedDetails.NodeSetEventArgs.IsDeleted )
			{
				stylesChanged = true;
				waysChanged = true;
			}
		}

		private void FontStyle_AfterChange( TypedRuleSet.FontStyle fontStyle, EventContextArgs advancedDetails )
		{
			if ( !advancedDetails.NodeSetEventArgs.IsDeleted )
			{
				stylesChanged = true;
				waysChanged = true;
			}
		}

		private void Edge_AfterChange( Edge edge, EventContextArgs advancedDetails )
		{
			updateWaysChanged( edge.NextVertex );
		}

		/// <summary>
		/// Only an update of the alternative grouping icon state marks icons. Every other change,
		/// including insert and delete, marks ways for the target vertex.
		/// </summary>
		private void TypedEdge_AfterChange( TypedEdge typedEdge, EventContextArgs advancedDetails )
		{
			if ( advancedDetails.NodeSetEventArgs.ProcessingAction.Action is UpdateStateNodeAction )
			{
				UpdateStateNodeAction action = ( UpdateStateNodeAction ) advancedDetails.NodeSetEventArgs.ProcessingAction.Action;
				string stateCode = action.StateNodeGuid.State.GetCode( advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction );

				//Changes on grouping icon
				if ( stateCode == RuleSet.Global.Property.ForwardEdge_AlternativeGroupingNodeIcon.Code )
				{
					updateIconsChanged( typedEdge.Edge.NextVertex );
				}
				else
				{
					updateWaysChanged( typedEdge.Edge.NextVertex );
				}
			}
			else
			{
				//Changes on the way for all other fields than "AlternativeGroupingIcon"
				updateWaysChanged( typedEdge.Edge.NextVertex );
			}
		}

		private void Vertex_AfterChange( Vertex vertex, EventContextArgs advancedDetails )
		{
			updateWaysChanged( vertex );
		}

		/// <summary>
		/// Alternative label or name changes mark labels as well as ways. Every other view change
		/// marks ways only.
		/// </summary>
		private void View_AfterChange( TypedRuleSet.View view, EventContextArgs advancedDetails )
		{
			if ( advancedDetails.NodeSetEventArgs.ProcessingAction.Action is UpdateFieldNodeAction )
			{
				UpdateFieldNodeAction action = ( UpdateFieldNodeAction ) advancedDetails.NodeSetEventArgs.ProcessingAction.Action;
				string fieldCode = action.FieldValue.Field.GetCode( advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction );

				//Changing alternative label/name for the view will modify both labels and ways
				if ( fieldCode == RuleSet.Global.Property.View_AlternativeNodeLabel.Code
					|| fieldCode == RuleSet.Global.Property.View_AlternativeName.Code )
				{
					updateLabelsChanged( view.WayVertex );
					updateWaysChanged( view.WayVertex );
				}
				else
				{
					updateWaysChanged( view.WayVertex );
				}
			}
			else
			{
				updateWaysChanged( view.WayVertex );
			}
		}

		private void Column_AfterChange( Column column, EventContextArgs advancedDetails )
		{
			// Only alternative header or name updates matter here. A column with no view is
			// skipped.
			if ( advancedDetails.NodeSetEventArgs.ProcessingAction.Action is UpdateFieldNodeAction )
			{
				UpdateFieldNodeAction action = ( UpdateFieldNodeAction ) advancedDetails.NodeSetEventArgs.ProcessingAction.Action;
				string fieldCode = action.FieldValue.Field.GetCode( advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction );

				if ( fieldCode == RuleSet.Global.Property.Column_AlternativeHeader.Code
					|| fieldCode == RuleSet.Global.Property.Column_AlternativeName.Code )
				{
					if ( column.View != null )
					{
						updateWaysChanged( column.View.WayVertex );
					}
				}
			}
		}

		private void TreeParentNodeColumn_AfterChange( TreeParentNodeColumn treeParentNodeColumn, EventContextArgs advancedDetails )
		{
			updateWaysChanged( treeParentNodeColumn.TreeView.WayVertex );
		}

		private void TreeKeyColumn_AfterChange( TreeKeyColumn treeKeyColumn, EventContextArgs advancedDetails )
		{
			updateWaysChanged( treeKeyColumn.TreeView.WayVertex );
		}

		private void OnlyParentNodeColumn_AfterChange( OnlyParentNodeColumn onlyParentNodeColumn, EventContextArgs advancedDetails )
		{
			updateWaysChanged( onlyParentNodeColumn.OnlyView.WayVertex );
		}

		private void KeyParentNodeColumn_AfterChange( KeyParentNodeColumn keyParentNodeColumn, EventContextArgs advancedDetails )
		{
			updateWaysChanged( keyParentNodeColumn.LinkView.WayVertex );
		}

		private void ChildLinkNodesColumn_AfterChange( ChildLinkNodesColumn childLinkNodesColumn, EventContextArgs advancedDetails )
		{
			updateWaysChanged( childLinkNodesColumn.View.WayVertex );
		}

		private void ContributorNodeColumn_AfterChange( ContributorNodeColumn contributorNodeColumn, EventContextArgs advancedDetails )
		{
			updateWaysChanged( contributorNodeColumn.HeapView.WayVertex );
		}

		private void ContributorNodeColumnContributor_AfterChange( ContributorNodeColumnContributor contributorNodeColumnContributor, EventContextArgs advancedDetails )
		{
			updateWaysChanged( contributorNodeColumnContributor.ContributorNodeColumn.HeapView.WayVertex );
		}

		private void PropertyColumn_AfterChange( PropertyColumn propertyColumn, EventContextArgs advancedDetails )
		{
			updateWaysChanged( propertyColumn.View.WayVertex );
		}

		private void ConfiguredColumn_AfterChange( ConfiguredColumn configuredColumn, EventContextArgs advancedDetails )
		{
			updateWaysChanged( configuredColumn.ConfiguredView.View.WayVertex );
		}

		private void SortingColumn_AfterChange( SortingColumn sortingColumn, EventContextArgs advancedDetails )
		{
			updateWaysChanged( sortingColumn.NodeSorting.ConfiguredView.View.WayVertex );
		}

		private void NodeFiltering_AfterUpdateCondition( NodeFiltering nodeFiltering, EventContextArgs advancedDetails )
		{
			updateWaysChanged( nodeFiltering.ConfiguredView.View.WayVertex );
		}

		private void ConditionalNodeIcon_AfterChange( ConditionalNodeIcon conditionalNodeIcon, EventContextArgs advancedDetails )
		{
			foreach ( WayVertex kindWayVertex in conditionalNodeIcon.Kind.WayVertices )
			{
				updateIconsChanged( kindWayVertex );
			}
		}

		private void ConditionalNodeLabelStyle_AfterChange( ConditionalNodeLabelStyle conditionalNodeLabelStyle, EventContextArgs advancedDetails )
		{
			foreach ( WayVertex kindWayVertex in conditionalNodeLabelStyle.Kind.WayVertices )
			{
				updateStylesChanged( kindWayVertex );
			}
		}

		private void ViewConditionalNodeIcon_AfterChange( ViewConditionalNodeIcon viewConditionalNodeIcon, EventContextArgs advancedDetails )
		{
			updateIconsChanged( viewConditionalNodeIcon.View.WayVertex );
		}

		private void ViewConditionalNodeLabelStyle_AfterChange( ViewConditionalNodeLabelStyle viewConditionalNodeLabelStyle, EventContextArgs advancedDetails )
		{
			updateStylesChanged( viewConditionalNodeLabelStyle.View.WayVertex );
			updateWaysChanged( viewConditionalNodeLabelStyle.View.WayVertex );
		}

		private void ContentColumnTextStyle_AfterChange( ContentColumnTextStyle contentColumnTextStyle, EventContextArgs advancedDetails )
		{
			updateStylesChanged( contentColumnTextStyle.Column.View.WayVertex );
			updateWaysChanged( contentColumnTextStyle.Column.View.WayVertex );
		}

		private void LabelColumnTextStyle_AfterChange( LabelColumnTextStyle labelColumnTextStyle, EventContextArgs advancedDetails )
		{
			updateStylesChanged( labelColumnTextStyle.Column.View.WayVertex );
			updateWaysChanged( labelColumnTextStyle.Column.View.WayVertex );
		}

		private void StringField_AfterUpdateTextBoxLinesCount( StringField stringField, EventContextArgs advancedDetails )
		{
			//The number of lines inside PropertyInspector may be changed an that may change the way
			foreach ( WayVertex propertyColumnWayVertex in stringField.PropertyColumns.Views.WayVertices )
			{
				updateWaysChanged( propertyColumnWayVertex );
			}
		}

		private void BaseRankTreeKind_AfterUpdateKeyFormat( BaseRankTreeKind baseRankTreeKind, EventContextArgs advancedDetails )
		{
			//Number of digits in rank or rank label may be changed
			foreach ( WayVertex childWay in baseRankTreeKind.TreeViews.TreeKeyColumns.TreeViews.WayVertices )
			{
				updateWaysChanged( childWay );
			}
		}

		private void BaseIntTreeKind_AfterUpdateKeyFormat( BaseIntTreeKind baseIntTreeKind, EventContextArgs advancedDetails )
		{
			//Number of digits in id may be changed
			foreach ( WayVertex childWay in baseIntTreeKind.TreeViews.TreeKeyColumns.TreeViews.WayVertices )
			{
				updateWaysChanged( childWay );
			}
		}

		private void RankField_AfterUpdateFormat( RankField rankField, EventContextArgs advancedDetails )
		{
			//Number of digits in rank may be changed
			foreach ( WayVertex childWay in rankField.PropertyColumns.Views.WayVertices )
			{
				updateWaysChanged( childWay );
			}
		}

		private void IntField_AfterUpdateFormat( IntField intField, EventContextArgs advancedDetails )
		{
			//Number of digits in id may be changed
			foreach ( WayVertex childWay in intField.PropertyColumns.Views.WayVertices )
			{
				updateWaysChanged( childWay );
			}
		}


		private void DecimalField_AfterUpdateFormat( DecimalField decimalField, EventContextArgs advancedDetails )
		{
			//format may be changed asynchronously
			foreach ( WayVertex childWay in decimalField.PropertyColumns.Views.WayVertices )
			{
				updateWaysChanged( childWay );
			}
		}

		private void DoubleField_AfterUpdateFormat( DoubleField doubleField, EventContextArgs advancedDetails )
		{
			//format may be changed asynchronously
			foreach ( WayVertex childWay in doubleField.PropertyColumns.Views.WayVertices )
			{
				updateWaysChanged( childWay );
			}
		}

		private void DataTypeGetter_AfterUpdateFormat( DataTypeGetter dataTypeGetter, EventContextArgs advancedDetails )
		{
			//format may be changed asynchronously
			foreach ( WayVertex childWay in dataTypeGetter.PropertyColumns.Views.WayVertices )
			{
				updateWaysChanged( childWay );
			}
		}

		/// <summary>
		/// Only a theme change on this connection's own role matters. It marks styles, icons and
		/// ways together.
		/// </summary>
		private void Role_AfterUpdateTheme( Role role, EventContextArgs advancedDetails )
		{
			if ( RsRole == role )
			{
				stylesChanged = true;
				iconsChanged = true;
				waysChanged = true;
			}
		}

		private void Theme_AfterChange( Theme theme, EventContextArgs advancedDetails )
		{
			// Themes are matched by name against the role's current theme. A role with no theme
			// ignores every theme change.
			if ( ( RsRole.Theme != null ) && ( RsRole.Theme.Name == theme.Name ) )
			{
				stylesChanged = true;
				iconsChanged = true;
				waysChanged = true;
			}
		}

		#endregion Administrator

		#region *** RuleSet events helpers

		/// <summary>
		/// Updates waysChanged dirty bit in a smart way: 
		///		- we do not look at the contributor of the transaction as this handler may not be called when contributor
		///		can read affected nodes and thus wayChanged bits is sets to true which lead to rebuild the reposit: which is ok
		///		though unecssary.
		///		- if we cannot find if kinds willbe affected by the modification, we consider that it appends.
		///		This may lead to unnecessary calls to update but it's sure, the reposit will be built when the contributor can read
		///		the given nodes. If we do not dot this, we may have the kind that are changed, going to be visible to the user when
		///		it switch the role.
		/// </summary>
		/// <param name="vertex"></param>
		private void updateWaysChanged( Vertex vertex )
		{
			// Once the bit is set, later calls cost nothing, so handlers can loop over every
			// vertex of a kind without a lookup each time. A vertex with no starting kind never
			// marks anything.
			if ( waysChanged || ( vertex.StartingPointKind == null ) )
			{
				return;
			}

			WritableNodeSet.Kind kind = RuleSet.WritableNodeSet.FindKind( vertex.StartingPointKind.Code );
			// The bit is set only when the role's contributor is of the kind that starts this way,
			// so changes to ways the role cannot start from are ignored. Example: a vertex whose
			// starting kind the contributor is not will leave waysChanged false.
			if ( ( ( WritableNodeSet.HeapNode ) RsRole.Node ).Contributor.Is( kind ) )
			{
				waysChanged = true;
			}
		}

		/// <summary>
		/// Updates iconsChanged dirty bit in a smart way: 
		///		- we do not look at the contributor of the transaction as this handler may not be called when contributor
		///		can read affected nodes and thus iconsChanged bits is sets to true which lead to rebuild the reposit: which is ok
		///		though unecssary.
		///		- if we cannot find if kinds willbe affected by the modification, we consider that it appends.
		///		This may lead to unnecessary calls to update but it's sure, the reposit will be built when the contributor can read
		///		the given nodes. If we do not dot this, we may have the kind that are changed, going to be visible to the user when
		///		it switch the role.
		/// </summary>
		/// <param name="vertex"></param>
		private void updateIconsChanged( Vertex vertex )
		{
			// Same filter as updateWaysChanged, applied to the icons bit.
			if ( iconsChanged || ( vertex.StartingPointKind == null ) )
			{
				return;
			}

			WritableNodeSet.Kind kind = RuleSet.WritableNodeSet.FindKind( vertex.StartingPointKind.Code );
			if ( ( ( WritableNodeSet.HeapNode ) RsRole.Node ).Contributor.Is( kind ) )
			{
				iconsChanged = true;
			}
		}

		/// <summary>
		/// Updates LabelsChanged dirty bit in a smart way: 
		///		- we do not look at the contributor of the transaction as this handler may not be called when contributor
		///		can read affected nodes and thus LabelsChanged bits is sets to true which lead to rebuild the reposit: which is ok
		///		though unecssary.
		///		- if we cannot find if kinds willbe affected by the modification, we consider that it appends.
		///		This may lead to unnecessary calls to update but it's sure, the reposit will be built when the contributor can read
		///		the given nodes. If we do not dot this, we may have the kind that are changed, going to be visible to the user when
		///		it switch the role.
		/// </summary>
		/// <param name="vertex"></param>
		private void updateLabelsChanged( Vertex vertex )
		{
			// Same filter as updateWaysChanged, applied to the labels bit.
			if ( labelsChanged || ( vertex.StartingPointKind == null ) )
			{
				return;
			}

			WritableNodeSet.Kind kind = RuleSet.WritableNodeSet.FindKind( vertex.StartingPointKind.Code );
			if ( ( ( WritableNodeSet.HeapNode ) RsRole.Node ).Contributor.Is( kind ) )
			{
				labelsChanged = true;
			}
		}

		/// <summary>
		/// Updates StylesChanged dirty bit in a smart way: 
		///		- we do not look at the contributor of the transaction as this handler may not be called when contributor
		///		can read affected nodes and thus wayChanged bits is sets to true which lead to rebuild the reposit: which is ok
		///		though, unecssary.
		///		- if we cannot find if kinds willbe affected by the modification, we consider that it appends.
		///		This may lead to unnecessary calls to update but it's sure, the reposit will be built when the contributor can read
		///		the given nodes. If we do not dot this, we may have the kind that are changed, going to be visible to the user when
		///		it switch the role.
		/// </summary>
		/// <param name="vertex"></param>
		private void updateStylesChanged( Vertex vertex )
		{
			// Unlike the other three helpers, a DataSupervisor contributor always marks styles
			// dirty, even before the null starting kind is checked. For other roles a vertex with
			// no starting kind is ignored.
			if ( stylesChanged )
				return;

			WritableNodeSet.Node contributor = ( ( WritableNodeSet.HeapNode ) RsRole.Node ).Contributor;

			if ( contributor.Is( RuleSet.Structure.DataSupervisor ) )
			{
				stylesChanged = true;
				return;
			}

			if ( vertex.StartingPointKind == null )
				return;

			WritableNodeSet.Kind kind = RuleSet.WritableNodeSet.FindKind( vertex.StartingPointKind.Code );
			if ( contributor.Is( kind ) )
			{
				stylesChanged = true;
			}
		}

		#endregion

		#region *** Initialisation events helpers

		/// <summary>
		/// The constraints graph is applied inside the triggering transaction before the bits are
		/// set, so the rebuild done at commit sees the constrained node set. A full init marks all
		/// four bits.
		/// </summary>
		private void Root_AfterUpdateInit( Root root, string[] parameters, EventContextArgs advancedDetails )
		{
			ConstraintsGraph constraintsGraph = new ConstraintsGraph( advancedDetails.NodeSetEventArgs.WritableNodeSet, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction );
			constraintsGraph.ApplyOnNodeSet( advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction );

			waysChanged = true;
			stylesChanged = true;
			labelsChanged = true;
			iconsChanged = true;
		}

		private void Root_AfterUpdateInitIcons( Root root, string[] parameters, EventContextArgs advancedDetails )
		{
			ConstraintsGraph constraintsGraph = new ConstraintsGraph( advancedDetails.NodeSetEventArgs.WritableNodeSet, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction );
			constraintsGraph.ApplyOnNodeSet( advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction );

			iconsChanged = true;
		}

		private void Root_AfterUpdateInitWays( Root root, string[] parameters, EventContextArgs advancedDetails )
		{
			ConstraintsGraph constraintsGraph = new ConstraintsGraph( advancedDetails.NodeSetEventArgs.WritableNodeSet, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction );
			constraintsGraph.ApplyOnNodeSet( advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction );

			waysChanged = true;
		}

		private void Root_AfterUpdateInitExpressions( Root root, string[] parameters, EventContextArgs advancedDetails )
		{
			ConstraintsGraph constraintsGraph = new ConstraintsGraph( advancedDetails.NodeSetEventArgs.WritableNodeSet, advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction );
			constraintsGraph.ApplyOnNodeSet( advancedDetails.NodeSetEventArgs.NodeSetEventArgs_.Transaction );

			labelsChanged = true;
		}

		/// <summary>
		/// Marks ways unconditionally, without the vertex filter, because these values may arrive
		/// after the client has connected.
		/// </summary>
		private void PropertyColumn_AfterUpdateFormula( PropertyColumn propertyColumn, EventContextArgs advancedDetails )
		{
			//Formula may be updated asynchonously (initialized after clients connection) if not done asynchonously
			waysChanged = true;
		}

		private void GetterExpression_AfterUpdateShowInViews( GetterExpression getterExpression, EventContextArgs advancedDetails )
		{
			//Show in views may be updated asynchonously (initialized after clients connection) if not done asynchonously
			waysChanged = true;
		}

		#endregion

		#region *** IDisposable Members

		/// <summary>
		/// Override ToString method to debug
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string s = "Connection(" + ShortName + "){";

			s += "Date = " + ConnectionDate.ToString() + ";";
			if ( disposed )
			{
				s += "disposed";
			}
			else
			{
				//Optional if it is called inside a network connection but not in a local connection
				s += "URI = " + ServerDescription.URI + ";";
				// Only network connections resolve the server IP. ServerDescription must not be
				// null here.
				if ( this is NetworkConnection )
					s += "Server IP = " + NetTools.GetIPAddress( ServerDescription.URI ) + ";";
				s = s + "Protocole = " + ServerDescription.Protocole.ToString() + ";";
				s = s + "Login = " + ServerDescription.AccessLogin + ";";
				s = s + "Role = " + ServerDescription.RoleName + "/" + ServerDescription.RolePkString;
			}
			s += "}";

			return s;
		}

		/// <summary>
		/// Dispose the object
		/// </summary>
		public void Dispose()
		{
			// GC.SuppressFinalize is called even though this class defines no finalizer.
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		/// <summary>
		/// Release resources.
		/// </summary>
		/// <param name="disposing">Whether or not to release the managed resources.</param>
		protected virtual void Dispose( bool disposing )
		{
			if ( disposing )
			{
				// Handlers are unregistered first, so no rule-set event reaches a half-disposed
				// instance.
				if ( eventsManager != null )
				{
					eventsManager.Dispose();
				}

				if ( Addons != null )
				{
					// Each add-on is stopped but stays in the list.
					foreach ( IClientAddon addon in Addons )
					{
						//Stop thread which should be stopped and release logs which should be release
						addon.Stop();
					}
				}

				if ( kindBaptizer != null )
				{
					( ( IDisposable ) kindBaptizer ).Dispose();
					kindBaptizer = null;
				}

				if ( nodeLabelBaptizer != null )
				{
					nodeLabelBaptizer.Dispose();
					nodeLabelBaptizer = null;
				}

				if ( nodeLabelStyleManager != null )
				{
					nodeLabelStyleManager.Dispose();
					nodeLabelStyleManager = null;
				}

				if ( iconProcessor != null )
				{
					iconProcessor.Dispose();
					iconProcessor = null;
				}

				if ( genericIconManager != null )
				{
					genericIconManager.Dispose();
					genericIconManager = null;
				}

				if ( guiWayExplorer != null )
				{
					guiWayExplorer.Dispose();
					guiWayExplorer = null;
				}

				if ( themeManager != null )
				{
					themeManager.Dispose();
					themeManager = null;
				}

				if ( propertiesImageList != null )
				{
					// Every image is disposed before the list is cleared and the list itself is
					// disposed.
					foreach ( Image image in propertiesImageList.Images )
					{
						image.Dispose();
					}

					propertiesImageList.Images.Clear();
					propertiesImageList.Dispose();
					propertiesImageList = null;
				}

				rsRole = null;

				//May be null if logged in sandbox
				ServerDescription = null;

				// disposed is set before Disposed is raised, so subscribers see IsDisposed true.
				disposed = true;

				//force the GC to pass immediately
				GC.Collect();

				//Inform that connection is disposed
				if ( Disposed != null )
				{
					Disposed( this, EventArgs.Empty );
				}
				// Subscribers are dropped so that a second Dispose raises nothing and holds no
				// references.
				Disposed = null;
			}
		}

		#endregion
	}

	#endregion ActiveConnection
}
