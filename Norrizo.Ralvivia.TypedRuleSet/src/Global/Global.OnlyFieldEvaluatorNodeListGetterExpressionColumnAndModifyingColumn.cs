using System.Text;// for StringBuilder class

namespace Norrizo.Ralvivia.TypedRuleSet.Global
{
  /// <summary>
  /// Wraps the node store's notifications for OnlyFieldEvaluator elements so handlers receive a
  /// typed OnlyFieldEvaluator instead of a raw node. Every event here adds to or removes from the
  /// matching event on typedRuleSet.Structure.OnlyFieldEvaluator, so the store decides when
  /// handlers run and in what order.
  /// </summary>
  public class OnlyFieldEvaluatorGlobal : __TypedRuleSetGlobal {

    /// <summary>
    /// Event handler template for the OnlyFieldEvaluatorGlobal kind
    /// This template is MultiThread-compatible
    /// </summary>
    public delegate void EventDelegate (OnlyFieldEvaluator onlyFieldEvaluator, EventContextArgs advancedDetails);
    
    /// <summary>
    /// Event handler template with the transmission of msg parameter
    /// This template is MultiThread-compatible
    /// This kind of delegate is used when the kind is a kindModule
    /// </summary>
    public delegate void EventWithParametersDelegate (OnlyFieldEvaluator onlyFieldEvaluator, string[] parameters, EventContextArgs advancedDetails);

    // this structure permit to filter the event only for the treeset (by the cartography)
    // because a macro treeset can manage various treesets ...
    private struct _EventConvertor
    {
      /// <summary>
      /// The rule set is stored in each wrapper because the handler's typed object and its
      /// EventContextArgs are both built against it. This is the rule set given to the constructor
      /// of the enclosing class at subscription time.
      /// </summary>
      private Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet;
      private EventDelegate function;
      public _EventConvertor ( Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, EventDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function=function;
      }
      /// <summary>
      /// Runs on every notification and builds a new typed object and a new EventContextArgs each
      /// time. Handlers should not expect to get the same instance twice for one node.
      /// </summary>
      public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
      {
        // The cast throws InvalidCastException if the store ever reports a node that is not a
        // LinkNode. For this kind, only LinkNode nodes are expected.
        this.function((OnlyFieldEvaluator.New(typedRuleSet, (WritableNodeSet.LinkNode)updatedNode)), (new EventContextArgs(args, this.typedRuleSet)));
      }
    } // end class _EventConvertor

    private struct _EventWithParametersConvertor
    {
      private Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
      public _EventWithParametersConvertor ( Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function=function;
      }
      public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
      {
        // Takes the same cast as the plain wrapper and also passes args.Parameters through
        // unchanged, whether that is null or an empty array.
        this.function((OnlyFieldEvaluator.New(typedRuleSet, (WritableNodeSet.LinkNode)updatedNode)), args.Parameters, (new EventContextArgs(args, typedRuleSet)));
      }
    } // end class _EventWithParametersConvertor

    private Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet;
    /// <summary>
    /// Keep typedRuleSet non-null. Every add and remove dereferences typedRuleSet.Structure, so a
    /// null here only fails on the first subscription.
    /// </summary>
    public OnlyFieldEvaluatorGlobal(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet)
    {
      this.typedRuleSet = typedRuleSet;
    }
    
