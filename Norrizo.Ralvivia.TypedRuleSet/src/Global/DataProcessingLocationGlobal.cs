/*
 * Exposes the rule set's DataProcessingLocation type as a whole: three named locations fetched
 * lazily, and typed events that forward to the untyped events on
 * typedRuleSet.Structure.DataProcessingLocation. Each add or remove builds a fresh _EventConvertor
 * around the caller's handler and subscribes or unsubscribes its Perform method. When the
 * structure raises the event, Perform receives a bare Node and turns it into a
 * DataProcessingLocation plus an EventContextArgs before calling the handler. Nothing is
 * subscribed until a handler is added.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	public class DataProcessingLocationGlobal : __TypedRuleSetGlobal
	{
		#region EventParameters
		public delegate void EventDelegate(DataProcessingLocation dataProcessingLocation, EventContextArgs advancedDetails);
		public delegate void EventWithParametersDelegate(DataProcessingLocation dataProcessingLocation, string[] parameters, EventContextArgs advancedDetails);

		/// <summary>
		/// Adapts the structure's (Node, NodeSetEventArgs) callback to EventDelegate. The node is
		/// cast to TreeNode, so a node of another class throws InvalidCastException.
		/// DataProcessingLocation.New builds a new wrapper on every raise.
		/// </summary>
		private struct _EventConvertor
		{
			TypedRuleSet typedRuleSet;
			EventDelegate function;

			public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			/// <summary>
			/// Runs each time the subscribed structure event is raised, with the node the event
			/// concerns.
			/// </summary>
			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function.Invoke(DataProcessingLocation.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// Works like _EventConvertor, but also hands the handler args.Parameters as the string
		/// array.
		/// </summary>
		private struct _EventWithParametersConvertor
		{
			TypedRuleSet typedRuleSet;
			EventWithParametersDelegate function;

			public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
			{
				this.typedRuleSet = typedRuleSet;
				this.function = function;
			}

			public void Perform(Node updatedNode, NodeSetEventArgs args)
			{
				function.Invoke(DataProcessingLocation.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
		#endregion
		#region Object and Event Management
		/// <summary>
		/// Supplied at construction; every location lookup, wrapper and event subscription goes
		/// through this rule set.
		/// </summary>
		private TypedRuleSet typedRuleSet;

		/// <summary>
		/// Caches for the three named locations. Null means not fetched yet, so a lookup that
		/// returned null is repeated on the next read.
		/// </summary>
		private DataProcessingLocation _Server = null;
		private DataProcessingLocation _Client = null;
		private DataProcessingLocation _ClientFromServer = null;

		public DataProcessingLocation Server
		{
			get
			{
				// The first read asks the rule set for the location named "Server" and keeps it;
				// later reads return the cached object without a lookup.
				if(_Server == null)
				{
					_Server = typedRuleSet.DataProcessingLocation("Server");
				}
				return _Server;
			}
		}

		public DataProcessingLocation Client
		{
			get
			{
				if(_Client == null)
				{
					_Client = typedRuleSet.DataProcessingLocation("Client");
				}
				return _Client;
			}
		}

		public DataProcessingLocation ClientFromServer
		{
			get
			{
				if(_ClientFromServer == null)
				{
					_ClientFromServer = typedRuleSet.DataProcessingLocation("ClientFromServer");
				}
				return _ClientFromServer;
			}
		}

		#region Events on ParentIsGlobal
		/// <summary>
		/// Each event's add and remove forward to the structure event of the same name, except the
		/// three UpdateCode events, which map to key-change events: BeforeUpdateCode to
		/// BeforeKeyChange, AfterUpdateCode to OnKeyChange and JustAfterUpdateCode to
		/// JustAfterKeyChange.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add
			{
				typedRuleSet.Structure.DataProcessingLocation.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.DataProcessingLocation.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate BeforeDelete
		{
			add
			{
				typedRuleSet.Structure.DataProcessingLocation.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.DataProcessingLocation.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate BeforeUpdateCode
		{
			add
			{
				typedRuleSet.Structure.DataProcessingLocation.BeforeKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.DataProcessingLocation.BeforeKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate AfterChange
		{
			add
			{
				typedRuleSet.Structure.DataProcessingLocation.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.DataProcessingLocation.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate AfterInsert
		{
			add
			{
				typedRuleSet.Structure.DataProcessingLocation.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.DataProcessingLocation.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate AfterDelete
		{
			add
			{
				typedRuleSet.Structure.DataProcessingLocation.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.DataProcessingLocation.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate AfterUpdateCode
		{
			add
			{
				typedRuleSet.Structure.DataProcessingLocation.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.DataProcessingLocation.OnKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterChange
		{
			add
			{
				typedRuleSet.Structure.DataProcessingLocation.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.DataProcessingLocation.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterInsert
		{
			add
			{
				typedRuleSet.Structure.DataProcessingLocation.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.DataProcessingLocation.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterDelete
		{
			add
			{
				typedRuleSet.Structure.DataProcessingLocation.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.DataProcessingLocation.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		public event EventDelegate JustAfterUpdateCode
		{
			add
			{
				typedRuleSet.Structure.DataProcessingLocation.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
			}
			remove
			{
				typedRuleSet.Structure.DataProcessingLocation.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
			}
		}

		#endregion
		#endregion
		#region Constructor
		/// <summary>
		/// Only stores the rule set; the cached locations stay null until first read.
		/// </summary>
		public DataProcessingLocationGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		#endregion
	}
}
