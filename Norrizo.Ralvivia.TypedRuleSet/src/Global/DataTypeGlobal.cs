/*
 * Exposes data-type node events from the writable node set as typed events, and provides DataType
 * objects for six built-in type names. Each event accessor wraps the caller's handler in an
 * _EventConvertor that holds the shared TypedRuleSet. It then attaches that wrapper's Perform to
 * the matching event on typedRuleSet.Structure.DataType. When the node set fires, Perform turns
 * the raw node into a DataType and the raw arguments into EventContextArgs before calling the
 * handler. The type properties look each type up by name on first read and reuse the stored
 * result.
 */
namespace Norrizo.Ralvivia.TypedRuleSet.Global {
  public class DataTypeGlobal:__TypedRuleSetGlobal {

    /// <summary>
    /// Rule set used by every wrapper and every name lookup. The constructor stores it without a
    /// check, so a null here surfaces as a NullReferenceException on the first event subscription
    /// or property read.
    /// </summary>
    private TypedRuleSet typedRuleSet;

    public DataTypeGlobal(TypedRuleSet typedRuleSet) {
      this.typedRuleSet = typedRuleSet;
    }

    /// <summary>
    /// Handler shape for the typed events: the affected node as a DataType, plus the node-set
    /// arguments wrapped together with the rule set.
    /// </summary>
    public delegate void EventDelegate(DataType dataType, EventContextArgs advancedDetails);
    /// <summary>
    /// Variant that also receives the string parameters carried on the node-set event arguments;
    /// _EventWithParametersConvertor calls handlers of this shape.
    /// </summary>
    public delegate void EventWithParametersDelegate(DataType dataType, string[] parameters, EventContextArgs advancedDetails);

    /// <summary>
    /// Add builds a new wrapper from the handler and the rule set and attaches its Perform to the
    /// node-set event; remove builds a wrapper the same way and detaches it. This class keeps no
    /// handler list of its own.
    /// </summary>
    public event EventDelegate BeforeChange {
      add {
        typedRuleSet.Structure.DataType.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DataType.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate BeforeDelete {
      add {
        typedRuleSet.Structure.DataType.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DataType.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    /// <summary>
    /// The three UpdateCode events are backed by key-change events: BeforeKeyChange here,
    /// OnKeyChange for AfterUpdateCode and JustAfterKeyChange for JustAfterUpdateCode.
    /// </summary>
    public event EventDelegate BeforeUpdateCode {
      add {
        typedRuleSet.Structure.DataType.BeforeKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DataType.BeforeKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate AfterChange {
      add {
        typedRuleSet.Structure.DataType.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DataType.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate AfterInsert {
      add {
        typedRuleSet.Structure.DataType.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DataType.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate AfterDelete {
      add {
        typedRuleSet.Structure.DataType.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DataType.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate AfterUpdateCode {
      add {
        typedRuleSet.Structure.DataType.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DataType.OnKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate JustAfterChange {
      add {
        typedRuleSet.Structure.DataType.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DataType.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate JustAfterInsert {
      add {
        typedRuleSet.Structure.DataType.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DataType.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate JustAfterDelete {
      add {
        typedRuleSet.Structure.DataType.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DataType.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }
    public event EventDelegate JustAfterUpdateCode {
      add {
        typedRuleSet.Structure.DataType.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
      }
      remove {
        typedRuleSet.Structure.DataType.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
      }
    }

    /// <summary>
    /// Adapts the node set's (Node, NodeSetEventArgs) callback to EventDelegate, carrying the rule
    /// set so each call can build the typed objects.
    /// </summary>
    private struct _EventConvertor {
      private TypedRuleSet typedRuleSet;
      private EventDelegate function;
      public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(
      Norrizo.Ralvivia.WritableNodeSet.Node updatedNode
      , Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args
      ) {
        // The node is cast to TreeNode, so a node of any other kind throws InvalidCastException
        // before the handler runs.
        function(
        DataType.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode)
        , new EventContextArgs(args, typedRuleSet)
        );
      }
    }

    /// <summary>
    /// Same adaptation as _EventConvertor, but it also hands args.Parameters to the handler as its
    /// string array.
    /// </summary>
    private struct _EventWithParametersConvertor {
      private TypedRuleSet typedRuleSet;
      private EventWithParametersDelegate function;
      public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function) {
        this.typedRuleSet = typedRuleSet;
        this.function = function;
      }
      public void Perform(
      Norrizo.Ralvivia.WritableNodeSet.Node updatedNode
      , Norrizo.Ralvivia.WritableNodeSet.NodeSetEventArgs args
      ) {
        function(
        DataType.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)updatedNode)
        , args.Parameters
        , new EventContextArgs(args, typedRuleSet)
        );
      }
    }

    /// <summary>
    /// Backing store for String; it stays null until the property is first read.
    /// </summary>
    private DataType _String;
    /// <summary>
    /// Returns the DataType object for the String data type
    /// </summary>
    public DataType String {
      get {
        // The lookup by name runs only while the field is null. If typedRuleSet.DataType returns
        // null, nothing is stored and the lookup repeats on every later read. Bool, Int, Double,
        // Decimal and DateTime follow the same pattern with their own names.
        if (_String==null) { _String = typedRuleSet.DataType("String"); }
        return _String;
      }
    }
    
    private DataType _Bool;
    /// <summary>
    /// Returns the DataType object for the Bool data type
    /// </summary>
    public DataType Bool {
      get {
        if (_Bool==null) { _Bool = typedRuleSet.DataType("Bool"); }
        return _Bool;
      }
    }
    
    private DataType _Int;
    /// <summary>
    /// Returns the DataType object for the Int data type
    /// </summary>
    public DataType Int {
      get {
        if (_Int==null) { _Int = typedRuleSet.DataType("Int"); }
        return _Int;
      }
    }
    
    private DataType _Double;
    /// <summary>
    /// Returns the DataType object for the Double data type
    /// </summary>
    public DataType Double {
      get {
        if (_Double==null) { _Double = typedRuleSet.DataType("Double"); }
        return _Double;
      }
    }
    
    private DataType _Decimal;
    /// <summary>
    /// Returns the DataType object for the Decimal data type
    /// </summary>
    public DataType Decimal {
      get {
        if (_Decimal==null) { _Decimal = typedRuleSet.DataType("Decimal"); }
        return _Decimal;
      }
    }
    
    private DataType _DateTime;
    /// <summary>
    /// Returns the DataType object for the DateTime data type
    /// </summary>
    public DataType DateTime {
      get {
        if (_DateTime==null) { _DateTime = typedRuleSet.DataType("DateTime"); }
        return _DateTime;
      }
    }
  }
}