    /// <summary> Manages user actions before any modifications to all attributes of OnlyFieldEvaluatorGlobal </summary>
    public event EventDelegate BeforeChange
    {
      // The store uses BeforeNodeActionDelegate for this event, so the same Perform method is
      // bound to that delegate type. Each add and each remove wraps the handler in a new
      // convertor.
      add { typedRuleSet.Structure.OnlyFieldEvaluator.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.OnlyFieldEvaluator.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property BeforeChange

    /// <summary> Manages user actions before deleting any OnlyFieldEvaluatorGlobal </summary>
    public event EventDelegate BeforeDelete
    {
      add { typedRuleSet.Structure.OnlyFieldEvaluator.BeforeDelete += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.OnlyFieldEvaluator.BeforeDelete -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property BeforeDelete

    /// <summary> Manages user actions after modifications to all attributes of OnlyFieldEvaluatorGlobal </summary>
    public event EventDelegate AfterChange
    {
      add { typedRuleSet.Structure.OnlyFieldEvaluator.AfterChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.OnlyFieldEvaluator.AfterChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property AfterChange

    /// <summary> Manages user actions after creating any OnlyFieldEvaluatorGlobal </summary>
    public event EventDelegate AfterInsert
    {
      add { typedRuleSet.Structure.OnlyFieldEvaluator.AfterInsert += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.OnlyFieldEvaluator.AfterInsert -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property AfterInsert

    /// <summary> Manages user actions after deleting any OnlyFieldEvaluatorGlobal </summary>
    public event EventDelegate AfterDelete
    {
      add { typedRuleSet.Structure.OnlyFieldEvaluator.AfterDelete += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.OnlyFieldEvaluator.AfterDelete -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property AfterDelete

    /// <summary> Manages user actions after modifications to all attributes of OnlyFieldEvaluatorGlobal </summary>
    public event EventDelegate JustAfterChange
    {
      // The JustAfter events take JustAfterNodeActionDelegate, a separate delegate type from the
      // After events. The two kinds of event cannot share one handler instance directly, even
      // though each wraps the same Perform.
      add { typedRuleSet.Structure.OnlyFieldEvaluator.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.OnlyFieldEvaluator.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property JustAfterChange

    /// <summary> Manages user actions after creating any OnlyFieldEvaluatorGlobal </summary>
    public event EventDelegate JustAfterInsert
    {
      add { typedRuleSet.Structure.OnlyFieldEvaluator.JustAfterInsert += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.OnlyFieldEvaluator.JustAfterInsert -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property JustAfterInsert

    /// <summary> Manages user actions after deleting any OnlyFieldEvaluatorGlobal </summary>
    public event EventDelegate JustAfterDelete
    {
      add { typedRuleSet.Structure.OnlyFieldEvaluator.JustAfterDelete += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.OnlyFieldEvaluator.JustAfterDelete -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property JustAfterDelete

  } // end class OnlyFieldEvaluatorGlobal

  /// <summary>
  /// Works like OnlyFieldEvaluatorGlobal, but for NodeListGetterExpressionColumn elements. It also
  /// exposes before, after and just-after events for the single attribute ShowIcon.
  /// </summary>
  public class NodeListGetterExpressionColumnGlobal : __TypedRuleSetGlobal {

    /// <summary>
    /// Event handler template for the NodeListGetterExpressionColumnGlobal kind
    /// This template is MultiThread-compatible
    /// </summary>
    public delegate void EventDelegate (NodeListGetterExpressionColumn nodeListGetterExpressionColumn, EventContextArgs advancedDetails);
    
    /// <summary>
    /// Event handler template with the transmission of msg parameter
    /// This template is MultiThread-compatible
    /// This kind of delegate is used when the kind is a kindModule
    /// </summary>
    public delegate void EventWithParametersDelegate (NodeListGetterExpressionColumn nodeListGetterExpressionColumn, string[] parameters, EventContextArgs advancedDetails);

    // this structure permit to filter the event only for the treeset (by the cartography)
    // because a macro treeset can manage various treesets ...
    private struct _EventConvertor
    {
      private Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet;
      private EventDelegate function;
      public _EventConvertor ( Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, EventDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function=function;
      }
      public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
      {
        // Like OnlyFieldEvaluator, this kind is expected to arrive as a LinkNode. Any other node
        // type makes this cast throw.
        this.function((NodeListGetterExpressionColumn.New(typedRuleSet, (WritableNodeSet.LinkNode)updatedNode)), (new EventContextArgs(args, this.typedRuleSet)));
      }
    } // end class _EventConvertor

    private struct _EventWithParametersConvertor
    {
      private Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
      public _EventWithParametersConvertor ( Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function=function;
      }
      public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
      {
        this.function((NodeListGetterExpressionColumn.New(typedRuleSet, (WritableNodeSet.LinkNode)updatedNode)), args.Parameters, (new EventContextArgs(args, typedRuleSet)));
      }
    } // end class _EventWithParametersConvertor

    private Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet;
    /// <summary>
    /// As above, typedRuleSet must be non-null before any handler is added.
    /// </summary>
    public NodeListGetterExpressionColumnGlobal(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet)
    {
      this.typedRuleSet = typedRuleSet;
    }
    
    /// <summary> Manages user actions before any modifications to all attributes of NodeListGetterExpressionColumnGlobal </summary>
    public event EventDelegate BeforeChange
    {
      // Element-level change events fire for changes to any attribute of the element. The
      // UpdateShowIcon events below are bound to the attribute node
      // NodeListGetterExpressionColumn__ShowIcon and fire only for that attribute.
      add { typedRuleSet.Structure.NodeListGetterExpressionColumn.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.NodeListGetterExpressionColumn.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property BeforeChange

    /// <summary> Manages user actions before deleting any NodeListGetterExpressionColumnGlobal </summary>
    public event EventDelegate BeforeDelete
    {
      add { typedRuleSet.Structure.NodeListGetterExpressionColumn.BeforeDelete += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.NodeListGetterExpressionColumn.BeforeDelete -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property BeforeDelete

    /// <summary> Manages user actions before any modification of NodeListGetterExpressionColumnGlobal.ShowIcon (of type Oui) </summary>
    public event EventDelegate BeforeUpdateShowIcon
    {
      // The handler still receives the owning NodeListGetterExpressionColumn, built from the
      // updated node. It does not receive the attribute value, so the handler must read ShowIcon
      // itself.
      add { typedRuleSet.Structure.NodeListGetterExpressionColumn__ShowIcon.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
      remove { typedRuleSet.Structure.NodeListGetterExpressionColumn__ShowIcon.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    } // end NodeListGetterExpressionColumn.ShowIcon


    /// <summary> Manages user actions after modifications to all attributes of NodeListGetterExpressionColumnGlobal </summary>
    public event EventDelegate AfterChange
    {
      add { typedRuleSet.Structure.NodeListGetterExpressionColumn.AfterChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.NodeListGetterExpressionColumn.AfterChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property AfterChange

    /// <summary> Manages user actions after creating any NodeListGetterExpressionColumnGlobal </summary>
    public event EventDelegate AfterInsert
    {
      add { typedRuleSet.Structure.NodeListGetterExpressionColumn.AfterInsert += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.NodeListGetterExpressionColumn.AfterInsert -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property AfterInsert

    /// <summary> Manages user actions after deleting any NodeListGetterExpressionColumnGlobal </summary>
    public event EventDelegate AfterDelete
    {
      add { typedRuleSet.Structure.NodeListGetterExpressionColumn.AfterDelete += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.NodeListGetterExpressionColumn.AfterDelete -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property AfterDelete

    /// <summary> Manages user actions after modification of NodeListGetterExpressionColumnGlobal.ShowIcon (of type Oui) </summary>
    public event EventDelegate AfterUpdateShowIcon
    {
      // On the attribute node, the after-change notification is OnChange rather than AfterChange.
      // It still takes AfterNodeActionDelegate, the same type the element-level After events use.
      add { typedRuleSet.Structure.NodeListGetterExpressionColumn__ShowIcon.OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
      remove { typedRuleSet.Structure.NodeListGetterExpressionColumn__ShowIcon.OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    } // end NodeListGetterExpressionColumn.ShowIcon


    /// <summary> Manages user actions after modifications to all attributes of NodeListGetterExpressionColumnGlobal </summary>
    public event EventDelegate JustAfterChange
    {
      add { typedRuleSet.Structure.NodeListGetterExpressionColumn.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.NodeListGetterExpressionColumn.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property JustAfterChange

    /// <summary> Manages user actions after creating any NodeListGetterExpressionColumnGlobal </summary>
    public event EventDelegate JustAfterInsert
    {
      add { typedRuleSet.Structure.NodeListGetterExpressionColumn.JustAfterInsert += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.NodeListGetterExpressionColumn.JustAfterInsert -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property JustAfterInsert

    /// <summary> Manages user actions after deleting any NodeListGetterExpressionColumnGlobal </summary>
    public event EventDelegate JustAfterDelete
    {
      add { typedRuleSet.Structure.NodeListGetterExpressionColumn.JustAfterDelete += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.NodeListGetterExpressionColumn.JustAfterDelete -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property JustAfterDelete

    /// <summary> Manages user actions just after modification of NodeListGetterExpressionColumnGlobal.ShowIcon (of type Oui) </summary>
    public event EventDelegate JustAfterUpdateShowIcon
    {
      // The just-after notification for the attribute uses the same JustAfterChange name as at
      // element level. It differs from the element-level event only in the node it is bound to.
      add { typedRuleSet.Structure.NodeListGetterExpressionColumn__ShowIcon.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
      remove { typedRuleSet.Structure.NodeListGetterExpressionColumn__ShowIcon.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    } // end NodeListGetterExpressionColumn.ShowIcon

  } // end class NodeListGetterExpressionColumnGlobal

  /// <summary>
  /// Works like the other two classes, but for ModifyingColumn elements, with attribute-level
  /// events for ModifiedConfiguredColumn.
  /// </summary>
  public class ModifyingColumnGlobal : __TypedRuleSetGlobal {

    /// <summary>
    /// Event handler template for the ModifyingColumnGlobal kind
    /// This template is MultiThread-compatible
    /// </summary>
    public delegate void EventDelegate (ModifyingColumn modifyingColumn, EventContextArgs advancedDetails);
    
    /// <summary>
    /// Event handler template with the transmission of msg parameter
    /// This template is MultiThread-compatible
    /// This kind of delegate is used when the kind is a kindModule
    /// </summary>
    public delegate void EventWithParametersDelegate (ModifyingColumn modifyingColumn, string[] parameters, EventContextArgs advancedDetails);

    // this structure permit to filter the event only for the treeset (by the cartography)
    // because a macro treeset can manage various treesets ...
    private struct _EventConvertor
    {
      private Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet;
      private EventDelegate function;
      public _EventConvertor ( Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, EventDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function=function;
      }
      public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
      {
        // This kind is cast to TreeNode, unlike the other two kinds, which use LinkNode. A change
        // to the node type stored for ModifyingColumn must be matched here and at the cast in the
        // parameter-passing wrapper.
        this.function((ModifyingColumn.New(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode)), (new EventContextArgs(args, this.typedRuleSet)));
      }
    } // end class _EventConvertor
    
    private struct _EventWithParametersConvertor
    {
      private Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
      public _EventWithParametersConvertor ( Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
      {
        this.typedRuleSet = typedRuleSet;
        this.function=function;
      }
      public void Perform(WritableNodeSet.Node updatedNode, WritableNodeSet.NodeSetEventArgs args)
      {
        // This cast must stay the same as the one in the plain wrapper above, or the two wrappers
        // would reject different nodes.
        this.function((ModifyingColumn.New(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode)), args.Parameters, (new EventContextArgs(args, typedRuleSet)));
      }
    } // end class _EventWithParametersConvertor

    private Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet;
    /// <summary>
    /// As above, typedRuleSet must be non-null before any handler is added.
    /// </summary>
    public ModifyingColumnGlobal(Norrizo.Ralvivia.TypedRuleSet.TypedRuleSet typedRuleSet)
    {
      this.typedRuleSet = typedRuleSet;
    }
    
    /// <summary> Manages user actions before any modifications to all attributes of ModifyingColumnGlobal </summary>
    public event EventDelegate BeforeChange
    {
      // These element-level events cover every attribute of a ModifyingColumn. Subscribe to the
      // UpdateModifiedConfiguredColumn events instead to hear only that one attribute.
      add { typedRuleSet.Structure.ModifyingColumn.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.ModifyingColumn.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property BeforeChange

    /// <summary> Manages user actions before deleting any ModifyingColumnGlobal </summary>
    public event EventDelegate BeforeDelete
    {
      add { typedRuleSet.Structure.ModifyingColumn.BeforeDelete += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.ModifyingColumn.BeforeDelete -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property BeforeDelete

    /// <summary> Manages user actions before any modification of ModifyingColumnGlobal.ModifiedConfiguredColumn (of type Oui) </summary>
    public event EventDelegate BeforeUpdateModifiedConfiguredColumn
    {
      // Bound to the attribute node ModifyingColumn__ModifiedConfiguredColumn. The handler gets
      // the owning ModifyingColumn and must read the new value from it.
      add { typedRuleSet.Structure.ModifyingColumn__ModifiedConfiguredColumn.BeforeChange += new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
      remove { typedRuleSet.Structure.ModifyingColumn__ModifiedConfiguredColumn.BeforeChange -= new WritableNodeSet.BeforeNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    } // end ModifyingColumn.ModifiedConfiguredColumn


    /// <summary> Manages user actions after modifications to all attributes of ModifyingColumnGlobal </summary>
    public event EventDelegate AfterChange
    {
      add { typedRuleSet.Structure.ModifyingColumn.AfterChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.ModifyingColumn.AfterChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property AfterChange

    /// <summary> Manages user actions after creating any ModifyingColumnGlobal </summary>
    public event EventDelegate AfterInsert
    {
      add { typedRuleSet.Structure.ModifyingColumn.AfterInsert += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.ModifyingColumn.AfterInsert -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property AfterInsert

    /// <summary> Manages user actions after deleting any ModifyingColumnGlobal </summary>
    public event EventDelegate AfterDelete
    {
      add { typedRuleSet.Structure.ModifyingColumn.AfterDelete += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.ModifyingColumn.AfterDelete -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property AfterDelete

    /// <summary> Manages user actions after modification of ModifyingColumnGlobal.ModifiedConfiguredColumn (of type Oui) </summary>
    public event EventDelegate AfterUpdateModifiedConfiguredColumn
    {
      // The attribute-level after event is OnChange, matching the ShowIcon pattern, and is wired
      // with AfterNodeActionDelegate.
      add { typedRuleSet.Structure.ModifyingColumn__ModifiedConfiguredColumn.OnChange += new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
      remove { typedRuleSet.Structure.ModifyingColumn__ModifiedConfiguredColumn.OnChange -= new WritableNodeSet.AfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    } // end ModifyingColumn.ModifiedConfiguredColumn


    /// <summary> Manages user actions after modifications to all attributes of ModifyingColumnGlobal </summary>
    public event EventDelegate JustAfterChange
    {
      add { typedRuleSet.Structure.ModifyingColumn.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.ModifyingColumn.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property JustAfterChange

    /// <summary> Manages user actions after creating any ModifyingColumnGlobal </summary>
    public event EventDelegate JustAfterInsert
    {
      add { typedRuleSet.Structure.ModifyingColumn.JustAfterInsert += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.ModifyingColumn.JustAfterInsert -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property JustAfterInsert

    /// <summary> Manages user actions after deleting any ModifyingColumnGlobal </summary>
    public event EventDelegate JustAfterDelete
    {
      add { typedRuleSet.Structure.ModifyingColumn.JustAfterDelete += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform);}
      remove { typedRuleSet.Structure.ModifyingColumn.JustAfterDelete -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet,value).Perform); }
    } // end property JustAfterDelete

    /// <summary> Manages user actions after modification of ModifyingColumnGlobal.ModifiedConfiguredColumn (of type Oui) </summary>
    public event EventDelegate JustAfterUpdateModifiedConfiguredColumn
    {
      // The attribute-level just-after event uses JustAfterNodeActionDelegate, like the
      // element-level JustAfter events.
      add { typedRuleSet.Structure.ModifyingColumn__ModifiedConfiguredColumn.JustAfterChange += new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform);}
      remove { typedRuleSet.Structure.ModifyingColumn__ModifiedConfiguredColumn.JustAfterChange -= new WritableNodeSet.JustAfterNodeActionDelegate(new _EventConvertor(typedRuleSet, value).Perform); }
    } // end ModifyingColumn.ModifiedConfiguredColumn

  } // end class ModifyingColumnGlobal
} // end namespace
