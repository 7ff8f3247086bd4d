/*
 * Gives typed access to DsetaClassFilter at the rule-set level through four named filters read
 * lazily from the rule set, and through events that pass subscriptions on to node-set events under
 * typedRuleSet.Structure. Each event accessor wraps the caller's typed handler in a small struct
 * whose Perform method matches the node-set handler shape. When the node set raises an event, the
 * raw Node is cast to TreeNode and wrapped through DsetaClassFilter.New, then passed on with an
 * EventContextArgs built from the raw args. Every member reads the rule set given to the
 * constructor.
 */
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
	  public class DsetaClassFilterGlobal : __TypedRuleSetGlobal
	  {
		  /// <summary>
		  /// Set once in the constructor and never reassigned here; every lazy property and event
		  /// accessor goes through it.
		  /// </summary>
		  private TypedRuleSet typedRuleSet;
		  
		  /// <summary>
		  /// Typed handler shape: it gets the affected filter already wrapped, plus the context
		  /// args, instead of the raw Node and NodeSetEventArgs.
		  /// </summary>
		  public delegate void EventDelegate(DsetaClassFilter ralviviaClassFilter, EventContextArgs advancedDetails);
		  /// <summary>
		  /// Like EventDelegate, but it also gets args.Parameters as raised by the node-set event.
		  /// </summary>
		  public delegate void EventWithParametersDelegate(DsetaClassFilter ralviviaClassFilter, string[] parameters, EventContextArgs advancedDetails);
		  
		  /// <summary>
		  /// Caches for the four named filters; each stays null until its property is first read.
		  /// </summary>
		  private DsetaClassFilter _RuleSet;
		  private DsetaClassFilter _Accessing;
		  private DsetaClassFilter _Dual;
		  private DsetaClassFilter _Application;

		  public DsetaClassFilter RuleSet
		  {
			  get
			  {
				  if (_RuleSet == null) 
				  {
					  // Looked up by name under "Root()" on first read; if the lookup returns null
					  // the field stays null, and the next read queries the rule set again.
					  _RuleSet = typedRuleSet.DsetaClassFilter("Root()", "RuleSet");
				  }
				  return _RuleSet;
			}
		  }

		  public DsetaClassFilter Accessing
		  {
			  get
			  {
				  if (_Accessing == null) 
				  {
					  _Accessing = typedRuleSet.DsetaClassFilter("Root()", "Accessing");
				  }
				  return _Accessing;
			}
		  }

		  public DsetaClassFilter Dual
		  {
			  get
			  {
				  if (_Dual == null) 
				  {
					  _Dual = typedRuleSet.DsetaClassFilter("Root()", "Dual");
				  }
				  return _Dual;
			}
		  }

		  public DsetaClassFilter Application
		  {
			  get
			  {
				  if (_Application == null) 
				  {
					  _Application = typedRuleSet.DsetaClassFilter("Root()", "Application");
				  }
				  return _Application;
			}
		  }

		  public DsetaClassFilterGlobal(TypedRuleSet typedRuleSet)
		  {
			  this.typedRuleSet = typedRuleSet;
		  }
		  
		  /// <summary>
		  /// Adapts the node-set handler signature (Node, NodeSetEventArgs) to EventDelegate,
		  /// holding the rule set so Perform can build the typed wrapper and the context.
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
			  public void Perform(Node updatedNode, NodeSetEventArgs args)
			  {
				  // The cast throws InvalidCastException if the raised node is not a TreeNode; a
				  // new DsetaClassFilter wrapper and EventContextArgs are created on every call.
				  function(DsetaClassFilter.New(typedRuleSet, (TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
			  }
		  }

		  /// <summary>
		  /// Same adaptation as _EventConvertor, but it also passes args.Parameters to an
		  /// EventWithParametersDelegate.
		  /// </summary>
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
				  function(DsetaClassFilter.New(typedRuleSet, (TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
			  }
		  }

		  /// <summary>
		  /// Every event below follows this pattern: add wraps the handler in a fresh
		  /// _EventConvertor and subscribes its Perform to the matching node-set event, while
		  /// remove builds another wrapper from the same rule set and handler and unsubscribes that
		  /// wrapper's Perform.
		  /// </summary>
		  public event EventDelegate BeforeChange 
		  {
			  add
			  {
				   typedRuleSet.Structure.DsetaClassFilter.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
			  remove
			  {
				   typedRuleSet.Structure.DsetaClassFilter.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
		  }
		  
		  public event EventDelegate BeforeDelete 
		  {
			  add
			  {
				   typedRuleSet.Structure.DsetaClassFilter.BeforeDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
			  remove
			  {
				   typedRuleSet.Structure.DsetaClassFilter.BeforeDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
		  }
		  
		  /// <summary>
		  /// Code updates map onto the node set's key-change events: BeforeKeyChange here, then
		  /// OnKeyChange and JustAfterKeyChange further down.
		  /// </summary>
		  public event EventDelegate BeforeUpdateCode 
		  {
			  add
			  {
				   typedRuleSet.Structure.DsetaClassFilter.BeforeKeyChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
			  remove
			  {
				   typedRuleSet.Structure.DsetaClassFilter.BeforeKeyChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
		  }
		  
		  /// <summary>
		  /// Description events subscribe to the separate DsetaClassFilter__Description node set
		  /// rather than to DsetaClassFilter, using its BeforeChange, OnChange and JustAfterChange.
		  /// </summary>
		  public event EventDelegate BeforeUpdateDescription 
		  {
			  add
			  {
				   typedRuleSet.Structure.DsetaClassFilter__Description.BeforeChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
			  remove
			  {
				   typedRuleSet.Structure.DsetaClassFilter__Description.BeforeChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
		  }
		  
		  public event EventDelegate AfterChange 
		  {
			  add
			  {
				   typedRuleSet.Structure.DsetaClassFilter.AfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
			  remove
			  {
				   typedRuleSet.Structure.DsetaClassFilter.AfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
		  }
		  
		  public event EventDelegate AfterInsert 
		  {
			  add
			  {
				   typedRuleSet.Structure.DsetaClassFilter.AfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
			  remove
			  {
				   typedRuleSet.Structure.DsetaClassFilter.AfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
		  }
		  
		  public event EventDelegate AfterDelete 
		  {
			  add
			  {
				   typedRuleSet.Structure.DsetaClassFilter.AfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
			  remove
			  {
				   typedRuleSet.Structure.DsetaClassFilter.AfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
		  }
		  
		  /// <summary>
		  /// Bound to OnKeyChange, not to an After-named event, unlike the other After events.
		  /// </summary>
		  public event EventDelegate AfterUpdateCode 
		  {
			  add
			  {
				   typedRuleSet.Structure.DsetaClassFilter.OnKeyChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
			  remove
			  {
				   typedRuleSet.Structure.DsetaClassFilter.OnKeyChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
		  }
		  
		  public event EventDelegate AfterUpdateDescription 
		  {
			  add
			  {
				   typedRuleSet.Structure.DsetaClassFilter__Description.OnChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
			  remove
			  {
				   typedRuleSet.Structure.DsetaClassFilter__Description.OnChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
		  }
		   
		  /// <summary>
		  /// The JustAfter events attach to the node set's JustAfter events, which are separate
		  /// from the After events subscribed above.
		  /// </summary>
		  public event EventDelegate JustAfterChange 
		  {
			  add
			  {
				   typedRuleSet.Structure.DsetaClassFilter.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
			  remove
			  {
				   typedRuleSet.Structure.DsetaClassFilter.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
		  }
		  
		  public event EventDelegate JustAfterInsert 
		  {
			  add
			  {
				   typedRuleSet.Structure.DsetaClassFilter.JustAfterInsert += (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
			  remove
			  {
				   typedRuleSet.Structure.DsetaClassFilter.JustAfterInsert -= (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
		  }
		  
		  public event EventDelegate JustAfterDelete 
		  {
			  add
			  {
				   typedRuleSet.Structure.DsetaClassFilter.JustAfterDelete += (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
			  remove
			  {
				   typedRuleSet.Structure.DsetaClassFilter.JustAfterDelete -= (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
		  }
		  
		  public event EventDelegate JustAfterUpdateCode 
		  {
			  add
			  {
				   typedRuleSet.Structure.DsetaClassFilter.JustAfterKeyChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
			  remove
			  {
				   typedRuleSet.Structure.DsetaClassFilter.JustAfterKeyChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
		  }
		  
		  public event EventDelegate JustAfterUpdateDescription 
		  {
			  add
			  {
				   typedRuleSet.Structure.DsetaClassFilter__Description.JustAfterChange += (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
			  remove
			  {
				   typedRuleSet.Structure.DsetaClassFilter__Description.JustAfterChange -= (new _EventConvertor(typedRuleSet, value)).Perform;
			  }
		  }
		  

	  }
}
