/*
 * Exposes the node-set change events of a TypedRuleSet's base heap kind as events whose handlers
 * receive typed BaseHeapKind objects. Each add accessor wraps the caller's handler in a small
 * convertor struct that holds the rule set and attaches that struct's Perform method to the
 * matching event of the Kind. When the Kind raises the event, Perform turns the raw node into a
 * BaseHeapKind and the NodeSetEventArgs into EventContextArgs, then calls the handler. The rule
 * set passed to the constructor is the only state shared by all the accessors. The
 * parameter-carrying convertor is defined here, but none of these events use it.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global {
  
  public class BaseHeapKindGlobal : __TypedRuleSetGlobal {
		
    /// <summary>
    /// Every accessor reads Structure.BaseHeapKind from this rule set at the moment of the add or
    /// remove, so the Kind is not cached. Each convertor also gets the rule set so the wrapped
    /// nodes and the context belong to it.
    /// </summary>
    private TypedRuleSet typedRuleSet;
    
    public BaseHeapKindGlobal(TypedRuleSet typedRuleSet) : base() {
			this.typedRuleSet = typedRuleSet;
		}
		
    public delegate void EventDelegate(Norrizo.Ralvivia.TypedRuleSet.BaseHeapKind baseHeapKind, EventContextArgs advancedDetails);
    public delegate void EventWithParametersDelegate(Norrizo.Ralvivia.TypedRuleSet.BaseHeapKind baseHeapKind, string[] parameters, EventContextArgs advancedDetails);
			
    /// <summary>
    /// Gives the typed handler the untyped (Node, NodeSetEventArgs) signature. Each add or remove
    /// builds a fresh instance.
    /// </summary>
    private struct _EventConvertor {
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;
      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
				this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args) {
        // The cast to TreeNode throws InvalidCastException if the raised node is any other Node,
        // and then the handler is not called.
        function(Norrizo.Ralvivia.TypedRuleSet.BaseHeapKind.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode) updatedNode), new EventContextArgs(args, typedRuleSet));  
      }
    }
    
    /// <summary>
    /// Works like _EventConvertor but passes args.Parameters between the typed node and the
    /// context.
    /// </summary>
    private struct _EventWithParametersConvertor {
      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
				this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(Norrizo.Ralvivia.WritableNodeSet.Node updatedNode, NodeSetEventArgs args) {
        function(Norrizo.Ralvivia.TypedRuleSet.BaseHeapKind.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode) updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));  
      }
    }

		/// <summary>
		/// The cast to WritableNodeSet.Kind throws if Structure.BaseHeapKind is not a Kind. This
		/// happens at subscription time, before any event is raised.
		/// </summary>
		public event EventDelegate BeforeChange {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind) typedRuleSet.Structure.BaseHeapKind).BeforeChange 
				  += new _EventConvertor(typedRuleSet, value).Perform;
      }
      // Builds a new convertor around value and passes its Perform to the Kind's BeforeChange
      // remove.
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind) typedRuleSet.Structure.BaseHeapKind).BeforeChange 
				  -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

		/// <summary>
		/// Uses the same wrapping as BeforeChange and forwards to the Kind's BeforeDelete.
		/// </summary>
		public event EventDelegate BeforeDelete {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind) typedRuleSet.Structure.BaseHeapKind).BeforeDelete 
				  += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind) typedRuleSet.Structure.BaseHeapKind).BeforeDelete 
				  -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

		/// <summary>
		/// Uses the same wrapping, forwarding to the Kind's AfterChange.
		/// </summary>
		public event EventDelegate AfterChange {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind) typedRuleSet.Structure.BaseHeapKind).AfterChange 
				  += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind) typedRuleSet.Structure.BaseHeapKind).AfterChange 
				  -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

		/// <summary>
		/// Uses the same wrapping, forwarding to the Kind's AfterInsert.
		/// </summary>
		public event EventDelegate AfterInsert {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind) typedRuleSet.Structure.BaseHeapKind).AfterInsert 
				  += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind) typedRuleSet.Structure.BaseHeapKind).AfterInsert 
				  -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

		/// <summary>
		/// Uses the same wrapping, forwarding to the Kind's AfterDelete.
		/// </summary>
		public event EventDelegate AfterDelete {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind) typedRuleSet.Structure.BaseHeapKind).AfterDelete 
				  += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind) typedRuleSet.Structure.BaseHeapKind).AfterDelete 
				  -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

		/// <summary>
		/// Uses the same wrapping, forwarding to the Kind's JustAfterChange.
		/// </summary>
		public event EventDelegate JustAfterChange {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind) typedRuleSet.Structure.BaseHeapKind).JustAfterChange 
				  += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind) typedRuleSet.Structure.BaseHeapKind).JustAfterChange 
				  -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

		/// <summary>
		/// Uses the same wrapping, forwarding to the Kind's JustAfterInsert.
		/// </summary>
		public event EventDelegate JustAfterInsert {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind) typedRuleSet.Structure.BaseHeapKind).JustAfterInsert 
				  += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind) typedRuleSet.Structure.BaseHeapKind).JustAfterInsert 
				  -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

		/// <summary>
		/// Uses the same wrapping, forwarding to the Kind's JustAfterDelete.
		/// </summary>
		public event EventDelegate JustAfterDelete {
      add {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind) typedRuleSet.Structure.BaseHeapKind).JustAfterDelete 
				  += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        ((Norrizo.Ralvivia.WritableNodeSet.Kind) typedRuleSet.Structure.BaseHeapKind).JustAfterDelete 
				  -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

  }
}
