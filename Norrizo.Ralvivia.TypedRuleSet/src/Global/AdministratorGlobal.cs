/*
 * Exposes the node-tree events of the rule set's Administrator structure as events whose handlers
 * take a typed Administrator object. Each event's add and remove accessors wrap the caller's
 * handler in a small struct holding the rule set and the handler, and attach that struct's Perform
 * method to the matching event on typedRuleSet.Structure.Administrator. When the node set raises
 * the event, Perform casts the reported node to a tree node, wraps it with Administrator.New,
 * wraps the raw arguments in EventContextArgs and calls the handler. Nothing is cached, so every
 * add or remove builds its own wrapper.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	using Norrizo.Ralvivia.Expression;
	using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;
	
	public class AdministratorGlobal : __TypedRuleSetGlobal
	{
		/// <summary>
		/// Rule set whose Structure supplies every event source here, and which is handed to each
		/// wrapper so the typed objects and context args are bound to it.
		/// </summary>
		private TypedRuleSet typedRuleSet;
		
		public AdministratorGlobal(TypedRuleSet typedRuleSet)
		{
			this.typedRuleSet = typedRuleSet;
		}
		
		/// <summary>
		/// Handler shape seen by subscribers: the affected node as an Administrator plus
		/// EventContextArgs built from the raw node-set arguments.
		/// </summary>
		public delegate void EventDelegate(Administrator administrator, EventContextArgs advancedDetails);
		/// <summary>
		/// Variant that also receives the raw event's Parameters array as given, with no copy or
		/// check.
		/// </summary>
		public delegate void EventWithParametersDelegate(Administrator administrator, string[] parameters, EventContextArgs advancedDetails);
		
		/// <summary>
		/// Adapter from the untyped node-set callback to EventDelegate, held as a value type with
		/// only the rule set and the target handler.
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
            /// One signature serves the Before, After and JustAfter node action delegates. The cast
            /// throws InvalidCastException if the source reports a node that is not a
            /// WritableNodeSet.TreeNode, and a new Administrator and EventContextArgs are built on
            /// every firing.
            /// </summary>
            public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
			{
				function(Administrator.New(typedRuleSet, (WritableNodeSet.TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet));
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
            /// <summary>
            /// Same as the plain convertor, but forwards args.Parameters between the typed node and
            /// the context.
            /// </summary>
            public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
			{
				function(Administrator.New(typedRuleSet, (WritableNodeSet.TreeNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			}
		}
		
		/// <summary>
		/// The underlying subscription is a delegate over a freshly built convertor, not the
		/// caller's handler itself.
		/// </summary>
		public event EventDelegate BeforeChange
		{
			add { typedRuleSet.Structure.Administrator.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.Administrator.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
			
		public event EventDelegate BeforeDelete
		{
			add { typedRuleSet.Structure.Administrator.BeforeDelete += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.Administrator.BeforeDelete -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}

		/// <summary>
		/// Name updates map to the node set's key-change events: BeforeKeyChange here, OnKeyChange
		/// and JustAfterKeyChange for the After and JustAfter forms below.
		/// </summary>
		public event EventDelegate BeforeUpdateName
		{
			add { typedRuleSet.Structure.Administrator.BeforeKeyChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.Administrator.BeforeKeyChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
		
		/// <summary>
		/// After events use AfterNodeActionDelegate. The same Perform method fits it because all
		/// three node action delegate types share Perform's parameter list.
		/// </summary>
		public event EventDelegate AfterChange
		{
			add { typedRuleSet.Structure.Administrator.AfterChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.Administrator.AfterChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
		
		public event EventDelegate AfterInsert
		{
			add { typedRuleSet.Structure.Administrator.AfterInsert += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.Administrator.AfterInsert -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
			
		public event EventDelegate AfterDelete
		{
			add { typedRuleSet.Structure.Administrator.AfterDelete += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.Administrator.AfterDelete -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}

		public event EventDelegate AfterUpdateName
		{
			add { typedRuleSet.Structure.Administrator.OnKeyChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.Administrator.OnKeyChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
		

		/// <summary>
		/// The JustAfter group uses JustAfterNodeActionDelegate on separate JustAfter sources,
		/// apart from the After and OnKeyChange events above.
		/// </summary>
		public event EventDelegate JustAfterChange
		{
			add { typedRuleSet.Structure.Administrator.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.Administrator.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
		
		public event EventDelegate JustAfterInsert
		{
			add { typedRuleSet.Structure.Administrator.JustAfterInsert += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.Administrator.JustAfterInsert -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
			
		public event EventDelegate JustAfterDelete
		{
			add { typedRuleSet.Structure.Administrator.JustAfterDelete += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.Administrator.JustAfterDelete -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
		
		public event EventDelegate JustAfterUpdateName
		{
			add { typedRuleSet.Structure.Administrator.JustAfterKeyChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}
			remove { typedRuleSet.Structure.Administrator.JustAfterKeyChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); 	}		
		}
		
	}
}
