/*
 * Wraps a Norrizo.Ralvivia.Data.Kind together with the WritableNodeSet it belongs to, and exposes
 * its metadata, fields, states, triggers, child kinds and nodes as wrapper objects. Most members
 * open a short ReadableUsableTransaction on WritableNodeSet.NodeSet, call the matching Data.Kind
 * method, and wrap each result through a factory such as NewKind, Field.NewField or
 * State.NewState. Members that take a BaseTransaction use the caller's transaction instead.
 * NewKind and several members branch on the concrete category (Tree, Only, Link or Heap). Event
 * add and remove accessors build private subscriber objects keyed by the base kind and event type,
 * and each subscriber checks the node or action against the subscribed kind before it calls the
 * handler.
 */
using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
  /// <summary>
  /// Abstract base of the four category wrappers. The constructor is protected, so instances come
  /// from NewKind or from subclasses, and each holds one Data kind and one WritableNodeSet for its
  /// whole lifetime.
  /// </summary>
  public abstract class Kind
  {
    #region Members 

    /// <summary>
    /// The wrapped data-layer kind. Equals, GetHashCode and the implicit conversion all go through
    /// this reference, so two wrappers around the same Data kind compare as equal.
    /// </summary>
    public readonly Norrizo.Ralvivia.Data.Kind Kind_;
    /// <summary>
    /// Owning set. Its NodeSet is used for every transaction opened here, and its NodeChangeEvents
    /// receives the event subscribers.
    /// </summary>
    public readonly WritableNodeSet WritableNodeSet;
    #endregion
    #region Events

    /// <summary>
    /// Registers a kind-scoped before-change handler. This subscriber does not test the node: it
    /// tests the processing action's ImpactedKind against this kind. The handler can therefore run
    /// when the node argument is null.
    /// </summary>
    public event BeforeNodeActionDelegate BeforeChange
    {
      add
      {
        // Each add builds a new subscriber. Building it reads BaseKind, which opens a read
        // transaction on the node set.
        WritableNodeSet.NodeChangeEvents.AddBeforeEvent(
          new _BeforeChange(WritableNodeSet, this, value));
      }
      remove
      {
        // Removal passes a newly built subscriber, not the instance created at add time. Matching
        // relies on the value equality defined in _KindEventSubscriber.
        WritableNodeSet.NodeChangeEvents.RemoveBeforeEvent(
          new _BeforeChange(WritableNodeSet, this, value));
      }
    }
    /// <summary>
    /// Before-delete handler. It is skipped for a null node and for any node that fails Is against
    /// the subscribed kind.
    /// </summary>
    public event BeforeNodeActionDelegate BeforeDelete
    {
      add
      {
        WritableNodeSet.NodeChangeEvents.AddBeforeEvent(
          new _BeforeDelete(WritableNodeSet, this, value));
      }
      remove
      {
        WritableNodeSet.NodeChangeEvents.RemoveBeforeEvent(
          new _BeforeDelete(WritableNodeSet, this, value));
      }
    }
    #endregion
    #region Events
    /// <summary>
    /// After-change handler. It is keyed on EventType.Change like BeforeChange, but is registered
    /// through AddAfterEvent.
    /// </summary>
    public event AfterNodeActionDelegate AfterChange
    {
      add
      {
        WritableNodeSet.NodeChangeEvents.AddAfterEvent(
          new _AfterChange(WritableNodeSet, this, value));
      }
      remove
      {
        WritableNodeSet.NodeChangeEvents.RemoveAfterEvent(
          new _AfterChange(WritableNodeSet, this, value));
      }
    }

    /// <summary>
    /// After-insert handler, keyed on EventType.Insert and filtered by node kind like the other
    /// after events.
    /// </summary>
    public event AfterNodeActionDelegate AfterInsert
    {
      add
      {
        WritableNodeSet.NodeChangeEvents.AddAfterEvent(
          new _AfterInsert(WritableNodeSet, this, value));
      }
      remove
      {
        WritableNodeSet.NodeChangeEvents.RemoveAfterEvent(
          new _AfterInsert(WritableNodeSet, this, value));
      }
    }
    /// <summary>
    /// After-delete handler. It uses the same EventType.Delete key as BeforeDelete, but is
    /// registered through AddAfterEvent.
    /// </summary>
    public event AfterNodeActionDelegate AfterDelete
    {
      add
      {
        WritableNodeSet.NodeChangeEvents.AddAfterEvent(
          new _AfterDelete(WritableNodeSet, this, value));
      }
      remove
      {
        WritableNodeSet.NodeChangeEvents.RemoveAfterEvent(
          new _AfterDelete(WritableNodeSet, this, value));
      }
    }
    #endregion
    #region Events
    /// <summary>
    /// Just-after handlers go through AddJustAfterEvent. They build the same EventKey values as the
    /// before and after subscribers for the same event type.
    /// </summary>
    public event JustAfterNodeActionDelegate JustAfterChange
    {
      add
      {
        WritableNodeSet.NodeChangeEvents.AddJustAfterEvent(
          new _JustAfterChange(WritableNodeSet, this, value));
      }
      remove
      {
        WritableNodeSet.NodeChangeEvents.RemoveJustAfterEvent(
          new _JustAfterChange(WritableNodeSet, this, value));
      }
    }
    
    /// <summary>
    /// Just-after insert handler, keyed on EventType.Insert.
    /// </summary>
    public event JustAfterNodeActionDelegate JustAfterInsert
    {
      add
      {
        WritableNodeSet.NodeChangeEvents.AddJustAfterEvent(
          new _JustAfterInsert(WritableNodeSet, this, value));
      }
      remove
      {
        WritableNodeSet.NodeChangeEvents.RemoveJustAfterEvent(
          new _JustAfterInsert(WritableNodeSet, this, value));
      }
    }
    /// <summary>
    /// Just-after delete handler, keyed on EventType.Delete.
    /// </summary>
    public event JustAfterNodeActionDelegate JustAfterDelete
    {
      add
      {
        WritableNodeSet.NodeChangeEvents.AddJustAfterEvent(
          new _JustAfterDelete(WritableNodeSet, this, value));
      }
      remove
      {
        WritableNodeSet.NodeChangeEvents.RemoveJustAfterEvent(
          new _JustAfterDelete(WritableNodeSet, this, value));
      }
    }
    #endregion

    /// <summary>
    /// Assigns the fields first and validates them afterwards. A null argument throws
    /// ArgumentException, so no constructed wrapper ever has a null Kind_ or WritableNodeSet.
    /// </summary>
    protected Kind(Norrizo.Ralvivia.Data.Kind kind, WritableNodeSet writableNodeSet)
    {
      Kind_ = kind;
      WritableNodeSet = writableNodeSet;

      if(Kind_ == null) throw new ArgumentException("Null Kind_");
      if(WritableNodeSet == null) throw new ArgumentException("Null writableNodeSet");
    }

    #region Static Functions

    /// <summary>
    /// Maps a Data kind to its category label by runtime type, tested in the order Tree, Only,
    /// Link, Heap; for example, a Data.LinkKind yields "Link". Any other type throws a plain
    /// Exception. A null argument fails every is-test and reaches that throw too.
    /// </summary>
    internal static string getCategory(Norrizo.Ralvivia.Data.Kind kind_)
    {
      if(kind_ is Norrizo.Ralvivia.Data.TreeKind) return "Tree";
      else if(kind_ is Norrizo.Ralvivia.Data.OnlyKind) return "Only";
      else if(kind_ is Norrizo.Ralvivia.Data.LinkKind) return "Link";
      else if(kind_ is Norrizo.Ralvivia.Data.HeapKind) return "Heap";
      else throw new Exception("The provided Kind has not been identified as a Tree, Only, Link, or Heap Kind in the GetCategory() method.");
    }

    /// <summary>
    /// Factory used across this class to wrap Data kinds. Null maps to null instead of throwing, so
    /// BaseKind yields null whenever GetBaseKind does. An unrecognised type throws
    /// WritableNodeSetException naming the committed code and the runtime type.
    /// </summary>
    public static Kind NewKind(Norrizo.Ralvivia.Data.Kind kind_, WritableNodeSet writableNodeSet)
    {
      if(kind_ == null) return null;

      else if(kind_ is Norrizo.Ralvivia.Data.TreeKind) return new TreeKind((Norrizo.Ralvivia.Data.TreeKind) kind_, writableNodeSet);
      else if(kind_ is Norrizo.Ralvivia.Data.OnlyKind) return new OnlyKind((Norrizo.Ralvivia.Data.OnlyKind) kind_, writableNodeSet);
      else if(kind_ is Norrizo.Ralvivia.Data.LinkKind) return new LinkKind((Norrizo.Ralvivia.Data.LinkKind) kind_, writableNodeSet);
      else if(kind_ is Norrizo.Ralvivia.Data.HeapKind) return new HeapKind((Norrizo.Ralvivia.Data.HeapKind) kind_, writableNodeSet);
      else throw new WritableNodeSetException("The provided kind ('" + kind_.GetCommittedCode() + "') does not correspond to a valid Kind: " +
        "it is a '" + kind_.GetType().Name + "'.");
    }

    /// <summary>
    /// Lets a wrapper be passed wherever a Data kind is expected. A null wrapper converts to null
    /// instead of throwing.
    /// </summary>
    public static implicit operator Norrizo.Ralvivia.Data.Kind(Kind kind)
    {
      if(kind == null) return null;
      return kind.Kind_;
    }
    /// <summary>
    /// Object.Equals returns true for two nulls and false when only one side is null; otherwise it
    /// calls the overridden Equals. Two distinct wrappers around the same Data kind therefore
    /// compare ==, and comparing with null never dereferences either side.
    /// </summary>
    public static bool operator ==(Kind kind1, Kind kind2)
    {
      return Object.Equals(kind1, kind2);
    }
    public static bool operator !=(Kind kind1, Kind kind2)
    {
      return !Object.Equals(kind1, kind2);
    }
    #endregion

    #region Properties

    /// <summary>
    /// Each read opens and disposes its own read transaction, so reading several of these
    /// properties in a row opens several transactions.
    /// </summary>
    public string Code
    {
      get
      {
        using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
        {
          return Kind_.GetCode(transaction);
        }
      }
    }
    public string PluralNotNull
    {
      get
      {
        using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
        {
          return Kind_.GetPluralNotNull(transaction);
        }
      }
    }
    public bool AreTypedConstantsGenerated
    {
      get
      {
        using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
        {
          return Kind_.GetAreTypedConstantsGenerated(transaction);
        }
      }
    }
    public bool IsAbstract
    {
      get
      {
        using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
        {
          return Kind_.GetIsAbstract(transaction);
        }
      }
    }
    /// <summary>
    /// The only property in this group that reads the Data kind without opening a transaction.
    /// </summary>
    public bool IsBaseKind
    {
      get
      {
        return Kind_.IsBaseKind;
      }
    }
    public bool IsComplete
    {
      get
      {
        using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
        {
          return Kind_.GetIsComplete(transaction);
        }
      }
    }

    /// <summary>
    /// Wraps the Data base kind through NewKind. Each read returns a new wrapper, or null when the
    /// Data layer returns none, so compare results with == or Equals rather than by reference.
    /// </summary>
    public Kind BaseKind
    {
      get
      {
        using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
        {
          return NewKind(Kind_.GetBaseKind(transaction), WritableNodeSet);
        }
      }
    }
    #endregion

    #region Functions

    /// <summary>
    /// Unwraps the argument and asks the Data kind inside a fresh transaction. A null argument
    /// throws NullReferenceException at kind.Kind_.
    /// </summary>
    public bool Is(Kind kind)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        return Kind_.Is(kind.Kind_, transaction);
      }
    }
    /// <summary>
    /// Same pattern as Is. The argument must be non-null because its Kind_ is read directly.
    /// </summary>
    public bool HasCommonModeKindWith(Kind kind)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        return Kind_.HasCommonModeKindWith(kind.Kind_, transaction);
      }
    }
    /// <summary>
    /// Static form over any number of wrappers. It unwraps them into a list, then opens the
    /// transaction on the given set and converts the Data result back through
    /// writableNodeSet.Convert rather than NewKind. Every element must be non-null, since each one
    /// is dereferenced while the list is built.
    /// </summary>
    public static Kind GetMostPreciseCommonCoreKindWith(IEnumerable<Kind> kinds, WritableNodeSet writableNodeSet)
    {
      List<Norrizo.Ralvivia.Data.Kind> kinds_ = new List<Norrizo.Ralvivia.Data.Kind>();
      foreach(Kind kind in kinds)
        kinds_.Add(kind.Kind_);

      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(writableNodeSet.NodeSet))
      {
        Norrizo.Ralvivia.Data.Kind mostPreciseKind_ = Norrizo.Ralvivia.Data.Kind.GetMostPreciseCommonCoreKindWith(kinds_, transaction);
        return writableNodeSet.Convert(mostPreciseKind_);
      }
    }
    /// <summary>
    /// Two-kind form. The Data result is re-wrapped with NewKind, so it is null whenever the Data
    /// method returns null.
    /// </summary>
    public Kind GetMostPreciseCommonCoreKindWith(Kind siblingKind)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        return NewKind(Kind_.GetMostPreciseCommonCoreKindWith(siblingKind.Kind_, transaction), WritableNodeSet);
      }
    }
    /// <summary>
    /// Same shape as the two-kind precise lookup, but asks for the most general common mode kind.
    /// </summary>
    public Kind GetMostGeneralCommonModeKindWith(Kind siblingKind)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        return NewKind(Kind_.GetMostGeneralCommonModeKindWith(siblingKind.Kind_, transaction), WritableNodeSet);
      }
    }

    /// <summary>
    /// Dispatches on the runtime subclass and passes the open transaction to that subclass's
    /// method, which builds the KindList. A subclass outside the four categories throws
    /// ArgumentException.
    /// </summary>
    public KindList GetAllModeKinds()
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        if(this is TreeKind) return ((TreeKind) this).GetAllModeTreeKinds(transaction);
        if(this is OnlyKind) return ((OnlyKind) this).GetAllModeOnlyKinds(transaction);
        if(this is LinkKind) return ((LinkKind) this).GetAllModeLinkKinds(transaction);
        if(this is HeapKind) return ((HeapKind) this).GetAllModeHeapKinds(transaction);

        throw new ArgumentException("Unknown Type of Kind.");
      }
    }
    /// <summary>
    /// Same dispatch as GetAllModeKinds, but for core kinds. GetAllAttributes walks this list.
    /// </summary>
    public KindList GetAllCoreKinds()
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        if(this is TreeKind) return ((TreeKind) this).GetAllCoreTreeKinds(transaction);
        if(this is OnlyKind) return ((OnlyKind) this).GetAllCoreOnlyKinds(transaction);
        if(this is LinkKind) return ((LinkKind) this).GetAllCoreLinkKinds(transaction);
        if(this is HeapKind) return ((HeapKind) this).GetAllCoreHeapKinds(transaction);

        throw new ArgumentException("Unknown Type of Kind.");
      }
    }
    /// <summary>
    /// returns Kinds possible for a parent of node from this Kind
    /// </summary>
    public KindList GetAllParentKinds(bool includeStates)
    {
      // Builds a new list inside the transaction and wraps each Data parent kind with NewKind. A
      // null entry from the Data layer would be added as a null element.
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        KindList parentKinds = new KindList();

        foreach(Norrizo.Ralvivia.Data.Kind parentKind_ in Kind_.GetAllParentKinds(includeStates, transaction))
        {
          Kind parentKind = Kind.NewKind(parentKind_, WritableNodeSet);
          parentKinds.Add(parentKind);
        }

        return parentKinds;
      }
    }

    /// <summary>
    /// Input: A state.
    /// Output: all Kinds that is ParentKind of this Kind (or BaseKind) and which can accept it in this State
    /// </summary>
    public KindList ConstrainedParentStateKinds(State state)
    {
      // The list is created before the transaction opens and returned after it closes; only the
      // ParentConstraints lookup and the wrapping run inside it. The state is unwrapped through
      // State_, so it must be non-null.
      KindList parentKinds = new KindList();

      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        foreach(Norrizo.Ralvivia.Data.Kind parentKind_ in Kind_.ParentConstraints.GetStateParentKinds(state.State_, transaction))
          parentKinds.Add(Kind.NewKind(parentKind_, WritableNodeSet));
      }

      return parentKinds;
    }

    /// <summary>
    /// Opens no transaction and runs in the caller's, so the caller must keep it open for the
    /// duration of the call. The dispatch and the failure case match GetAllModeKinds.
    /// </summary>
    public NodeList GetAllNodes(BaseTransaction transaction)
    {
      if(this is TreeKind) return ((TreeKind) this).GetAllTreeNodes(transaction);
      if(this is OnlyKind) return ((OnlyKind) this).GetAllOnlyNodes(transaction);
      if(this is LinkKind) return ((LinkKind) this).GetAllLinkNodes(transaction);
      if(this is HeapKind) return ((HeapKind) this).GetAllHeapNodes(transaction);

      throw new ArgumentException("Unknown Type of Kind.");
    }
    /// <summary>
    /// Same dispatch as GetAllNodes. The InputBuffer and the caller's transaction are passed
    /// unchanged to the subclass method.
    /// </summary>
    public NodeList GetAllLoadedNodes(InputBuffer inputBuffer, BaseTransaction transaction)
    {
      if(this is TreeKind) return ((TreeKind) this).GetAllLoadedTreeNodes(inputBuffer, transaction);
      if(this is OnlyKind) return ((OnlyKind) this).GetAllLoadedOnlyNodes(inputBuffer, transaction);
      if(this is LinkKind) return ((LinkKind) this).GetAllLoadedLinkNodes(inputBuffer, transaction);
      if(this is HeapKind) return ((HeapKind) this).GetAllLoadedHeapNodes(inputBuffer, transaction);

      throw new ArgumentException("Unknown Type of Kind.");
    }
    /// <summary>
    /// Passes the key array as-is to the category-specific lookup. No transaction is opened here.
    /// </summary>
    public Node FindNodeByPK(params object[] keys)
    {
      if(this is TreeKind) return ((TreeKind) this).FindTreeNodeByPK(keys);
      if(this is OnlyKind) return ((OnlyKind) this).FindOnlyNodeByPK(keys);
      if(this is LinkKind) return ((LinkKind) this).FindLinkNodeByPK(keys);
      if(this is HeapKind) return ((HeapKind) this).FindHeapNodeByPK(keys);

      throw new ArgumentException("Unknown Type of Kind.");
    }
    #endregion

    #region Children

    /// <summary>
    /// Lazy iterator: no transaction exists until the first MoveNext. The using keeps it open
    /// across every yield until enumeration ends or the enumerator is disposed, so a manual
    /// enumeration that stops early without Dispose leaves it open. Each Property is built with
    /// that same transaction.
    /// </summary>
    public IEnumerable<Property> Properties
    {
      get
      {
        using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
        {
          foreach(Norrizo.Ralvivia.Data.Property property_ in Kind_.GetProperties(transaction))
            yield return Property.NewProperty(property_, WritableNodeSet, transaction);
        }
      }
    }
    /// <summary>
    /// Same lazy, transaction-spanning pattern as Properties. It covers only what
    /// Kind_.GetAttributes returns; GetAllAttributes extends this across the core kinds.
    /// </summary>
    public IEnumerable<Attribute> Attributes
    {
      get
      {
        using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
        {
          foreach(Norrizo.Ralvivia.Data.Attribute attribute_ in Kind_.GetAttributes(transaction))
            yield return Norrizo.Ralvivia.WritableNodeSet.Attribute.NewAttribute(attribute_, WritableNodeSet, transaction);
        }
      }
    }
    /// <summary>
    /// Linear scan that compares each attribute's code with == and returns the first match. No
    /// match throws a plain Exception naming the kind. For example, with codes "Name" and "Size",
    /// Attribute("size") throws, because the comparison is case-sensitive.
    /// </summary>
    public Attribute Attribute(string attributeName)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        foreach(Norrizo.Ralvivia.Data.Attribute attribute_ in Kind_.GetAttributes(transaction))
        {
          if(attribute_.GetCode(transaction) == attributeName)
            return Norrizo.Ralvivia.WritableNodeSet.Attribute.NewAttribute(attribute_, WritableNodeSet, transaction);
        }

        throw new Exception("The provided attribute name ('" + attributeName + "') does not correspond to a " +
          " known Attribute in Kind " + Kind_.GetCode(transaction));
      }
    }
    /// <summary>
    /// Concatenates the Attributes of every kind from GetAllCoreKinds, in that list's order. The
    /// core list and its transaction are finished before the first attribute is yielded. Each inner
    /// Attributes enumeration then opens and closes its own transaction in turn.
    /// </summary>
    public IEnumerable<Attribute> GetAllAttributes()
    {
      foreach(Kind coreChildKind in GetAllCoreKinds())
      {
        foreach(Attribute attribute in coreChildKind.Attributes)
          yield return attribute;
      }
    }

    /// <summary>
    /// Lazy like Properties. The Fields indexer takes the open transaction, and each result is
    /// wrapped by Field.NewField with that transaction.
    /// </summary>
    public IEnumerable<Field> Fields
    {
      get
      {
        using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
        {
          foreach(Norrizo.Ralvivia.Data.Field field in Kind_.Fields[transaction])
            yield return Norrizo.Ralvivia.WritableNodeSet.Field.NewField(field, WritableNodeSet, transaction);
        }
      }
    }
    /// <summary>
    /// Untyped lookup by name through the Fields indexer. Field.NewField chooses the wrapper class,
    /// so use the typed accessors below when a specific class is required.
    /// </summary>
    public Field Field(string fieldName)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        Norrizo.Ralvivia.Data.Field field = Kind_.Fields[fieldName, transaction];
        return Norrizo.Ralvivia.WritableNodeSet.Field.NewField(field, WritableNodeSet, transaction);
      }
    }
    /// <summary>
    /// Typed accessor: looks up the name, checks the Data field's runtime type, and wraps it
    /// directly. It has no AllowNull split, and on a type mismatch it throws a plain Exception, not
    /// WritableNodeSetException.
    /// </summary>
    public Norrizo.Ralvivia.WritableNodeSet.StringField StringField(string stringFieldName)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        Norrizo.Ralvivia.Data.Field field = Kind_.Fields[stringFieldName, transaction];

        if(field is Norrizo.Ralvivia.Data.StringField)
          return new Norrizo.Ralvivia.WritableNodeSet.StringField((Norrizo.Ralvivia.Data.StringField) field, WritableNodeSet);

        else throw new Exception("The provided field name ('" + stringFieldName + "') does not correspond to a StringField: " +
          "use the appropriate ...Field() function to point to this field (its effective type is '" + field.GetType().Name + "').");
      }
    }
    /// <summary>
    /// Non-null accessor: it accepts a Data BoolField only when GetAllowNull is false. A BoolField
    /// with AllowNull true throws here and must be fetched with NullableBoolField. A field of any
    /// other type throws with its runtime type in the message.
    /// </summary>
    public BoolField BoolField(string boolFieldName)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        Norrizo.Ralvivia.Data.Field field = Kind_.Fields[boolFieldName, transaction];

        if(field is Norrizo.Ralvivia.Data.BoolField)
        {
          if(((Norrizo.Ralvivia.Data.BoolField) field).GetAllowNull(transaction))
          {
            throw new WritableNodeSetException("You can not point to the BoolField '" + boolFieldName + "', because its " +
              "AllowNull field is true: use NullableBoolField function instead.");
          }

          return new Norrizo.Ralvivia.WritableNodeSet.BoolField((Norrizo.Ralvivia.Data.BoolField) field, WritableNodeSet);
        }

        else throw new WritableNodeSetException("The provided field name ('" + boolFieldName + "') does not correspond to a BoolField: " +
          "use the appropriate ...Field() function to point to this field (its effective type is '" + field.GetType().Name + "').");
      }
    }

    /// <summary>
    /// Mirror of BoolField: the same Data type test with the AllowNull condition inverted. Each
    /// Data bool field is therefore reachable through exactly one of the two accessors.
    /// </summary>
    public NullableBoolField NullableBoolField(string boolFieldName)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        Norrizo.Ralvivia.Data.Field field = Kind_.Fields[boolFieldName, transaction];

        if(field is Norrizo.Ralvivia.Data.BoolField)
        {
          if(((Norrizo.Ralvivia.Data.BoolField) field).GetAllowNull(transaction))
            return new Norrizo.Ralvivia.WritableNodeSet.NullableBoolField((Norrizo.Ralvivia.Data.BoolField) field, WritableNodeSet);

          else throw new WritableNodeSetException("You can not point to the NullableBoolField '" + boolFieldName + "', because its " +
            "AllowNull field is false: use BoolField function instead.");
        }

        else throw new WritableNodeSetException("The provided field name ('" + boolFieldName + "') does not correspond to a BoolField: " +
          "use the appropriate ...Field() function to point to this field (its effective type is '" + field.GetType().Name + "').");
      }
    }
    /// <summary>
    /// Same type-then-AllowNull rule as BoolField, applied to Data IntField; AllowNull true throws
    /// and points to NullableIntField.
    /// </summary>
    public IntField IntField(string intFieldName)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        Norrizo.Ralvivia.Data.Field field = Kind_.Fields[intFieldName, transaction];

        if(field is Norrizo.Ralvivia.Data.IntField)
        {
          if(((Norrizo.Ralvivia.Data.IntField) field).GetAllowNull(transaction))
          {
            throw new WritableNodeSetException("You can not point to the IntField '" + intFieldName + "', because its " +
              "AllowNull field is true: use NullableIntField function instead.");
          }

          return new Norrizo.Ralvivia.WritableNodeSet.IntField((Norrizo.Ralvivia.Data.IntField) field, WritableNodeSet);
        }

        else throw new WritableNodeSetException("The provided field name ('" + intFieldName + "') does not correspond to a IntField: " +
          "use the appropriate ...Field() function to point to this field (its effective type is '" + field.GetType().Name + "').");
      }
    }
    /// <summary>
    /// Counterpart of IntField: it requires AllowNull true and throws when it is false.
    /// </summary>
    public NullableIntField NullableIntField(string intFieldName)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        Norrizo.Ralvivia.Data.Field field = Kind_.Fields[intFieldName, transaction];

        if(field is Norrizo.Ralvivia.Data.IntField)
        {
          if(((Norrizo.Ralvivia.Data.IntField) field).GetAllowNull(transaction))
            return new Norrizo.Ralvivia.WritableNodeSet.NullableIntField((Norrizo.Ralvivia.Data.IntField) field, WritableNodeSet);

          else throw new WritableNodeSetException("You can not point to the NullableIntField '" + intFieldName + "', because its " +
            "AllowNull field is false: use IntField function instead.");
        }

        else throw new WritableNodeSetException("The provided field name ('" + intFieldName + "') does not correspond to a IntField: " +
          "use the appropriate ...Field() function to point to this field (its effective type is '" + field.GetType().Name + "').");
      }
    }
    /// <summary>
    /// Same rule for Data DoubleField; a nullable double field must go through NullableDoubleField.
    /// </summary>
    public DoubleField DoubleField(string doubleFieldName)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        Norrizo.Ralvivia.Data.Field field = Kind_.Fields[doubleFieldName, transaction];

        if(field is Norrizo.Ralvivia.Data.DoubleField)
        {
          if(((Norrizo.Ralvivia.Data.DoubleField) field).GetAllowNull(transaction))
          {
            throw new WritableNodeSetException("You can not point to the DoubleField '" + doubleFieldName + "', because its " +
              "AllowNull field is true: use NullableDoubleField function instead.");
          }

          return new Norrizo.Ralvivia.WritableNodeSet.DoubleField((Norrizo.Ralvivia.Data.DoubleField) field, WritableNodeSet);
        }

        else throw new WritableNodeSetException("The provided field name ('" + doubleFieldName + "') does not correspond to a DoubleField: " +
          "use the appropriate ...Field() function to point to this field (its effective type is '" + field.GetType().Name + "').");
      }
    }
    /// <summary>
    /// Counterpart of DoubleField: it requires AllowNull true.
    /// </summary>
    public NullableDoubleField NullableDoubleField(string doubleFieldName)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        Norrizo.Ralvivia.Data.Field field = Kind_.Fields[doubleFieldName, transaction];

        if(field is Norrizo.Ralvivia.Data.DoubleField)
        {
          if(((Norrizo.Ralvivia.Data.DoubleField) field).GetAllowNull(transaction))
            return new Norrizo.Ralvivia.WritableNodeSet.NullableDoubleField((Norrizo.Ralvivia.Data.DoubleField) field, WritableNodeSet);

          else throw new WritableNodeSetException("You can not point to the NullableDoubleField '" + doubleFieldName + "', because its " +
            "AllowNull field is false: use DoubleField function instead.");
        }

        else throw new WritableNodeSetException("The provided field name ('" + doubleFieldName + "') does not correspond to a DoubleField: " +
          "use the appropriate ...Field() function to point to this field (its effective type is '" + field.GetType().Name + "').");
      }
    }
    /// <summary>
    /// Same rule for Data DecimalField; AllowNull true throws here.
    /// </summary>
    public DecimalField DecimalField(string decimalFieldName)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        Norrizo.Ralvivia.Data.Field field = Kind_.Fields[decimalFieldName, transaction];

        if(field is Norrizo.Ralvivia.Data.DecimalField)
        {
          if(((Norrizo.Ralvivia.Data.DecimalField) field).GetAllowNull(transaction))
          {
            throw new WritableNodeSetException("You can not point to the DecimalField '" + decimalFieldName + "', because its " +
              "AllowNull field is true: use NullableDecimalField function instead.");
          }

          return new Norrizo.Ralvivia.WritableNodeSet.DecimalField((Norrizo.Ralvivia.Data.DecimalField) field, WritableNodeSet);
        }

        else throw new WritableNodeSetException("The provided field name ('" + decimalFieldName + "') does not correspond to a DecimalField: " +
          "use the appropriate ...Field() function to point to this field (its effective type is '" + field.GetType().Name + "').");
      }
    }
    /// <summary>
    /// Counterpart of DecimalField: it requires AllowNull true.
    /// </summary>
    public NullableDecimalField NullableDecimalField(string decimalFieldName)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        Norrizo.Ralvivia.Data.Field field = Kind_.Fields[decimalFieldName, transaction];

        if(field is Norrizo.Ralvivia.Data.DecimalField)
        {
          if(((Norrizo.Ralvivia.Data.DecimalField) field).GetAllowNull(transaction))
            return new Norrizo.Ralvivia.WritableNodeSet.NullableDecimalField((Norrizo.Ralvivia.Data.DecimalField) field, WritableNodeSet);

          else throw new WritableNodeSetException("You can not point to the NullableDecimalField '" + decimalFieldName + "', because its " +
            "AllowNull field is false: use DecimalField function instead.");
        }

        else throw new WritableNodeSetException("The provided field name ('" + decimalFieldName + "') does not correspond to a DecimalField: " +
          "use the appropriate ...Field() function to point to this field (its effective type is '" + field.GetType().Name + "').");
      }
    }
    /// <summary>
    /// Same rule for Data DateTimeField; AllowNull true throws here.
    /// </summary>
    public DateTimeField DateTimeField(string dateTimeFieldName)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        Norrizo.Ralvivia.Data.Field field = Kind_.Fields[dateTimeFieldName, transaction];

        if(field is Norrizo.Ralvivia.Data.DateTimeField)
        {
          if(((Norrizo.Ralvivia.Data.DateTimeField) field).GetAllowNull(transaction))
          {
            throw new WritableNodeSetException("You can not point to the DateTimeField '" + dateTimeFieldName + "', because its " +
              "AllowNull field is true: use NullableDateTimeField function instead.");
          }

          return new Norrizo.Ralvivia.WritableNodeSet.DateTimeField((Norrizo.Ralvivia.Data.DateTimeField) field, WritableNodeSet);
        }

        else throw new WritableNodeSetException("The provided field name ('" + dateTimeFieldName + "') does not correspond to a DateTimeField: " +
          "use the appropriate ...Field() function to point to this field (its effective type is '" + field.GetType().Name + "').");
      }
    }
    /// <summary>
    /// Counterpart of DateTimeField: it requires AllowNull true.
    /// </summary>
    public NullableDateTimeField NullableDateTimeField(string dateTimeFieldName)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        Norrizo.Ralvivia.Data.Field field = Kind_.Fields[dateTimeFieldName, transaction];

        if(field is Norrizo.Ralvivia.Data.DateTimeField)
        {
          if(((Norrizo.Ralvivia.Data.DateTimeField) field).GetAllowNull(transaction))
            return new Norrizo.Ralvivia.WritableNodeSet.NullableDateTimeField((Norrizo.Ralvivia.Data.DateTimeField) field, WritableNodeSet);

          else throw new WritableNodeSetException("You can not point to the NullableDateTimeField '" + dateTimeFieldName + "', because its " +
            "AllowNull field is false: use DateTimeField function instead.");
        }

        else throw new WritableNodeSetException("The provided field name ('" + dateTimeFieldName + "') does not correspond to a DateTimeField: " +
          "use the appropriate ...Field() function to point to this field (its effective type is '" + field.GetType().Name + "').");
      }
    }
    /// <summary>
    /// Rank fields have no nullable variant here. Only the runtime type is checked before the field
    /// is wrapped.
    /// </summary>
    public RankField RankField(string rankFieldName)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        Norrizo.Ralvivia.Data.Field field = Kind_.Fields[rankFieldName, transaction];

        if(field is Norrizo.Ralvivia.Data.RankField)
          return new Norrizo.Ralvivia.WritableNodeSet.RankField((Norrizo.Ralvivia.Data.RankField) field, WritableNodeSet);

        else throw new WritableNodeSetException("The provided field name ('" + rankFieldName + "') does not correspond to a RankField: " +
          "use the appropriate ...Field() function to point to this field (its effective type is '" + field.GetType().Name + "').");
      }
    }
    /// <summary>
    /// Like RankField, only the runtime type is checked; there is no AllowNull split.
    /// </summary>
    public FileField FileField(string fileFieldName)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        Norrizo.Ralvivia.Data.Field field = Kind_.Fields[fileFieldName, transaction];

        if(field is Norrizo.Ralvivia.Data.FileField)
          return new Norrizo.Ralvivia.WritableNodeSet.FileField((Norrizo.Ralvivia.Data.FileField) field, WritableNodeSet);

        else throw new WritableNodeSetException("The provided field name ('" + fileFieldName + "') does not correspond to a FileField: " +
          "use the appropriate ...Field() function to point to this field (its effective type is '" + field.GetType().Name + "').");
      }
    }

    /// <summary>
    /// Lazy like Properties. Each wrapper is built by State.NewState with the open transaction, so
    /// here that factory chooses the concrete state class, not the pair dispatch in State(...).
    /// </summary>
    public IEnumerable<State> States
    {
      get
      {
        using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
        {
          foreach(Norrizo.Ralvivia.Data.State state_ in Kind_.States[transaction])
            yield return Norrizo.Ralvivia.WritableNodeSet.State.NewState(state_, WritableNodeSet, transaction);
        }
      }
    }

    /// <summary>
    /// Looks up the state by parent kind and version, then picks one of sixteen wrapper classes
    /// from the pair of categories. The class name puts this kind's category first and the parent's
    /// second; for example, a Data.LinkKind child with a Data.OnlyKind parent yields LinkOnlyState.
    /// The parent is a Data kind, so a wrapper can be passed through the implicit conversion.
    /// </summary>
    public State State(Norrizo.Ralvivia.Data.Kind parentKind, string version)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        Norrizo.Ralvivia.Data.State state = Kind_.States[parentKind, version, transaction];

        if(this.Kind_ is Norrizo.Ralvivia.Data.TreeKind && parentKind is Norrizo.Ralvivia.Data.TreeKind)
          return new Norrizo.Ralvivia.WritableNodeSet.TreeTreeState(state, WritableNodeSet, transaction);

        if(Kind_ is Norrizo.Ralvivia.Data.TreeKind && parentKind is Norrizo.Ralvivia.Data.LinkKind)
          return new Norrizo.Ralvivia.WritableNodeSet.TreeLinkState(state, WritableNodeSet, transaction);

        if(Kind_ is Norrizo.Ralvivia.Data.TreeKind && parentKind is Norrizo.Ralvivia.Data.OnlyKind)
          return new Norrizo.Ralvivia.WritableNodeSet.TreeOnlyState(state, WritableNodeSet, transaction);

        if(Kind_ is Norrizo.Ralvivia.Data.TreeKind && parentKind is Norrizo.Ralvivia.Data.HeapKind)
          return new Norrizo.Ralvivia.WritableNodeSet.TreeHeapState(state, WritableNodeSet, transaction);

        if(Kind_ is Norrizo.Ralvivia.Data.LinkKind && parentKind is Norrizo.Ralvivia.Data.TreeKind)
          return new Norrizo.Ralvivia.WritableNodeSet.LinkTreeState(state, WritableNodeSet, transaction);

        if(Kind_ is Norrizo.Ralvivia.Data.LinkKind && parentKind is Norrizo.Ralvivia.Data.LinkKind)
          return new Norrizo.Ralvivia.WritableNodeSet.LinkLinkState(state, WritableNodeSet, transaction);

        if(Kind_ is Norrizo.Ralvivia.Data.LinkKind && parentKind is Norrizo.Ralvivia.Data.OnlyKind)
          return new Norrizo.Ralvivia.WritableNodeSet.LinkOnlyState(state, WritableNodeSet, transaction);

        if(Kind_ is Norrizo.Ralvivia.Data.LinkKind && parentKind is Norrizo.Ralvivia.Data.HeapKind)
          return new Norrizo.Ralvivia.WritableNodeSet.LinkHeapState(state, WritableNodeSet, transaction);

        if(Kind_ is Norrizo.Ralvivia.Data.OnlyKind && parentKind is Norrizo.Ralvivia.Data.TreeKind)
          return new Norrizo.Ralvivia.WritableNodeSet.OnlyTreeState(state, WritableNodeSet, transaction);

        if(Kind_ is Norrizo.Ralvivia.Data.OnlyKind && parentKind is Norrizo.Ralvivia.Data.LinkKind)
          return new Norrizo.Ralvivia.WritableNodeSet.OnlyLinkState(state, WritableNodeSet, transaction);

        if(Kind_ is Norrizo.Ralvivia.Data.OnlyKind && parentKind is Norrizo.Ralvivia.Data.OnlyKind)
          return new Norrizo.Ralvivia.WritableNodeSet.OnlyOnlyState(state, WritableNodeSet, transaction);

        if(Kind_ is Norrizo.Ralvivia.Data.OnlyKind && parentKind is Norrizo.Ralvivia.Data.HeapKind)
          return new Norrizo.Ralvivia.WritableNodeSet.OnlyHeapState(state, WritableNodeSet, transaction);

        if(Kind_ is Norrizo.Ralvivia.Data.HeapKind && parentKind is Norrizo.Ralvivia.Data.TreeKind)
          return new Norrizo.Ralvivia.WritableNodeSet.HeapTreeState(state, WritableNodeSet, transaction);

        if(Kind_ is Norrizo.Ralvivia.Data.HeapKind && parentKind is Norrizo.Ralvivia.Data.LinkKind)
          return new Norrizo.Ralvivia.WritableNodeSet.HeapLinkState(state, WritableNodeSet, transaction);

        if(Kind_ is Norrizo.Ralvivia.Data.HeapKind && parentKind is Norrizo.Ralvivia.Data.OnlyKind)
          return new Norrizo.Ralvivia.WritableNodeSet.HeapOnlyState(state, WritableNodeSet, transaction);

        // Every earlier branch returns, so the final else throws only when neither kind matched
        // any of the sixteen pairs. The message formats the state that was looked up, using the
        // still-open transaction.
        if(Kind_ is Norrizo.Ralvivia.Data.HeapKind && parentKind is Norrizo.Ralvivia.Data.HeapKind)
          return new Norrizo.Ralvivia.WritableNodeSet.HeapHeapState(state, WritableNodeSet, transaction);

        else
          throw new WritableNodeSetException("The state ('" + state.ToString(transaction) + "') does not correspond " +
            "to a known State; Either start or end Kind is unhandled");
      }
    }

    /// <summary>
    /// Lazy like Properties. NewTrigger receives no transaction, so only the Data lookup uses the
    /// open one.
    /// </summary>
    public IEnumerable<Trigger> Triggers
    {
      get
      {
        using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
        {
          foreach(Norrizo.Ralvivia.Data.Trigger trigger_ in Kind_.Triggers[transaction])
            yield return Norrizo.Ralvivia.WritableNodeSet.Trigger.NewTrigger(trigger_, WritableNodeSet);
        }
      }
    }
    /// <summary>
    /// Indexer lookup by name, wrapped through Trigger.NewTrigger after the transaction has been
    /// used.
    /// </summary>
    public Trigger Trigger(string triggerName)
    {
      using(ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
      {
        Norrizo.Ralvivia.Data.Trigger trigger = Kind_.Triggers[triggerName, transaction];
        return Norrizo.Ralvivia.WritableNodeSet.Trigger.NewTrigger(trigger, WritableNodeSet);
      }
    }

    #endregion

    #region class methods

    /// <summary>
    /// Reads Code, which opens a read transaction, then appends the runtime class name; a TreeKind
    /// whose code is "Order" prints "Order TreeKind". Any ToString call, even from logging,
    /// therefore reads the node set.
    /// </summary>
    public override string ToString()
    {
      return Code + " " + GetType().Name;
    }

    /// <summary>
    /// Two wrappers are equal when their Data kinds are equal, whatever the wrapper instances. For
    /// null or a non-Kind object it falls back to reference equality, which is false because obj
    /// cannot be this instance.
    /// </summary>
    public override bool Equals(object obj)
    {
      if(obj != null && obj is Kind)
      {
        Kind kindObj = ((Kind) obj);
        return Kind_.Equals(kindObj.Kind_);
      }

      return base.Equals(obj);
    }

    /// <summary>
    /// Hashes only the Data kind, matching Equals, so wrappers of the same Data kind produce the
    /// same hash.
    /// </summary>
    public override int GetHashCode()
    {
      return Kind_.GetHashCode();
    }

    #endregion

    #region Child Kinds

    /// <summary>
    /// Uses the caller's transaction and is lazy, so that transaction must stay open while the
    /// result is enumerated. Each Data child is wrapped via NewKind and cast to OnlyKind, which
    /// relies on NewKind returning the OnlyKind wrapper for a Data.OnlyKind.
    /// </summary>
    public IEnumerable<OnlyKind> ChildOnlyKinds(BaseTransaction transaction)
    {
      foreach(Norrizo.Ralvivia.Data.OnlyKind childKind_ in Kind_.ChildOnlyKinds[transaction])
        yield return (OnlyKind) Kind.NewKind(childKind_, WritableNodeSet);
    }
    /// <summary>
    /// Same lazy, caller-transaction pattern; the cast to HeapKind relies on NewKind's category
    /// mapping.
    /// </summary>
    public IEnumerable<HeapKind> ChildHeapKinds(BaseTransaction transaction)
    {
      foreach(Norrizo.Ralvivia.Data.HeapKind childKind_ in Kind_.ChildHeapKinds[transaction])
        yield return (HeapKind) Kind.NewKind(childKind_, WritableNodeSet);
    }
    /// <summary>
    /// Reads Kind_.ChildKeyKinds and wraps each entry through KeyKind.NewKeyKind with the caller's
    /// transaction, not NewKind. The results are therefore KeyKind wrappers.
    /// </summary>
    public IEnumerable<KeyKind> ChildLinkKinds(BaseTransaction transaction)
    {
      foreach(Norrizo.Ralvivia.Data.KeyKind childKind_ in Kind_.ChildKeyKinds[transaction])
        yield return KeyKind.NewKeyKind(childKind_, WritableNodeSet, transaction);
    }
    /// <summary>
    /// Same lazy, caller-transaction pattern; the cast to TreeKind relies on NewKind's category
    /// mapping.
    /// </summary>
    public IEnumerable<TreeKind> ChildTreeKinds(BaseTransaction transaction)
    {
      foreach(Norrizo.Ralvivia.Data.TreeKind childKind_ in Kind_.ChildTreeKinds[transaction])
        yield return (TreeKind) Kind.NewKind(childKind_, WritableNodeSet);
    }

    #endregion

    #region private class methods

    /// <summary>
    /// Common base of the event subscribers built by the accessors above. It stores the handler as
    /// a plain Delegate along with the subscribed kind and its base kind. Each subclass sets key
    /// from the base kind and casts the delegate back to its typed form in Perform.
    /// </summary>
    private abstract class _KindEventSubscriber : INodeActionEventSubscriber
    {
      #region constructor
      public _KindEventSubscriber(WritableNodeSet writableNodeSet, Kind kind, System.Delegate function)
      {
        this.writableNodeSet = writableNodeSet;
        this.function = function;
        this.kind = kind;
        // Reads BaseKind, which opens a read transaction and returns a new wrapper. The value must
        // be non-null, because every subclass constructor dereferences baseKind.Kind_ to build the
        // key.
        this.baseKind = kind.BaseKind;
        // Copied from NodeChangeEvents.LastSubscriptionRank at construction. Rank is not part of
        // Equals, so a subscriber built for removal matches whatever its rank.
        this.subscriptionRank = NodeChangeEvents.LastSubscriptionRank;
      }
      #endregion
      #region INodeActionEventSubscriber
      /// <summary>
      /// Null until the subclass constructor assigns it, which happens after this base constructor
      /// returns.
      /// </summary>
      public EventKey Key
      {
        get
        {
          return this.key;
        }
      }
      /// <summary>
      /// Rank of the subscription.
      /// </summary>
      public int SubscriptionRank
      {
        get
        {
          return subscriptionRank;
        }
      }
      /// <summary>
      /// Receives the node and the event args. Each subclass decides whether the event concerns its
      /// kind before invoking the handler.
      /// </summary>
      public abstract void Perform(Node node, NodeSetEventArgs args);
      #endregion

      #region class methods

      /// <summary>
      /// Only the subscribed kind, the base kind, the delegate method and the delegate target are
      /// compared. The subscriber subclass is not part of equality.
      /// </summary>
      public override bool Equals(object obj)
      {
        if(obj == null || ! (obj is _KindEventSubscriber))
          return false;

        _KindEventSubscriber eventSubscriber = (_KindEventSubscriber) obj;

        // Uses the wrapper == operator, so kinds compare by their Data kinds. The new BaseKind
        // wrappers created by two separate constructions still match.
        bool isSameKind         = this.kind        == eventSubscriber.kind;
        bool isSameBaseKind     = this.baseKind    == eventSubscriber.baseKind;
        // Compares the MethodInfo only. Two delegates for the same method on different instances
        // pass this test and are separated by the target check.
        bool hasSameFunctionName= this.function.Method == eventSubscriber.function.Method;
        // Object.Equals treats two null targets, as with static methods, as equal.
        bool hasSameTarget      = Object.Equals(this.function.Target, eventSubscriber.function.Target);

        return (isSameKind && isSameBaseKind && hasSameFunctionName && hasSameTarget);
      }

      public override int GetHashCode()
      {
        // Built from the base kind and the delegate only; the subscribed kind is left out.
        // Subscribers for different kinds that share a base kind and handler can share a hash
        // while Equals still tells them apart.
        return this.baseKind.GetHashCode() + this.function.GetHashCode();
      }

      #endregion

      #region class members

      /// <summary>
      /// All set once, in the constructors; key is the only one assigned by subclasses.
      /// </summary>
      protected WritableNodeSet writableNodeSet;
      protected System.Delegate function;
      protected Kind kind;
      protected Kind baseKind;

      protected EventKey key;
      protected int subscriptionRank;

      #endregion
    }

    /// <summary>
    /// Before-change subscriber, keyed on the base kind with EventType.Change.
    /// </summary>
    private class _BeforeChange : _KindEventSubscriber
    {
      public _BeforeChange(WritableNodeSet writableNodeSet, Kind kind, BeforeNodeActionDelegate function)
        : base(writableNodeSet, kind, function)
      {
        this.key = new EventKey(this.baseKind.Kind_, EventType.Change);
      }

      public override void Perform(Node node, NodeSetEventArgs args)
      {
        // Filters on the action, not the node: the action must be a NodeAction, and its
        // ImpactedKind must pass Is against this kind within the event's own transaction. &&
        // short-circuits, so the cast runs only after the type test succeeds.
        if(args.ProcessingAction.Action is NodeAction && ((NodeAction) args.ProcessingAction.Action)
          .ImpactedKind.Is(this.kind.Kind_, args.NodeSetEventArgs_.Transaction))
          ((BeforeNodeActionDelegate) (this.function)).Invoke(node, args);
      }
    }

    /// <summary>
    /// Before-delete subscriber, keyed on the base kind with EventType.Delete.
    /// </summary>
    private class _BeforeDelete : _KindEventSubscriber
    {
      public _BeforeDelete(WritableNodeSet writableNodeSet, Kind kind, BeforeNodeActionDelegate function)
        : base(writableNodeSet, kind, function)
      {
        this.key = new EventKey(this.baseKind.Kind_, EventType.Delete);
      }

      public override void Perform(Node node, NodeSetEventArgs args)
      {
        // Subscribers for different kinds under one base kind share the same key; this test
        // narrows the call to nodes that pass Is against the subscribed kind, and skips a null
        // node.
        if(node != null && node.Is(this.kind))
          ((BeforeNodeActionDelegate) (this.function)).Invoke(node, args);
      }
    }

    /// <summary>
    /// After-change subscriber; it builds the same Change key as _BeforeChange, but filters by
    /// node.
    /// </summary>
    private class _AfterChange : _KindEventSubscriber
    {
      public _AfterChange(WritableNodeSet writableNodeSet, Kind kind, AfterNodeActionDelegate function)
        : base(writableNodeSet, kind, function)
      {
        this.key = new EventKey(this.baseKind.Kind_, EventType.Change);
      }

      public override void Perform(Node node, NodeSetEventArgs args)
      {
        // Same null and kind filter as _BeforeDelete.
        if(node != null && node.Is(this.kind))
          ((AfterNodeActionDelegate) (this.function)).Invoke(node, args);
      }
    }
    /// <summary>
    /// After-insert subscriber, keyed on EventType.Insert.
    /// </summary>
    private class _AfterInsert : _KindEventSubscriber
    {
      public _AfterInsert(WritableNodeSet writableNodeSet, Kind kind, AfterNodeActionDelegate function)
        : base(writableNodeSet, kind, function)
      {
        this.key = new EventKey(this.baseKind.Kind_, EventType.Insert);
      }

      public override void Perform(Node node, NodeSetEventArgs args)
      {
        // Same node filter as _BeforeDelete; the handler sees only nodes of the subscribed kind.
        if(node != null && node.Is(this.kind))
          ((AfterNodeActionDelegate) (this.function)).Invoke(node, args);
      }
    }

    /// <summary>
    /// After-delete subscriber, keyed on EventType.Delete like _BeforeDelete.
    /// </summary>
    private class _AfterDelete : _KindEventSubscriber
    {
      public _AfterDelete(WritableNodeSet writableNodeSet, Kind kind, AfterNodeActionDelegate function)
        : base(writableNodeSet, kind, function)
      {
        this.key = new EventKey(this.baseKind.Kind_, EventType.Delete);
      }

      public override void Perform(Node node, NodeSetEventArgs args)
      {
        // Same node filter as _BeforeDelete.
        if(node != null && node.Is(this.kind))
          ((AfterNodeActionDelegate) (this.function)).Invoke(node, args);
      }
    }

    /// <summary>
    /// Just-after change subscriber, keyed on EventType.Change.
    /// </summary>
    private class _JustAfterChange : _KindEventSubscriber
    {
      public _JustAfterChange(WritableNodeSet writableNodeSet, Kind kind, JustAfterNodeActionDelegate function)
        : base(writableNodeSet, kind, function)
      {
        this.key = new EventKey(this.baseKind.Kind_, EventType.Change);
      }
      
      public override void Perform(Node node, NodeSetEventArgs args)
      {
        // Same node filter as _BeforeDelete, invoking the typed just-after handler.
        if(node != null && node.Is(this.kind))
          ((JustAfterNodeActionDelegate) (this.function)).Invoke(node, args);
      }
    }
    /// <summary>
    /// Just-after insert subscriber, keyed on EventType.Insert.
    /// </summary>
    private class _JustAfterInsert : _KindEventSubscriber
    {
      public _JustAfterInsert(WritableNodeSet writableNodeSet, Kind kind, JustAfterNodeActionDelegate function)
        : base(writableNodeSet, kind, function)
      {
        this.key = new EventKey(this.baseKind.Kind_, EventType.Insert);
      }
      
      public override void Perform(Node node, NodeSetEventArgs args)
      {
        // Same node filter as _BeforeDelete.
        if(node != null && node.Is(this.kind))
          ((JustAfterNodeActionDelegate) (this.function)).Invoke(node, args);
      }
    }

    /// <summary>
    /// Just-after delete subscriber, keyed on EventType.Delete.
    /// </summary>
    private class _JustAfterDelete : _KindEventSubscriber
    {
      public _JustAfterDelete(WritableNodeSet writableNodeSet, Kind kind, JustAfterNodeActionDelegate function)
        : base(writableNodeSet, kind, function)
      {
        this.key = new EventKey(this.baseKind.Kind_, EventType.Delete);
      }

      public override void Perform(Node node, NodeSetEventArgs args)
      {
        // Same node filter as _BeforeDelete; a null node is skipped.
        if(node != null && node.Is(this.kind))
          ((JustAfterNodeActionDelegate) (this.function)).Invoke(node, args);
      }
    }
    #endregion
  }
}
