/*
 * Exposes typed event hooks for two kinds of rule-set nodes, storage modes and server add-ons, on
 * top of the untyped node-set events reached through typedRuleSet.Structure. Each public event's
 * add and remove accessors wrap the caller's handler in a private convertor struct and attach its
 * Perform method to a Before, After or JustAfter event, either on the kind's own node set or on
 * one of its per-field node sets. When that set fires, Perform casts the node to TreeNode, turns
 * it into the kind's typed object through its New factory, wraps the raw arguments in
 * EventContextArgs and then calls the handler. The storage mode class also looks up two storage
 * modes by key on first read and caches them. Both classes hold only the TypedRuleSet given to
 * their constructor, and every property and event accessor goes through it.
 */
using System.CodeDom;
using System.CodeDom.Compiler;

using Norrizo.Ralvivia.WritableNodeSet;
using InternalAssembly = Norrizo.Ralvivia; 
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.TypedRuleSet.Global;
using Norrizo.Ralvivia.TypedRuleSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	#region Kind_Access
	
	/// Contains access to all StorageMode__ objects. This class is also a container for Kind-specific events
	public class StorageModeGlobal : __TypedRuleSetGlobal 
	{
  		/// <summary>
  		/// The rule set that every lookup and every event subscription in this class goes through;
  		/// it is set once in the constructor and never replaced.
  		/// </summary>
  		private TypedRuleSet typedRuleSet;
		/// <summary>
		/// Cache for the Server property, filled on its first read; null means no lookup has yet
		/// returned a value.
		/// </summary>
		private StorageMode _Server;
		private StorageMode _None;

		/// <summary>
		/// Returns the storage mode whose key is "Server", so callers can use it without repeating
		/// the string lookup themselves.
		/// </summary>
		public StorageMode Server
		{
			get
			{
				// Lazy lookup: only the first read with an empty cache asks the rule set, and
				// later reads return the cached object. If the lookup itself returns null, the
				// cache stays null and every later read repeats the lookup.
				if(_Server == null)
				{
					_Server = typedRuleSet.StorageMode("Server");
				}
				return _Server;
			}
		}

		/// <summary>
		/// Same lazy pattern as Server, but for the storage mode keyed "None", with its own cache
		/// field so the two lookups never affect each other.
		/// </summary>
		public StorageMode None
		{
			get
			{
				if(_None == null)
				{
					_None = typedRuleSet.StorageMode("None");
				}
				return _None;
			}
		}
    
    /// <summary>
    /// No null check is made here, so a null rule set only shows up as a NullReferenceException on
    /// the first property read or event subscription.
    /// </summary>
    public StorageModeGlobal(TypedRuleSet typedRuleSet)
    {
      this.typedRuleSet = typedRuleSet;
    }
    
    /// <summary>
    /// Signature that typed subscribers implement: they receive the affected storage mode already
    /// wrapped, plus EventContextArgs built from the raw node-set arguments and this rule set.
    /// </summary>
    public delegate void EventDelegate(StorageMode storageMode, EventContextArgs advancedDetails);
    public delegate void EventWithParametersDelegate(StorageMode storageMode, string[] parameters, EventContextArgs advancedDetails);

		/// <summary>
		/// Fires before a storage mode node changes. It is forwarded to the BeforeChange event of
		/// the StorageMode node set in typedRuleSet.Structure.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add 
			{
				// Copies the rule set and handler into a new convertor struct and binds a
				// BeforeNodeActionDelegate to its Perform method. The same Perform method also
				// fills After and JustAfter delegates below, so all three delegate types accept a
				// Node and a NodeSetEventArgs. Adding the same handler twice attaches two separate
				// wrappers.
				typedRuleSet.Structure.StorageMode.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				// Builds a fresh convertor and delegate in the same way as add and takes that
				// delegate off the underlying event.
				typedRuleSet.Structure.StorageMode.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		public event EventDelegate BeforeDelete
		{
			add 
			{
				typedRuleSet.Structure.StorageMode.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.StorageMode.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// A storage mode's name is its node key, so a name update is reported through the node
		/// set's BeforeKeyChange event rather than through a field node set.
		/// </summary>
		public event EventDelegate BeforeUpdateName
		{
			add 
			{
				typedRuleSet.Structure.StorageMode.BeforeKeyChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.StorageMode.BeforeKeyChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
    
		/// <summary>
		/// The description is held in its own StorageMode__Description node set. The handler still
		/// receives StorageMode.New applied to whatever node that field set reports.
		/// </summary>
		public event EventDelegate BeforeUpdateDescription
		{
			add 
			{
				typedRuleSet.Structure.StorageMode__Description.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.StorageMode__Description.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		/// <summary>
		/// After events attach through AfterNodeActionDelegate on the same StorageMode node set.
		/// The pattern is the same as for the Before events, and only the underlying event and
		/// delegate type differ.
		/// </summary>
		public event EventDelegate AfterChange
		{
			add 
			{
				typedRuleSet.Structure.StorageMode.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.StorageMode.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		public event EventDelegate AfterInsert
		{
			add 
			{
				typedRuleSet.Structure.StorageMode.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.StorageMode.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		public event EventDelegate AfterDelete
		{
			add 
			{
				typedRuleSet.Structure.StorageMode.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.StorageMode.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// Paired with BeforeUpdateName: the key-change notification on the node set, here
		/// OnKeyChange, stands for the name update.
		/// </summary>
		public event EventDelegate AfterUpdateName
		{
			add 
			{
				typedRuleSet.Structure.StorageMode.OnKeyChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.StorageMode.OnKeyChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
    
		/// <summary>
		/// Description update after the fact, taken from the OnChange event of the description
		/// field node set.
		/// </summary>
		public event EventDelegate AfterUpdateDescription
		{
			add 
			{
				typedRuleSet.Structure.StorageMode__Description.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.StorageMode__Description.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		/// <summary>
		/// JustAfter events use JustAfterNodeActionDelegate. They run from the node set's JustAfter
		/// events, which are separate from both the Before and After events.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add 
			{
				typedRuleSet.Structure.StorageMode.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.StorageMode.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		public event EventDelegate JustAfterInsert
		{
			add 
			{
				typedRuleSet.Structure.StorageMode.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.StorageMode.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		public event EventDelegate JustAfterDelete
		{
			add 
			{
				typedRuleSet.Structure.StorageMode.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.StorageMode.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// Key-based name event again, this time hooked to the node set's JustAfterKeyChange.
		/// </summary>
		public event EventDelegate JustAfterUpdateName
		{
			add 
			{
				typedRuleSet.Structure.StorageMode.JustAfterKeyChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.StorageMode.JustAfterKeyChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
    
		public event EventDelegate JustAfterUpdateDescription
		{
			add 
			{
				typedRuleSet.Structure.StorageMode__Description.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.StorageMode__Description.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
    
    /// <summary>
    /// Adapter from the untyped node-set callback to EventDelegate. Binding a delegate to Perform
    /// on this struct boxes a copy of it, so each subscription keeps its own rule set and handler.
    /// </summary>
    private struct _EventConvertor
    {
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;
      
      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      
      /// <summary>
      /// Invoked by the node set with the raw node and arguments, and turns them into the typed
      /// form the subscriber expects.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        // The cast expects the reported node to be a TreeNode and throws InvalidCastException
        // otherwise. Both wrappers are built from the same rule set captured when the handler
        // subscribed.
        function(StorageMode.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }
    
    
    
    private struct _EventWithParametersConvertor
    {
      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
      
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        function(StorageMode.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }
	}//StorageModeGlobal
	#endregion
	
	#region Kind_Access
	
	/// Container for Kind-specific events of ServerAddOn__ objects
	public class ServerAddOnGlobal : __TypedRuleSetGlobal 
	{
  		/// <summary>
  		/// The only state of this class: the rule set through which every event below reaches
  		/// typedRuleSet.Structure. Unlike the storage mode class, this one has no cached named
  		/// instances.
  		/// </summary>
  		private TypedRuleSet typedRuleSet;
    
    /// <summary>
    /// Stores the rule set without checking it, so a null value first fails when an event is
    /// subscribed.
    /// </summary>
    public ServerAddOnGlobal(TypedRuleSet typedRuleSet)
    {
      this.typedRuleSet = typedRuleSet;
    }
    
    /// <summary>
    /// Typed subscriber signature for server add-on events: the affected add-on plus
    /// EventContextArgs built from the raw node-set arguments.
    /// </summary>
    public delegate void EventDelegate(ServerAddOn serverAddOn, EventContextArgs advancedDetails);
    public delegate void EventWithParametersDelegate(ServerAddOn serverAddOn, string[] parameters, EventContextArgs advancedDetails);

		/// <summary>
		/// Whole-node events for server add-ons follow the storage mode pattern, but attach to the
		/// ServerAddOn node set.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		public event EventDelegate BeforeDelete
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn.BeforeDelete += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn.BeforeDelete -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// For server add-ons the rank is the node key, so rank updates come from BeforeKeyChange.
		/// Name updates, by contrast, come from a separate field node set.
		/// </summary>
		public event EventDelegate BeforeUpdateRank
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn.BeforeKeyChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn.BeforeKeyChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// Here the name is an ordinary field with its own ServerAddOn__Name node set, unlike
		/// storage modes where the name is the key.
		/// </summary>
		public event EventDelegate BeforeUpdateName
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn__Name.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn__Name.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// File name updates are watched through the BeforeChange event of the
		/// ServerAddOn__FileName field node set.
		/// </summary>
		public event EventDelegate BeforeUpdateFileName
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn__FileName.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn__FileName.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
    
		public event EventDelegate BeforeUpdateDescription
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn__Description.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn__Description.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// Mandatory flag updates come from the ServerAddOn__Mandatory field node set. Each of the
		/// four fields here (Name, FileName, Description and Mandatory) has its own node set and
		/// hence its own Before, After and JustAfter events.
		/// </summary>
		public event EventDelegate BeforeUpdateMandatory
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn__Mandatory.BeforeChange += new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn__Mandatory.BeforeChange -= new BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		/// <summary>
		/// After events for the whole add-on node attach through AfterNodeActionDelegate on the
		/// ServerAddOn node set.
		/// </summary>
		public event EventDelegate AfterChange
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn.AfterChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn.AfterChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		public event EventDelegate AfterInsert
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn.AfterInsert += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn.AfterInsert -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		public event EventDelegate AfterDelete
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn.AfterDelete += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn.AfterDelete -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// Rank is the key, so the after-rank event comes from the node set's OnKeyChange.
		/// </summary>
		public event EventDelegate AfterUpdateRank
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn.OnKeyChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn.OnKeyChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// After-name events come from the OnChange event of the name field's node set, not from a
		/// key change.
		/// </summary>
		public event EventDelegate AfterUpdateName
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn__Name.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn__Name.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		public event EventDelegate AfterUpdateFileName
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn__FileName.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn__FileName.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
    
		public event EventDelegate AfterUpdateDescription
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn__Description.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn__Description.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		public event EventDelegate AfterUpdateMandatory
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn__Mandatory.OnChange += new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn__Mandatory.OnChange -= new AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
		/// <summary>
		/// JustAfter events for the whole add-on node, hooked to the ServerAddOn node set through
		/// JustAfterNodeActionDelegate.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		public event EventDelegate JustAfterInsert
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn.JustAfterInsert += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn.JustAfterInsert -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		public event EventDelegate JustAfterDelete
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn.JustAfterDelete += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn.JustAfterDelete -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// The rank key change is reported through JustAfterKeyChange on the ServerAddOn node set.
		/// </summary>
		public event EventDelegate JustAfterUpdateRank
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn.JustAfterKeyChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn.JustAfterKeyChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		public event EventDelegate JustAfterUpdateName
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn__Name.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn__Name.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		public event EventDelegate JustAfterUpdateFileName
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn__FileName.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn__FileName.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
    
		public event EventDelegate JustAfterUpdateDescription
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn__Description.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn__Description.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}

		/// <summary>
		/// Last of the per-field JustAfter hooks; the Mandatory field set's JustAfterChange reaches
		/// the handler through the same convertor.
		/// </summary>
		public event EventDelegate JustAfterUpdateMandatory
		{
			add 
			{
				typedRuleSet.Structure.ServerAddOn__Mandatory.JustAfterChange += new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
			remove
			{
				typedRuleSet.Structure.ServerAddOn__Mandatory.JustAfterChange -= new JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);
			}
		}
    
    /// <summary>
    /// Same adapter as in the storage mode class, but it builds ServerAddOn objects and calls this
    /// class's EventDelegate.
    /// </summary>
    private struct _EventConvertor
    {
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;
      
      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      
      /// <summary>
      /// Called by whichever node set the subscription was attached to, whether the add-on set or
      /// one of its field sets.
      /// </summary>
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        // Throws InvalidCastException if the reported node is not a TreeNode. Otherwise the
        // handler gets ServerAddOn.New applied to that node, plus arguments that carry this
        // subscription's rule set.
        function(ServerAddOn.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
      }
    }
    
    
    
    private struct _EventWithParametersConvertor
    {
      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
      
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      
      public void Perform(Node updatedNode, NodeSetEventArgs args)
      {
        function(ServerAddOn.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
      }
    }
	}//ServerAddOnGlobal
	#endregion
	
}//Norrizo.Ralvivia.TypedRuleSet.Global
