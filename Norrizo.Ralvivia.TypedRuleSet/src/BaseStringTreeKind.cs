/*
 * Wraps one node of a writable node set as a typed rule-set kind whose key is a string, and
 * exposes that node's stored fields, computed values, children and links as typed members. Stored
 * fields are read and written through the TreeNode indexer, keyed by members of
 * typedRuleSet.Structure, and every write also passes typedRuleSet.RoleNode. Computed members run
 * an expression held on typedRuleSet.Global.Kind inside a short-lived ReadableUsableTransaction.
 * The resulting nodes are then wrapped either by a per-type New factory or by _InterfaceManager,
 * which picks the concrete wrapper. Most child kinds come as a keyed lookup, a list property
 * rebuilt on every read, and an Insert method that creates and wraps the new node. Instances are
 * obtained from the static New factory, which checks the node's type before calling the protected
 * constructor.
 */
using System;
using System.Collections.Generic;
using ApplicationErrorException = Norrizo.Ralvivia.Data.ApplicationErrorException;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.WritableNodeSet;








namespace Norrizo.Ralvivia.TypedRuleSet
{
  /// <summary>
  /// Typed wrapper over one tree node of the BaseStringTreeKind type. Every stored value lives in
  /// that node, so reads always reflect the current node set and writes go straight into it. The
  /// wrapper itself keeps no state besides the node reference.
  /// </summary>
  public class BaseStringTreeKind :
      __TypedRuleSetObject,
      BaseTreeKind,
      BaseMonoParentKind,
      BaseKind,
      StringTreeKind,
      TreeKind,
      MonoParentKind,
      Kind
  {
    /// <summary>
    /// Hides the inherited node member with the more specific TreeNode type, so tree-only members
    /// such as Key, UpdateKey and ParentHeapNode are reachable without casting. The constructor
    /// assigns it the same node that it passes to the base.
    /// </summary>
    new internal readonly Norrizo.Ralvivia.WritableNodeSet.TreeNode TreeNode;
    /// <summary>
    /// Protected, so code outside the class and its subclasses cannot skip the type check in New.
    /// The same node reference goes both to the base constructor and to the TreeNode field, so
    /// inherited members and the members declared here work on one node.
    /// </summary>
    protected BaseStringTreeKind(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode baseStringTreeKindTreeNode)
      : base(typedRuleSet, baseStringTreeKindTreeNode)
    {
      // The base constructor runs before this body. Any code that the base constructor runs
      // therefore still sees TreeNode as null, because the field is only assigned here.
      TreeNode = baseStringTreeKindTreeNode;
    }
    
    /// <summary>
    /// Factory used instead of the constructor. A null node gives null rather than an exception, so
    /// callers can pass an optional reference straight through. A node of any other type throws
    /// ArgumentException; a wrapper is never built over a mismatched node.
    /// </summary>
    internal static BaseStringTreeKind New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode baseStringTreeKindTreeNode)
    {
      // The null test comes first so that Is is never called on a null reference. For example,
      // New(set, null) returns null at once, and typedRuleSet.Structure is not even read on that
      // path.
      if (baseStringTreeKindTreeNode == null)
      {
        return null;
      }
      else if (baseStringTreeKindTreeNode.Is(typedRuleSet.Structure.BaseStringTreeKind))
      {
        // Reached only when Is reports that the node matches the BaseStringTreeKind entry of the
        // structure. For a node that fails that test, control falls to the else branch and
        // ArgumentException is thrown, so no half-typed wrapper ever escapes.
        return new BaseStringTreeKind(typedRuleSet, baseStringTreeKindTreeNode);
      }
      else
        throw new ArgumentException("Unexpected type of TreeNode.");
    }
    
    /// <summary>
    /// The minimum key length is stored as a boxed int in the node. The getter unboxes it on every
    /// read and keeps no copy, so a change made through the node is seen by the next read.
    /// </summary>
    public int KeyMinLength
    {
      get
      {
        // The stored value is unboxed to int. If the field holds null, the unboxing throws
        // NullReferenceException instead of returning 0.
        return (int) TreeNode[typedRuleSet.Structure.BaseStringTreeKind__KeyMinLength];
      }
      set
      {
        // Every write passes the rule set's RoleNode together with the field, so the change is
        // made under that role. All setters in this class follow the same pattern.
        TreeNode[typedRuleSet.Structure.BaseStringTreeKind__KeyMinLength, typedRuleSet.RoleNode] = value;
      }
    }
    public int KeyMaxLength
    {
      get
      {
        // Same unboxing rule as KeyMinLength: a null field throws rather than yielding 0. Nothing
        // here checks that KeyMaxLength is not below KeyMinLength.
        return (int) TreeNode[typedRuleSet.Structure.BaseStringTreeKind__KeyMaxLength];
      }
      // The int is boxed into the node as given. No range check is made here, so a value of 0 or a
      // negative number is stored unchanged, and the getter later returns that same number.
      set
      {
        TreeNode[typedRuleSet.Structure.BaseStringTreeKind__KeyMaxLength, typedRuleSet.RoleNode] = value;
      }
    }
    /// <summary>
    /// Kept as plain text. Nothing in this class parses, compiles or applies the mask; it only
    /// stores and returns the string.
    /// </summary>
    public string Mask
    {
      get
      {
        // A reference cast, so an unset field comes back as null rather than throwing.
        return (string) TreeNode[typedRuleSet.Structure.BaseStringTreeKind__Mask];
      }
      // Assigning null stores a null field value. Because the getter uses a reference cast, a
      // later read returns null instead of throwing, unlike the int and bool properties.
      set
      {
        TreeNode[typedRuleSet.Structure.BaseStringTreeKind__Mask, typedRuleSet.RoleNode] = value;
      }
    }
    
    /// <summary>
    /// The prefix of each Structure member shows which level declares the field.
    /// BaseStringTreeKind__ is used above, BaseTreeKind__ from here to NodeKeyTextAlignment, then
    /// BaseMonoParentKind__, BaseKind__, Kind__ and MonoParentKind__ further down. These levels
    /// match the interfaces the class implements.
    /// </summary>
    public string KeyCode
    {
      get
      {
        return (string) TreeNode[typedRuleSet.Structure.BaseTreeKind__KeyCode];
      }
      // Every string field here can be cleared by assigning null. A later read then returns null
      // without an exception, which is not true of the bool and int fields of this class.
      set
      {
        TreeNode[typedRuleSet.Structure.BaseTreeKind__KeyCode, typedRuleSet.RoleNode] = value;
      }
    }
    public string KeyName
    {
      get
      {
        return (string) TreeNode[typedRuleSet.Structure.BaseTreeKind__KeyName];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.BaseTreeKind__KeyName, typedRuleSet.RoleNode] = value;
      }
    }
    public string KeyHeader
    {
      get
      {
        return (string) TreeNode[typedRuleSet.Structure.BaseTreeKind__KeyHeader];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.BaseTreeKind__KeyHeader, typedRuleSet.RoleNode] = value;
      }
    }
    public string KeyDescription
    {
      get
      {
        return (string) TreeNode[typedRuleSet.Structure.BaseTreeKind__KeyDescription];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.BaseTreeKind__KeyDescription, typedRuleSet.RoleNode] = value;
      }
    }
    /// <summary>
    /// A stored reference to a style node. The getter hands back a wrapper and the setter stores
    /// only the node inside the wrapper, so what persists is the node reference, never the wrapper
    /// object.
    /// </summary>
    public TextStyle NodeKeyTextStyle
    {
      get
      {
        // Reference-valued settings are stored as nodes and wrapped on read. An unset field gives
        // null here, and TextStyle.New is then handed null.
        Norrizo.Ralvivia.WritableNodeSet.TreeNode subValue = (Norrizo.Ralvivia.WritableNodeSet.TreeNode) TreeNode[typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle];
        // The cast to TreeNode passes a null field value through as null. A field holding an
        // object of another class throws InvalidCastException before TextStyle.New is reached.
        return TextStyle.New(typedRuleSet, subValue);
      }
      set
      {
        // Null clears the stored reference. Otherwise only the wrapped node is stored, so the
        // wrapper object itself is never kept.
        if (value == null)
        {
          // Storing null under the role removes the reference. The next read then passes null to
          // TextStyle.New, and that factory decides what the caller gets.
          TreeNode[typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle, typedRuleSet.RoleNode] = null;
        }
        else
        {
          TreeNode[typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle, typedRuleSet.RoleNode] = value.Node;
        }
      }
    }
    
    /// <summary>
    /// The read-and-wrap getter and the null-clearing setter follow NodeKeyTextStyle, with
    /// TextAlignment as the wrapper type. LazyLoading, MigrationBehaviour, NodeIcon,
    /// NodeLabelTextStyle, GroupingNodeIcon, GroupingNodeLabelTextStyle and StorageMode below use
    /// the same two-branch shape with their own factories.
    /// </summary>
    public TextAlignment NodeKeyTextAlignment
    {
      get
      {
        Norrizo.Ralvivia.WritableNodeSet.TreeNode subValue = (Norrizo.Ralvivia.WritableNodeSet.TreeNode) TreeNode[typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment];
        return TextAlignment.New(typedRuleSet, subValue);
      }
      set
      {
        if (value == null)
        {
          TreeNode[typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment, typedRuleSet.RoleNode] = null;
        }
        else
        {
          TreeNode[typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment, typedRuleSet.RoleNode] = value.Node;
        }
      }
    }
    
    /// <summary>
    /// Stored flag from the BaseMonoParentKind level of the structure. Writing it goes through the
    /// same role-aware indexer as every other field in this class.
    /// </summary>
    public bool CanBeFrozen
    {
      get
      {
        // Unboxed to bool, so an unset field throws rather than reading as false.
        return (bool) TreeNode[typedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen, typedRuleSet.RoleNode] = value;
      }
    }
    /// <summary>
    /// The property and its type share the name LazyLoading. The getter therefore spells out the
    /// type's full namespace when calling New, and MigrationBehaviour and StorageMode do the same.
    /// </summary>
    public LazyLoading LazyLoading
    {
      get
      {
        Norrizo.Ralvivia.WritableNodeSet.TreeNode subValue = (Norrizo.Ralvivia.WritableNodeSet.TreeNode) TreeNode[typedRuleSet.Structure.BaseKind__LazyLoading];
        // Names the factory with its namespace so that the call plainly targets the LazyLoading
        // type and not this property of the same name.
        return Norrizo.Ralvivia.TypedRuleSet.LazyLoading.New(typedRuleSet, subValue);
      }
      set
      {
        if (value == null)
        {
          TreeNode[typedRuleSet.Structure.BaseKind__LazyLoading, typedRuleSet.RoleNode] = null;
        }
        else
        {
          TreeNode[typedRuleSet.Structure.BaseKind__LazyLoading, typedRuleSet.RoleNode] = value.Node;
        }
      }
    }
    /// <summary>
    /// Same stored-reference pattern as LazyLoading. A null assignment clears the field, and any
    /// other value stores only value.Node.
    /// </summary>
    public MigrationBehaviour MigrationBehaviour
    {
      get
      {
        Norrizo.Ralvivia.WritableNodeSet.TreeNode subValue = (Norrizo.Ralvivia.WritableNodeSet.TreeNode) TreeNode[typedRuleSet.Structure.BaseKind__MigrationBehaviour];
        return Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour.New(typedRuleSet, subValue);
      }
      set
      {
        if (value == null)
        {
          TreeNode[typedRuleSet.Structure.BaseKind__MigrationBehaviour, typedRuleSet.RoleNode] = null;
        }
        else
        {
          TreeNode[typedRuleSet.Structure.BaseKind__MigrationBehaviour, typedRuleSet.RoleNode] = value.Node;
        }
      }
    }
    /// <summary>
    /// The code is the node's own key, not a field. Setting it goes through UpdateKey, unlike the
    /// field setters, and no RoleNode is passed.
    /// </summary>
    public string Code
    {
        // The node key is cast to string. A tree node whose key is not a string, such as an
        // int-keyed child, would throw InvalidCastException on this read.
        get => (string)TreeNode.Key;
        // UpdateKey receives the new string directly and gets no RoleNode. Any check on the new
        // key, for example a duplicate among siblings, is therefore made by UpdateKey and not by
        // this class.
        set { TreeNode.UpdateKey(value); }
    }
    public Config Config
    {
      get
      {
        // The owning Config is the parent heap node of this tree node. Nothing is stored for it,
        // so the property is read-only.
        Norrizo.Ralvivia.WritableNodeSet.HeapNode parentHeapNode = TreeNode.ParentHeapNode;
        // ParentHeapNode is handed to Config.New unchanged. When the node has no parent heap node,
        // Config.New decides the result, and no exception is raised here.
        return Config.New(typedRuleSet, parentHeapNode);
      }
    }
    /// <summary>
    /// Unboxed to bool in the same way as CanBeFrozen, so reading it before it has ever been set
    /// throws instead of returning false.
    /// </summary>
    public bool AreTypedConstantsGenerated
    {
      get
      {
        return (bool) TreeNode[typedRuleSet.Structure.Kind__AreTypedConstantsGenerated];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.Kind__AreTypedConstantsGenerated, typedRuleSet.RoleNode] = value;
      }
    }
    public void DeleteAllNodesClick(params string[] parameters)
    {
      // Triggers the action defined for the DeleteAllNodes field under the current role. The
      // parameters are forwarded unchanged, and an empty array is passed when none are given.
      TreeNode.Click(typedRuleSet.Structure.Kind__DeleteAllNodes, parameters, typedRuleSet.RoleNode);
    }
    /// <summary>
    /// A stored field of its own, separate from Code, which reads the node key. Writing Name calls
    /// the field indexer, and writing Code calls UpdateKey.
    /// </summary>
    public string Name
    {
      get
      {
        return (string) TreeNode[typedRuleSet.Structure.Kind__Name];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.Kind__Name, typedRuleSet.RoleNode] = value;
      }
    }
    /// <summary>
    /// Kept as raw text. No formula is parsed or evaluated in this class, and the same holds for
    /// NodeLabelFormula below.
    /// </summary>
    public string NodeNameFormula
    {
      get
      {
        return (string) TreeNode[typedRuleSet.Structure.Kind__NodeNameFormula];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.Kind__NodeNameFormula, typedRuleSet.RoleNode] = value;
      }
    }
    public string Header
    {
      get
      {
        return (string) TreeNode[typedRuleSet.Structure.Kind__Header];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.Kind__Header, typedRuleSet.RoleNode] = value;
      }
    }
    public string Description
    {
      get
      {
        return (string) TreeNode[typedRuleSet.Structure.Kind__Description];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.Kind__Description, typedRuleSet.RoleNode] = value;
      }
    }
    public Icon NodeIcon
    {
      get
      {
        Norrizo.Ralvivia.WritableNodeSet.TreeNode subValue = (Norrizo.Ralvivia.WritableNodeSet.TreeNode) TreeNode[typedRuleSet.Structure.Kind__NodeIcon];
        return Icon.New(typedRuleSet, subValue);
      }
      set
      {
        if (value == null)
        {
          TreeNode[typedRuleSet.Structure.Kind__NodeIcon, typedRuleSet.RoleNode] = null;
        }
        else
        {
          TreeNode[typedRuleSet.Structure.Kind__NodeIcon, typedRuleSet.RoleNode] = value.Node;
        }
      }
    }
    /// <summary>
    /// Stored text only. Whatever evaluates the label formula does so elsewhere, against the string
    /// returned here.
    /// </summary>
    public string NodeLabelFormula
    {
      get
      {
        return (string) TreeNode[typedRuleSet.Structure.Kind__NodeLabelFormula];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.Kind__NodeLabelFormula, typedRuleSet.RoleNode] = value;
      }
    }
    public TextStyle NodeLabelTextStyle
    {
      get
      {
        Norrizo.Ralvivia.WritableNodeSet.TreeNode subValue = (Norrizo.Ralvivia.WritableNodeSet.TreeNode) TreeNode[typedRuleSet.Structure.Kind__NodeLabelTextStyle];
        return TextStyle.New(typedRuleSet, subValue);
      }
      set
      {
        if (value == null)
        {
          TreeNode[typedRuleSet.Structure.Kind__NodeLabelTextStyle, typedRuleSet.RoleNode] = null;
        }
        else
        {
          TreeNode[typedRuleSet.Structure.Kind__NodeLabelTextStyle, typedRuleSet.RoleNode] = value.Node;
        }
      }
    }
    public string NodeTooltip
    {
      get
      {
        return (string) TreeNode[typedRuleSet.Structure.Kind__NodeTooltip];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.Kind__NodeTooltip, typedRuleSet.RoleNode] = value;
      }
    }
    /// <summary>
    /// GroupingNodeCode, GroupingNodeLabel, GroupingNodeIcon and GroupingNodeLabelTextStyle are
    /// four separate fields. Each setter writes only its own field, so setting one does not fill in
    /// the others here.
    /// </summary>
    public string GroupingNodeCode
    {
      get
      {
        return (string) TreeNode[typedRuleSet.Structure.Kind__GroupingNodeCode];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.Kind__GroupingNodeCode, typedRuleSet.RoleNode] = value;
      }
    }
    public string GroupingNodeLabel
    {
      get
      {
        return (string) TreeNode[typedRuleSet.Structure.Kind__GroupingNodeLabel];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.Kind__GroupingNodeLabel, typedRuleSet.RoleNode] = value;
      }
    }
    public Icon GroupingNodeIcon
    {
      get
      {
        Norrizo.Ralvivia.WritableNodeSet.TreeNode subValue = (Norrizo.Ralvivia.WritableNodeSet.TreeNode) TreeNode[typedRuleSet.Structure.Kind__GroupingNodeIcon];
        return Icon.New(typedRuleSet, subValue);
      }
      set
      {
        if (value == null)
        {
          TreeNode[typedRuleSet.Structure.Kind__GroupingNodeIcon, typedRuleSet.RoleNode] = null;
        }
        else
        {
          TreeNode[typedRuleSet.Structure.Kind__GroupingNodeIcon, typedRuleSet.RoleNode] = value.Node;
        }
      }
    }
    public TextStyle GroupingNodeLabelTextStyle
    {
      get
      {
        Norrizo.Ralvivia.WritableNodeSet.TreeNode subValue = (Norrizo.Ralvivia.WritableNodeSet.TreeNode) TreeNode[typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle];
        return TextStyle.New(typedRuleSet, subValue);
      }
      set
      {
        if (value == null)
        {
          TreeNode[typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, typedRuleSet.RoleNode] = null;
        }
        else
        {
          TreeNode[typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, typedRuleSet.RoleNode] = value.Node;
        }
      }
    }
    /// <summary>
    /// Same stored-reference pattern as LazyLoading, with the factory named through its full
    /// namespace because the property and type share the name StorageMode.
    /// </summary>
    public StorageMode StorageMode
    {
      get
      {
        Norrizo.Ralvivia.WritableNodeSet.TreeNode subValue = (Norrizo.Ralvivia.WritableNodeSet.TreeNode) TreeNode[typedRuleSet.Structure.Kind__StorageMode];
        return Norrizo.Ralvivia.TypedRuleSet.StorageMode.New(typedRuleSet, subValue);
      }
      set
      {
        if (value == null)
        {
          TreeNode[typedRuleSet.Structure.Kind__StorageMode, typedRuleSet.RoleNode] = null;
        }
        else
        {
          TreeNode[typedRuleSet.Structure.Kind__StorageMode, typedRuleSet.RoleNode] = value.Node;
        }
      }
    }
    /// <summary>
    /// A stored flag read by unboxing, so an unset field throws on read rather than reporting
    /// false.
    /// </summary>
    public bool IsReferenceData
    {
      get
      {
        return (bool) TreeNode[typedRuleSet.Structure.Kind__IsReferenceData];
      }
      set
      {
        TreeNode[typedRuleSet.Structure.Kind__IsReferenceData, typedRuleSet.RoleNode] = value;
      }
    }
    /// <summary>
    /// Computed classification. It is evaluated from a shared expression on the rule set's Kind
    /// global, against this node, inside a fresh read transaction. Nothing is cached, so each read
    /// evaluates again.
    /// </summary>
    public bool IsRuleSetKind
    {
      get
      {
        
        // Declared before the using block so that the value outlives the transaction. The check
        // for null is then made on this local once the transaction has been disposed.
        bool? localValue;
        
        // The transaction only spans the evaluation. It is disposed before the result is
        // inspected.
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          // If Evaluate throws, the using statement still disposes the transaction before the
          // exception leaves the getter, so a failed evaluation does not leave the transaction
          // open.
          localValue = typedRuleSet.Global.Kind.IsRuleSetKindExpression.Evaluate(Node, transaction);
        }
        
        // The expression returns a nullable bool, but this property promises a plain bool. A null
        // result is therefore treated as an application error rather than being mapped to false.
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsRuleSetKind should not return null");
      }
    }
    /// <summary>
    /// Same evaluate-then-check pattern as IsRuleSetKind; only the expression differs. The same
    /// holds for every Is... property down to IsRole.
    /// </summary>
    public bool IsAccessingKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsAccessingKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsAccessingKind should not return null");
      }
    }
    /// <summary>
    /// Each Is... getter opens its own transaction. Reading several of them in a row, for example
    /// IsDualKind and then IsApplicationKind, produces answers from separate transactions rather
    /// than from one shared one.
    /// </summary>
    public bool IsDualKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsDualKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsDualKind should not return null");
      }
    }
    public bool IsApplicationKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationKind should not return null");
      }
    }
    /// <summary>
    /// None of the Is... properties has a setter. Their values change only when the data read by
    /// the matching expression on typedRuleSet.Global.Kind changes.
    /// </summary>
    public bool IsSupervised
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsSupervisedExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsSupervised should not return null");
      }
    }
    public bool IsApplicationTreeKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationTreeKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationTreeKind should not return null");
      }
    }
    public bool IsApplicationLinkKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationLinkKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationLinkKind should not return null");
      }
    }
    public bool IsApplicationOnlyKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationOnlyKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationOnlyKind should not return null");
      }
    }
    public bool IsApplicationOptionalOnlyKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationOptionalOnlyKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationOptionalOnlyKind should not return null");
      }
    }
    public bool IsApplicationStringTreeKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationStringTreeKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationStringTreeKind should not return null");
      }
    }
    public bool IsApplicationIntTreeKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationIntTreeKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationIntTreeKind should not return null");
      }
    }
    public bool IsApplicationRankTreeKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationRankTreeKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationRankTreeKind should not return null");
      }
    }
    public bool IsApplicationAutoIncrementTreeKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationAutoIncrementTreeKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationAutoIncrementTreeKind should not return null");
      }
    }
    public bool IsApplicationBaseMonoParentKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationBaseMonoParentKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseMonoParentKind should not return null");
      }
    }
    public bool IsApplicationModeMonoParentKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationModeMonoParentKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationModeMonoParentKind should not return null");
      }
    }
    public bool IsApplicationBaseLinkKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationBaseLinkKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseLinkKind should not return null");
      }
    }
    public bool IsApplicationModeLinkKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationModeLinkKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationModeLinkKind should not return null");
      }
    }
    public bool IsApplicationBaseStringTreeKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationBaseStringTreeKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseStringTreeKind should not return null");
      }
    }
    public bool IsApplicationBaseIntTreeKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationBaseIntTreeKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseIntTreeKind should not return null");
      }
    }
    public bool IsApplicationBaseRankTreeKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationBaseRankTreeKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseRankTreeKind should not return null");
      }
    }
    public bool IsApplicationModeTreeKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationModeTreeKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationModeTreeKind should not return null");
      }
    }
    public bool IsApplicationBaseMandatoryOnlyKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationBaseMandatoryOnlyKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseMandatoryOnlyKind should not return null");
      }
    }
    public bool IsApplicationBaseOptionalOnlyKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationBaseOptionalOnlyKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseOptionalOnlyKind should not return null");
      }
    }
    public bool IsApplicationModeMandatoryOnlyKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationModeMandatoryOnlyKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationModeMandatoryOnlyKind should not return null");
      }
    }
    public bool IsApplicationModeOptionalOnlyKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationModeOptionalOnlyKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationModeOptionalOnlyKind should not return null");
      }
    }
    public bool IsApplicationBaseHeapKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsApplicationBaseHeapKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsApplicationBaseHeapKind should not return null");
      }
    }
    public bool IsBaseKindWithoutModes
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsBaseKindWithoutModesExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsBaseKindWithoutModes should not return null");
      }
    }
    public bool IsModeKind
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsModeKindExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsModeKind should not return null");
      }
    }
    /// <summary>
    /// When one of these getters throws ApplicationErrorException, the transaction has already been
    /// disposed. The message names the property, which points to the expression that returned null
    /// for this node.
    /// </summary>
    public bool IsRoot
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsRootExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsRoot should not return null");
      }
    }
    public bool IsRole
    {
      get
      {
        
        bool? localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = typedRuleSet.Global.Kind.IsRoleExpression.Evaluate(Node, transaction);
        }
        
        if (localValue.HasValue)
        {
          return localValue.Value;
        }
        else
          throw new ApplicationErrorException("Evaluation of bool IsRole should not return null");
      }
    }
    /// <summary>
    /// Related kinds are computed by an expression, then each result node is wrapped through the
    /// interface manager, which chooses the concrete wrapper type. The result is a new collection
    /// on every read.
    /// </summary>
    public Kinds NeighborhoodKinds
    {
      get
      {
        // Filled only from the expression result. If the expression yields no nodes, the getter
        // returns an empty Kinds collection rather than null.
        var localValue = new List<Kind>();
        
        IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> resultEnumerable;
        
        // The evaluation runs inside the transaction, but the foreach over its result runs after
        // the transaction has been disposed.
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          resultEnumerable = typedRuleSet.Global.Kind.NeighborhoodKindsExpression.Evaluate(Node, transaction);
        }
        // The foreach variable is declared as TreeNode, so each result is cast. A result that is
        // not a TreeNode throws InvalidCastException.
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode item in resultEnumerable)
        {
          // KindNew picks the wrapper class from each node's type, so one Kinds list can hold
          // wrappers of different classes behind the Kind interface. The entries keep the order in
          // which the result enumerates.
          localValue.Add(_InterfaceManager.KindNew(typedRuleSet, item));
        }
        
        return new Kinds(typedRuleSet, localValue);
      }
    }
    /// <summary>
    /// Unlike the kind-valued getters, this one wraps results with Property.New directly. Any type
    /// check inside that factory therefore applies to each node returned by the expression.
    /// </summary>
    public Properties GetAllProperties
    {
      get
      {
        var localValue = new List<Property>();
        
        IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> resultEnumerable;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          resultEnumerable = typedRuleSet.Global.Kind.GetAllPropertiesExpression.Evaluate(Node, transaction);
        }
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode item in resultEnumerable)
        {
          // Each node has already been cast to TreeNode by the foreach, so Property.New always
          // receives a TreeNode or null.
          localValue.Add(Property.New(typedRuleSet, item));
        }
        
        return new Properties(typedRuleSet, localValue);
      }
    }
    public MandatoryOnlyKinds GetChildOnlyMandatoryKinds
    {
      get
      {
        var localValue = new List<MandatoryOnlyKind>();
        
        IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> resultEnumerable;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          resultEnumerable = typedRuleSet.Global.Kind.GetChildOnlyMandatoryKindsExpression.Evaluate(Node, transaction);
        }
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode item in resultEnumerable)
        {
          // The wrapper from KindNew is cast down to MandatoryOnlyKind. A kind of another sort in
          // the result throws InvalidCastException rather than being skipped.
          localValue.Add((MandatoryOnlyKind)_InterfaceManager.KindNew(typedRuleSet, item));
        }
        
        return new MandatoryOnlyKinds(typedRuleSet, localValue);
      }
    }
    /// <summary>
    /// GetChildMandatoryKinds follows NeighborhoodKinds step for step: evaluate in a transaction,
    /// wrap each node with KindNew, and return a new collection. GetMandatoryChildhood,
    /// GetCoreKinds, GetAllCoreKinds, GetAllModeKinds, GetOnlyAndHeapKinds and GetOneToOneKinds
    /// differ from it only in the expression they evaluate.
    /// </summary>
    public Kinds GetChildMandatoryKinds
    {
      get
      {
        var localValue = new List<Kind>();
        
        IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> resultEnumerable;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          resultEnumerable = typedRuleSet.Global.Kind.GetChildMandatoryKindsExpression.Evaluate(Node, transaction);
        }
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode item in resultEnumerable)
        {
          localValue.Add(_InterfaceManager.KindNew(typedRuleSet, item));
        }
        
        return new Kinds(typedRuleSet, localValue);
      }
    }
    /// <summary>
    /// Returns the plain Kinds collection with no downcast, so any wrapper KindNew produces is
    /// accepted.
    /// </summary>
    public Kinds GetMandatoryChildhood
    {
      get
      {
        var localValue = new List<Kind>();
        
        IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> resultEnumerable;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          resultEnumerable = typedRuleSet.Global.Kind.GetMandatoryChildhoodExpression.Evaluate(Node, transaction);
        }
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode item in resultEnumerable)
        {
          localValue.Add(_InterfaceManager.KindNew(typedRuleSet, item));
        }
        
        return new Kinds(typedRuleSet, localValue);
      }
    }
    /// <summary>
    /// The element type narrows to OnlyKind, so a single result node whose wrapper is not an
    /// OnlyKind stops the whole read with an exception; no partial list is returned.
    /// </summary>
    public OnlyKinds GetOnlyChildhood
    {
      get
      {
        var localValue = new List<OnlyKind>();
        
        IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> resultEnumerable;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          resultEnumerable = typedRuleSet.Global.Kind.GetOnlyChildhoodExpression.Evaluate(Node, transaction);
        }
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode item in resultEnumerable)
        {
          // The same downcast rule applies here for OnlyKind, and for the HeapKind and ModeKind
          // casts further below.
          localValue.Add((OnlyKind)_InterfaceManager.KindNew(typedRuleSet, item));
        }
        
        return new OnlyKinds(typedRuleSet, localValue);
      }
    }
    /// <summary>
    /// Narrows to HeapKind in the same way as GetOnlyChildhood. Three results whose wrappers are
    /// all HeapKind give a HeapKinds of three, and one non-heap wrapper among them throws.
    /// </summary>
    public HeapKinds GetHeapChildhood
    {
      get
      {
        var localValue = new List<HeapKind>();
        
        IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> resultEnumerable;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          resultEnumerable = typedRuleSet.Global.Kind.GetHeapChildhoodExpression.Evaluate(Node, transaction);
        }
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode item in resultEnumerable)
        {
          localValue.Add((HeapKind)_InterfaceManager.KindNew(typedRuleSet, item));
        }
        
        return new HeapKinds(typedRuleSet, localValue);
      }
    }
    /// <summary>
    /// No downcast: every result is kept as a Kind.
    /// </summary>
    public Kinds GetCoreKinds
    {
      get
      {
        var localValue = new List<Kind>();
        
        IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> resultEnumerable;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          resultEnumerable = typedRuleSet.Global.Kind.GetCoreKindsExpression.Evaluate(Node, transaction);
        }
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode item in resultEnumerable)
        {
          localValue.Add(_InterfaceManager.KindNew(typedRuleSet, item));
        }
        
        return new Kinds(typedRuleSet, localValue);
      }
    }
    /// <summary>
    /// Same shape as GetCoreKinds, evaluated through GetAllCoreKindsExpression instead.
    /// </summary>
    public Kinds GetAllCoreKinds
    {
      get
      {
        var localValue = new List<Kind>();
        
        IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> resultEnumerable;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          resultEnumerable = typedRuleSet.Global.Kind.GetAllCoreKindsExpression.Evaluate(Node, transaction);
        }
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode item in resultEnumerable)
        {
          localValue.Add(_InterfaceManager.KindNew(typedRuleSet, item));
        }
        
        return new Kinds(typedRuleSet, localValue);
      }
    }
    public BaseHeapKinds GetChildHeapKinds
    {
      get
      {
        var localValue = new List<BaseHeapKind>();
        
        IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> resultEnumerable;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          resultEnumerable = typedRuleSet.Global.Kind.GetChildHeapKindsExpression.Evaluate(Node, transaction);
        }
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode item in resultEnumerable)
        {
          // Here results are wrapped with BaseHeapKind.New directly, not through the interface
          // manager. The type check inside that factory therefore applies: an unexpected node type
          // throws ArgumentException.
          localValue.Add(BaseHeapKind.New(typedRuleSet, item));
        }
        
        return new BaseHeapKinds(typedRuleSet, localValue);
      }
    }
    /// <summary>
    /// Narrows each wrapper to ModeKind, so every node the expression returns must wrap as a
    /// ModeKind.
    /// </summary>
    public ModeKinds GetModeKinds
    {
      get
      {
        var localValue = new List<ModeKind>();
        
        IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> resultEnumerable;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          resultEnumerable = typedRuleSet.Global.Kind.GetModeKindsExpression.Evaluate(Node, transaction);
        }
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode item in resultEnumerable)
        {
          localValue.Add((ModeKind)_InterfaceManager.KindNew(typedRuleSet, item));
        }
        
        return new ModeKinds(typedRuleSet, localValue);
      }
    }
    /// <summary>
    /// Keeps every result as a plain Kind, unlike GetModeKinds, which casts to ModeKind.
    /// </summary>
    public Kinds GetAllModeKinds
    {
      get
      {
        var localValue = new List<Kind>();
        
        IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> resultEnumerable;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          resultEnumerable = typedRuleSet.Global.Kind.GetAllModeKindsExpression.Evaluate(Node, transaction);
        }
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode item in resultEnumerable)
        {
          localValue.Add(_InterfaceManager.KindNew(typedRuleSet, item));
        }
        
        return new Kinds(typedRuleSet, localValue);
      }
    }
    /// <summary>
    /// Single-valued expression: the result is cast to TreeNode, wrapped, and cast to BaseKind. A
    /// null result passes through as null.
    /// </summary>
    public BaseKind GetBaseKind
    {
      get
      {
        
        // Holds the single node result. The cast from Evaluate's value to TreeNode throws
        // InvalidCastException when the expression yields a node of another class.
        Norrizo.Ralvivia.WritableNodeSet.TreeNode localValue;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          localValue = (Norrizo.Ralvivia.WritableNodeSet.TreeNode) typedRuleSet.Global.Kind.GetBaseKindExpression.Evaluate(Node, transaction);
        }
        // KindNew and the cast to BaseKind run after the transaction has been disposed. A wrapper
        // that is not a BaseKind throws InvalidCastException here.
        return (BaseKind)_InterfaceManager.KindNew(typedRuleSet, localValue);
      }
    }
    /// <summary>
    /// Another multi-valued getter with no downcast: evaluate, wrap through KindNew, and return a
    /// new Kinds.
    /// </summary>
    public Kinds GetOnlyAndHeapKinds
    {
      get
      {
        var localValue = new List<Kind>();
        
        IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> resultEnumerable;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          resultEnumerable = typedRuleSet.Global.Kind.GetOnlyAndHeapKindsExpression.Evaluate(Node, transaction);
        }
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode item in resultEnumerable)
        {
          localValue.Add(_InterfaceManager.KindNew(typedRuleSet, item));
        }
        
        return new Kinds(typedRuleSet, localValue);
      }
    }
    /// <summary>
    /// Same as GetOnlyAndHeapKinds, using GetOneToOneKindsExpression.
    /// </summary>
    public Kinds GetOneToOneKinds
    {
      get
      {
        var localValue = new List<Kind>();
        
        IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> resultEnumerable;
        
        using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
        {
          resultEnumerable = typedRuleSet.Global.Kind.GetOneToOneKindsExpression.Evaluate(Node, transaction);
        }
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode item in resultEnumerable)
        {
          localValue.Add(_InterfaceManager.KindNew(typedRuleSet, item));
        }
        
        return new Kinds(typedRuleSet, localValue);
      }
    }
    /// <summary>
    /// Stored reference to the parent kind. On read, the interface manager picks the concrete
    /// wrapper for it.
    /// </summary>
    public Kind ParentKind
    {
      get
      {
        // Read straight from a stored field, so no transaction is opened, unlike the computed
        // Get... properties above. A null field passes the cast and reaches KindNew as null.
        Norrizo.Ralvivia.WritableNodeSet.TreeNode subValue = (Norrizo.Ralvivia.WritableNodeSet.TreeNode) TreeNode[typedRuleSet.Structure.MonoParentKind__ParentKind];
        return _InterfaceManager.KindNew(typedRuleSet, subValue);
      }
      set
      {
        if (value == null)
        {
          // Writes the MonoParentKind__ParentKind role, which ChildMonoParentKinds reads from the
          // parent's side when it lists its children.
          TreeNode[typedRuleSet.Structure.MonoParentKind__ParentKind, typedRuleSet.RoleNode] = null;
        }
        else
        {
          // Only the node inside the given wrapper is stored. A later read rebuilds a wrapper
          // through KindNew, which may be of a different class from the one that was assigned.
          TreeNode[typedRuleSet.Structure.MonoParentKind__ParentKind, typedRuleSet.RoleNode] = value.Node;
        }
      }
    }
    /// <summary>
    /// Looks up the one link to the given layer, keyed by that layer's node. The result is wrapped
    /// as the _Tree form, and the factory decides what happens when the link is absent or of
    /// another type.
    /// </summary>
    public ApplyingOfInheritance_Tree ApplyingOfInheritance_Tree(InheritanceLayer inheritanceLayer)
    {
      // Child with a role and a target node finds the link whose target is that node. Passing a
      // null layer throws NullReferenceException when inheritanceLayer.Node is read, before any
      // lookup is made.
      Norrizo.Ralvivia.WritableNodeSet.LinkNode link = Node.Child(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, inheritanceLayer.Node);
      // No Is check is made before wrapping. What happens to a missing link or a link of the base
      // type is left entirely to ApplyingOfInheritance_Tree.New.
      ApplyingOfInheritance_Tree linkAsConcreteLink = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree.New(typedRuleSet, link);
      return linkAsConcreteLink;
    }
    /// <summary>
    /// Only the links of the ApplyingOfInheritance_Tree type are kept; other links under the same
    /// role are skipped. Compare ApplyingOfInheritances below, which keeps every link.
    /// </summary>
    public ApplyingOfInheritances_Tree ApplyingOfInheritances_Tree
    {
      get
      {
        var kindNodesAsConcreteLinks = new List<ApplyingOfInheritance_Tree>();
        
        // The cast to NodeList and the LinkNode element type of the foreach both throw
        // InvalidCastException on a mismatch. Every role-based list in this class iterates its
        // children with this same cast pattern.
        foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode link in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind))
        {
          if (link.Is(typedRuleSet.Structure.ApplyingOfInheritance_Tree))
          {
            kindNodesAsConcreteLinks.Add(Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree.New(typedRuleSet, link));
          }
        }
        return new ApplyingOfInheritances_Tree(typedRuleSet, kindNodesAsConcreteLinks);
      }
    }
    public ApplyingOfInheritance ApplyingOfInheritance(InheritanceLayer inheritanceLayer)
    {
      // Same keyed lookup as the _Tree overload above. Only the wrapping factory differs, here the
      // base ApplyingOfInheritance.New.
      Norrizo.Ralvivia.WritableNodeSet.LinkNode link = Node.Child(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, inheritanceLayer.Node);
      ApplyingOfInheritance linkAsConcreteLink = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(typedRuleSet, link);
      return linkAsConcreteLink;
    }
    /// <summary>
    /// Unfiltered: every link under this role is wrapped, whatever its concrete type.
    /// </summary>
    public ApplyingOfInheritances ApplyingOfInheritances
    {
      get
      {
        var kindNodesAsConcreteLinks = new List<ApplyingOfInheritance>();
        
        foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode link in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind))
        {
          // No type filter. For example, a role holding two base links and one _Tree link yields
          // three entries here but at most one in ApplyingOfInheritances_Tree.
          kindNodesAsConcreteLinks.Add(Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(typedRuleSet, link));
        }
        return new ApplyingOfInheritances(typedRuleSet, kindNodesAsConcreteLinks);
      }
    }
    public ApplyingOfInheritance InsertApplyingOfInheritance(InheritanceLayer inheritanceLayer)
    {
      // Inserts a new link of the base ApplyingOfInheritance type whose only target is the layer,
      // with no initial property values. Passing a null layer throws NullReferenceException when
      // its node is read.
      Norrizo.Ralvivia.WritableNodeSet.LinkNode link = Node.InsertChild(typedRuleSet.Structure.ApplyingOfInheritance, typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, new Norrizo.Ralvivia.WritableNodeSet.Node[] {inheritanceLayer.Node}, new Norrizo.Ralvivia.WritableNodeSet.PropertyObject[] {});
      // The link is created with the base ApplyingOfInheritance type. Whether it later appears in
      // ApplyingOfInheritances_Tree depends on how Is relates that type to
      // ApplyingOfInheritance_Tree.
      return Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(typedRuleSet, link);
    }
    public ModeMonoParentKinds ModeMonoParentKinds
    {
      // Children reached through the ModeMonoParentKind__BaseMonoParentKind role, that is, the
      // mode kinds that refer to this kind as their base. No Insert method for them exists in this
      // class.
      get
      {
        // Children reached through the ModeMonoParentKind role are wrapped one by one. The
        // collection is rebuilt on every read.
        return new ModeMonoParentKinds(typedRuleSet, ModeMonoParentKinds_Convert((Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind)));
      }
    }
    
    /// <summary>
    /// Builds a fresh list in the order the children are enumerated. An empty role gives an empty
    /// list, and the other _Convert helpers below follow the same shape with their own factory and
    /// cast.
    /// </summary>
    private List<ModeMonoParentKind> ModeMonoParentKinds_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
    {
      List<ModeMonoParentKind> localList = new List<ModeMonoParentKind>();
      // The loop variable is the general Node type, so each cast to TreeNode is explicit and runs
      // per element.
      foreach (Norrizo.Ralvivia.WritableNodeSet.Node item in kindNodes)
      {
        // Each child is cast to TreeNode and the KindNew wrapper is cast to ModeMonoParentKind.
        // Either cast throws on a mismatch.
        localList.Add((ModeMonoParentKind)_InterfaceManager.KindNew(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)item));
      }
      return localList;
    }
    /// <summary>
    /// Read-only in this class: there is a getter for DsetaClass but no Insert method here.
    /// </summary>
    public DsetaClass DsetaClass
    {
      get
      {
        // Single child of the DsetaClass type, read as a heap node. It is wrapped with that type's
        // factory.
        Norrizo.Ralvivia.WritableNodeSet.HeapNode onlyNode = Node.Child(typedRuleSet.Structure.DsetaClass);
        // The single-argument Child overload takes no key, so at most one DsetaClass child is
        // reached. When none exists, DsetaClass.New receives whatever Child returned.
        DsetaClass onlyNodeAsConcreteHeapNode = Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New(typedRuleSet, onlyNode);
        return onlyNodeAsConcreteHeapNode;
      }
    }
    /// <summary>
    /// Looks up the link in which this kind is the core kind and the given mode kind is the other
    /// end.
    /// </summary>
    public LinkBetweenModeAndCore LinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind)
    {
      // LinkBetweenModeAndCore_Tree_TreeBeingCoreTreeKind searches the same
      // LinkBetweenModeAndCore__CoreKind role with the same kind of key. For one mode node, both
      // can reach the same link and differ only in the wrapper factory.
      Norrizo.Ralvivia.WritableNodeSet.LinkNode link = Node.Child(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeKind.Node);
      LinkBetweenModeAndCore linkAsConcreteLink = LinkBetweenModeAndCore.New(typedRuleSet, link);
      return linkAsConcreteLink;
    }
    public LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingCoreKind
    {
      get
      {
        var kindNodesAsConcreteLinks = new List<LinkBetweenModeAndCore>();
        
        foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode link in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
        {
          // Unfiltered, unlike LinksBetweenModeAndCore_Tree_TreeBeingCoreTreeKind, which keeps
          // only Tree_Tree links from this role.
          kindNodesAsConcreteLinks.Add(LinkBetweenModeAndCore.New(typedRuleSet, link));
        }
        return new LinksBetweenModeAndCore(typedRuleSet, kindNodesAsConcreteLinks);
      }
    }
    public LinkBetweenModeAndCore InsertLinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind)
    {
      // Inserts the link with this kind as the core end and the mode kind as its single target. No
      // properties are set.
      Norrizo.Ralvivia.WritableNodeSet.LinkNode link = Node.InsertChild(typedRuleSet.Structure.LinkBetweenModeAndCore, typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, new Norrizo.Ralvivia.WritableNodeSet.Node[] {modeKind.Node}, new Norrizo.Ralvivia.WritableNodeSet.PropertyObject[] {});
      return LinkBetweenModeAndCore.New(typedRuleSet, link);
    }
    public PropertyGroup PropertyGroup(Config config)
    {
      // At most one property group is reached per config, because the lookup is keyed by the
      // config's node.
      Norrizo.Ralvivia.WritableNodeSet.LinkNode link = Node.Child(typedRuleSet.Structure.PropertyGroup__Kind, config.Node);
      PropertyGroup linkAsConcreteLink = Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, link);
      return linkAsConcreteLink;
    }
    /// <summary>
    /// One entry per link under PropertyGroup__Kind, in the order Children returns them. An empty
    /// role gives an empty collection.
    /// </summary>
    public PropertyGroups PropertyGroups
    {
      get
      {
        var kindNodesAsConcreteLinks = new List<PropertyGroup>();
        
        foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode link in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.PropertyGroup__Kind))
        {
          kindNodesAsConcreteLinks.Add(Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, link));
        }
        return new PropertyGroups(typedRuleSet, kindNodesAsConcreteLinks);
      }
    }
    public PropertyGroup InsertPropertyGroup(Config config)
    {
      // No lookup comes before the insert. How a second group for the same config is handled is
      // left to InsertChild, which receives the config node as the link's only target.
      Norrizo.Ralvivia.WritableNodeSet.LinkNode link = Node.InsertChild(typedRuleSet.Structure.PropertyGroup, typedRuleSet.Structure.PropertyGroup__Kind, new Norrizo.Ralvivia.WritableNodeSet.Node[] {config.Node}, new Norrizo.Ralvivia.WritableNodeSet.PropertyObject[] {});
      return Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, link);
    }
    /// <summary>
    /// ClientAddOnRoleKind, PlugInRoleKind and PublicRoleKind below repeat the PropertyGroup
    /// pattern of keyed lookup, unfiltered list and insert. They are keyed by a client add-on, a
    /// plug-in or a root node.
    /// </summary>
    public ClientAddOnRoleKind ClientAddOnRoleKind(ClientAddOn clientAddOn)
    {
      Norrizo.Ralvivia.WritableNodeSet.LinkNode link = Node.Child(typedRuleSet.Structure.ClientAddOnRoleKind__Kind, clientAddOn.Node);
      ClientAddOnRoleKind linkAsConcreteLink = Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, link);
      return linkAsConcreteLink;
    }
    public ClientAddOnRoleKinds ClientAddOnRoleKinds
    {
      get
      {
        var kindNodesAsConcreteLinks = new List<ClientAddOnRoleKind>();
        
        foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode link in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.ClientAddOnRoleKind__Kind))
        {
          kindNodesAsConcreteLinks.Add(Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, link));
        }
        return new ClientAddOnRoleKinds(typedRuleSet, kindNodesAsConcreteLinks);
      }
    }
    public ClientAddOnRoleKind InsertClientAddOnRoleKind(ClientAddOn clientAddOn)
    {
      // Passing a null client add-on throws NullReferenceException when clientAddOn.Node is read,
      // before InsertChild runs. The same applies to the plug-in and root arguments of the two
      // Insert methods below.
      Norrizo.Ralvivia.WritableNodeSet.LinkNode link = Node.InsertChild(typedRuleSet.Structure.ClientAddOnRoleKind, typedRuleSet.Structure.ClientAddOnRoleKind__Kind, new Norrizo.Ralvivia.WritableNodeSet.Node[] {clientAddOn.Node}, new Norrizo.Ralvivia.WritableNodeSet.PropertyObject[] {});
      return Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, link);
    }
    public PlugInRoleKind PlugInRoleKind(PlugIn plugIn)
    {
      // Keyed by the plug-in's node under PlugInRoleKind__Kind; a null plug-in throws when its
      // Node is read.
      Norrizo.Ralvivia.WritableNodeSet.LinkNode link = Node.Child(typedRuleSet.Structure.PlugInRoleKind__Kind, plugIn.Node);
      PlugInRoleKind linkAsConcreteLink = Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, link);
      return linkAsConcreteLink;
    }
    public PlugInRoleKinds PlugInRoleKinds
    {
      get
      {
        var kindNodesAsConcreteLinks = new List<PlugInRoleKind>();
        
        foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode link in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.PlugInRoleKind__Kind))
        {
          kindNodesAsConcreteLinks.Add(Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, link));
        }
        return new PlugInRoleKinds(typedRuleSet, kindNodesAsConcreteLinks);
      }
    }
    public PlugInRoleKind InsertPlugInRoleKind(PlugIn plugIn)
    {
      Norrizo.Ralvivia.WritableNodeSet.LinkNode link = Node.InsertChild(typedRuleSet.Structure.PlugInRoleKind, typedRuleSet.Structure.PlugInRoleKind__Kind, new Norrizo.Ralvivia.WritableNodeSet.Node[] {plugIn.Node}, new Norrizo.Ralvivia.WritableNodeSet.PropertyObject[] {});
      return Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, link);
    }
    public PublicRoleKind PublicRoleKind(Root root)
    {
      // Keyed by the root's node under PublicRoleKind__Kind, so one link is reached per root.
      Norrizo.Ralvivia.WritableNodeSet.LinkNode link = Node.Child(typedRuleSet.Structure.PublicRoleKind__Kind, root.Node);
      PublicRoleKind linkAsConcreteLink = Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, link);
      return linkAsConcreteLink;
    }
    public PublicRoleKinds PublicRoleKinds
    {
      get
      {
        var kindNodesAsConcreteLinks = new List<PublicRoleKind>();
        
        foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode link in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.PublicRoleKind__Kind))
        {
          kindNodesAsConcreteLinks.Add(Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, link));
        }
        return new PublicRoleKinds(typedRuleSet, kindNodesAsConcreteLinks);
      }
    }
    public PublicRoleKind InsertPublicRoleKind(Root root)
    {
      Norrizo.Ralvivia.WritableNodeSet.LinkNode link = Node.InsertChild(typedRuleSet.Structure.PublicRoleKind, typedRuleSet.Structure.PublicRoleKind__Kind, new Norrizo.Ralvivia.WritableNodeSet.Node[] {root.Node}, new Norrizo.Ralvivia.WritableNodeSet.PropertyObject[] {});
      return Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, link);
    }
    public ConditionalNodeIcon ConditionalNodeIcon(int evaluationOrder)
    {
      // Conditional icons are tree children keyed by an int evaluation order. The lookup is by
      // that number, not by position in the list.
      Norrizo.Ralvivia.WritableNodeSet.TreeNode onlyNode = Node.Child(typedRuleSet.Structure.ConditionalNodeIcon, evaluationOrder);
      // When no child has that evaluation order, ConditionalNodeIcon.New receives whatever Child
      // returned.
      return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, onlyNode);
    }
    /// <summary>
    /// The list follows the order Children returns. Nothing here sorts the icons by their
    /// evaluation order.
    /// </summary>
    public ConditionalNodeIcons ConditionalNodeIcons
    {
      get
      {
        var kindNodesAsConcreteOnlyNodes = new List<ConditionalNodeIcon>();
        
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode concreteNode in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.ConditionalNodeIcon))
        {
          kindNodesAsConcreteOnlyNodes.Add(Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, concreteNode));
        }
        return new ConditionalNodeIcons(typedRuleSet, kindNodesAsConcreteOnlyNodes);
      }
    }
    public ConditionalNodeIcon InsertConditionalNodeIcon(Icon icon)
    {
      // The child is inserted with a null key; its key comes from whatever InsertChild does with
      // null. A null icon is allowed and stores a null reference in the icon state.
      Norrizo.Ralvivia.WritableNodeSet.TreeNode onlyNode = Node.InsertChild(typedRuleSet.Structure.ConditionalNodeIcon, null, new Norrizo.Ralvivia.WritableNodeSet.PropertyObject[] { new Norrizo.Ralvivia.WritableNodeSet.StateNode(this.TypedRuleSet.Structure.ConditionalNodeIcon__Icon, icon == null ? null : icon.Node) });
      return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, onlyNode);
    }
    public ConditionalNodeLabelStyle ConditionalNodeLabelStyle(int evaluationOrder)
    {
      // Keyed by int evaluation order, like ConditionalNodeIcon.
      Norrizo.Ralvivia.WritableNodeSet.TreeNode onlyNode = Node.Child(typedRuleSet.Structure.ConditionalNodeLabelStyle, evaluationOrder);
      return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, onlyNode);
    }
    public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
    {
      get
      {
        var kindNodesAsConcreteOnlyNodes = new List<ConditionalNodeLabelStyle>();
        
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode concreteNode in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle))
        {
          kindNodesAsConcreteOnlyNodes.Add(Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, concreteNode));
        }
        return new ConditionalNodeLabelStyles(typedRuleSet, kindNodesAsConcreteOnlyNodes);
      }
    }
    public ConditionalNodeLabelStyle InsertConditionalNodeLabelStyle()
    {
      // Inserted with a null key and no property values.
      Norrizo.Ralvivia.WritableNodeSet.TreeNode onlyNode = Node.InsertChild(typedRuleSet.Structure.ConditionalNodeLabelStyle, null, new Norrizo.Ralvivia.WritableNodeSet.PropertyObject[] {});
      // Unlike InsertConditionalNodeIcon, no state is set at creation, so any style reference has
      // to be set on the returned wrapper afterwards.
      return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, onlyNode);
    }
    public Vertex Vertex(string path)
    {
      // Every vertex sort shares the Vertex role and is keyed by path. So one path can hold only
      // one vertex, whatever its sort.
      Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
      // VertexNew picks the wrapper from the node's type. A path with no vertex passes null to
      // VertexNew, which decides the result.
      return _InterfaceManager.VertexNew(typedRuleSet, treeNode);
    }
    /// <summary>
    /// Unfiltered: every vertex under the shared Vertex role is listed, whatever its sort.
    /// WayVertices, GuiVertices and the other vertex lists below keep only the nodes that pass
    /// their Is test.
    /// </summary>
    public Vertices Vertices
    {
      get
      {
        var kindNodesAsConcreteTreeNodes = new List<Vertex>();
        
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode concreteNode in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.Vertex))
        {
          kindNodesAsConcreteTreeNodes.Add(_InterfaceManager.VertexNew(typedRuleSet, concreteNode));
        }
        return new Vertices(typedRuleSet, kindNodesAsConcreteTreeNodes);
      }
    }
    /// <summary>
    /// Always creates a TreeWayVertex. A plain way vertex is never inserted from here.
    /// </summary>
    public WayVertex InsertWayVertex(string path)
    {
      return InsertTreeWayVertex(path);
    }
    /// <summary>
    /// Always creates a TreeGuiVertex referencing the given way vertex.
    /// </summary>
    public GuiVertex InsertGuiVertex(string path, WayVertex referencedWayVertex)
    {
      return InsertTreeGuiVertex(path, referencedWayVertex);
    }
    public WayVertex WayVertex(string path)
    {
      // Same shared-role lookup by path as Vertex(path), followed by a type test.
      Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
      // A path that exists but holds another sort of vertex gives null, the same as a missing
      // path.
      if (treeNode != null && treeNode.Is(typedRuleSet.Structure.WayVertex))
      {
        // The Is test runs before the cast, so the cast relies on VertexNew returning a WayVertex
        // wrapper for any node that passes Is(WayVertex). For a missing path, treeNode is null and
        // the && stops before Is is called.
        return (WayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode);
      }
      else
        return null;
    }
    /// <summary>
    /// For example, a role holding a way vertex and a gui vertex yields one entry here, while
    /// Vertices yields two.
    /// </summary>
    public WayVertices WayVertices
    {
      get
      {
        var kindNodesAsConcreteTreeNodes = new List<WayVertex>();
        
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode concreteNode in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.Vertex))
        {
          // Filters the shared Vertex children down to the way vertices; the other sorts are
          // skipped.
          if (concreteNode.Is(typedRuleSet.Structure.WayVertex))
          {
            kindNodesAsConcreteTreeNodes.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, concreteNode));
          }
        }
        return new WayVertices(typedRuleSet, kindNodesAsConcreteTreeNodes);
      }
    }
    /// <summary>
    /// Same filtered lookup as WayVertex with the GuiVertex type. MonoParentWayVertex,
    /// MonoParentGuiVertex, MonoParentVertex and TreeVertex below repeat this shape with their own
    /// Is test and cast.
    /// </summary>
    public GuiVertex GuiVertex(string path)
    {
      Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
      if (treeNode != null && treeNode.Is(typedRuleSet.Structure.GuiVertex))
      {
        return (GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode);
      }
      else
        return null;
    }
    /// <summary>
    /// Keeps only the children that pass Is(GuiVertex), each wrapped through VertexNew and cast.
    /// </summary>
    public GuiVertices GuiVertices
    {
      get
      {
        var kindNodesAsConcreteTreeNodes = new List<GuiVertex>();
        
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode concreteNode in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.Vertex))
        {
          if (concreteNode.Is(typedRuleSet.Structure.GuiVertex))
          {
            kindNodesAsConcreteTreeNodes.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, concreteNode));
          }
        }
        return new GuiVertices(typedRuleSet, kindNodesAsConcreteTreeNodes);
      }
    }
    /// <summary>
    /// Keyed by the way vertex's node under View__Kind. TreeView(treeWayVertex) searches the same
    /// role, so a tree way vertex can reach the same link through either method.
    /// </summary>
    public View View(WayVertex wayVertex)
    {
      Norrizo.Ralvivia.WritableNodeSet.LinkNode link = Node.Child(typedRuleSet.Structure.View__Kind, wayVertex.Node);
      View linkAsConcreteLink = Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, link);
      return linkAsConcreteLink;
    }
    public Views Views
    {
      get
      {
        var kindNodesAsConcreteLinks = new List<View>();
        
        // Unfiltered, unlike TreeViews, which keeps only links that pass Is(TreeView).
        foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode link in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.View__Kind))
        {
          kindNodesAsConcreteLinks.Add(Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, link));
        }
        return new Views(typedRuleSet, kindNodesAsConcreteLinks);
      }
    }
    public View InsertView(WayVertex wayVertex)
    {
      // Inserts a view link targeting the way vertex. Passing a null way vertex throws when its
      // node is read.
      Norrizo.Ralvivia.WritableNodeSet.LinkNode link = Node.InsertChild(typedRuleSet.Structure.View, typedRuleSet.Structure.View__Kind, new Norrizo.Ralvivia.WritableNodeSet.Node[] {wayVertex.Node}, new Norrizo.Ralvivia.WritableNodeSet.PropertyObject[] {});
      // The link is created with the View type passed to InsertChild. Whether it appears in
      // TreeViews depends on how Is relates View to TreeView.
      return Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, link);
    }
    public InsertingIncomingEvent InsertingIncomingEvent
    {
      get
      {
        // An only-child event node. The factory receives null when no such event has been
        // inserted.
        Norrizo.Ralvivia.WritableNodeSet.OnlyNode onlyNode = Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
        // With no such child, the factory receives whatever the single-argument Child returned.
        InsertingIncomingEvent onlyNodeAsConcreteOnlyNode = Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(typedRuleSet, onlyNode);
        return onlyNodeAsConcreteOnlyNode;
      }
    }
    public InsertingIncomingEvent InsertInsertingIncomingEvent()
    {
      // Creates the single event child with no property values.
      Norrizo.Ralvivia.WritableNodeSet.OnlyNode onlyNode = Node.InsertChild(typedRuleSet.Structure.InsertingIncomingEvent, new Norrizo.Ralvivia.WritableNodeSet.PropertyObject[] {});
      return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(typedRuleSet, onlyNode);
    }
    /// <summary>
    /// Same only-child getter and insert pair as InsertingIncomingEvent. UpdatingIncomingEvent and
    /// KeyUpdatingIncomingEvent below follow it too, each under its own structure type.
    /// </summary>
    public DeletingIncomingEvent DeletingIncomingEvent
    {
      get
      {
        Norrizo.Ralvivia.WritableNodeSet.OnlyNode onlyNode = Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
        DeletingIncomingEvent onlyNodeAsConcreteOnlyNode = Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(typedRuleSet, onlyNode);
        return onlyNodeAsConcreteOnlyNode;
      }
    }
    public DeletingIncomingEvent InsertDeletingIncomingEvent()
    {
      // No key is given because the child is an only node. How a second insert is handled when one
      // already exists is left to InsertChild.
      Norrizo.Ralvivia.WritableNodeSet.OnlyNode onlyNode = Node.InsertChild(typedRuleSet.Structure.DeletingIncomingEvent, new Norrizo.Ralvivia.WritableNodeSet.PropertyObject[] {});
      return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(typedRuleSet, onlyNode);
    }
    public UpdatingIncomingEvent UpdatingIncomingEvent
    {
      get
      {
        Norrizo.Ralvivia.WritableNodeSet.OnlyNode onlyNode = Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
        UpdatingIncomingEvent onlyNodeAsConcreteOnlyNode = Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(typedRuleSet, onlyNode);
        return onlyNodeAsConcreteOnlyNode;
      }
    }
    public UpdatingIncomingEvent InsertUpdatingIncomingEvent()
    {
      Norrizo.Ralvivia.WritableNodeSet.OnlyNode onlyNode = Node.InsertChild(typedRuleSet.Structure.UpdatingIncomingEvent, new Norrizo.Ralvivia.WritableNodeSet.PropertyObject[] {});
      return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(typedRuleSet, onlyNode);
    }
    /// <summary>
    /// Keyed by the action's node under OneToOneEvaluator__Kind. A null action throws
    /// NullReferenceException when its Node is read.
    /// </summary>
    public OneToOneEvaluator OneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
    {
      Norrizo.Ralvivia.WritableNodeSet.LinkNode link = Node.Child(typedRuleSet.Structure.OneToOneEvaluator__Kind, insertingUpdatingOutgoingNodeAction.Node);
      OneToOneEvaluator linkAsConcreteLink = Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, link);
      return linkAsConcreteLink;
    }
    public OneToOneEvaluators OneToOneEvaluators
    {
      get
      {
        var kindNodesAsConcreteLinks = new List<OneToOneEvaluator>();
        
        // Unfiltered list of every link under OneToOneEvaluator__Kind, rebuilt on each read.
        foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode link in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.OneToOneEvaluator__Kind))
        {
          kindNodesAsConcreteLinks.Add(Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, link));
        }
        return new OneToOneEvaluators(typedRuleSet, kindNodesAsConcreteLinks);
      }
    }
    public OneToOneEvaluator InsertOneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
    {
      Norrizo.Ralvivia.WritableNodeSet.LinkNode link = Node.InsertChild(typedRuleSet.Structure.OneToOneEvaluator, typedRuleSet.Structure.OneToOneEvaluator__Kind, new Norrizo.Ralvivia.WritableNodeSet.Node[] {insertingUpdatingOutgoingNodeAction.Node}, new Norrizo.Ralvivia.WritableNodeSet.PropertyObject[] {});
      return Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, link);
    }
    public Printing Printing(string name)
    {
      // Printings are tree children keyed by name.
      Norrizo.Ralvivia.WritableNodeSet.TreeNode onlyNode = Node.Child(typedRuleSet.Structure.Printing, name);
      // A name with no matching child passes whatever Child returned to Printing.New.
      return Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, onlyNode);
    }
    public Printings Printings
    {
      get
      {
        var kindNodesAsConcreteOnlyNodes = new List<Printing>();
        
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode concreteNode in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.Printing))
        {
          // The list follows the order Children returns; nothing here sorts printings by name.
          kindNodesAsConcreteOnlyNodes.Add(Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, concreteNode));
        }
        return new Printings(typedRuleSet, kindNodesAsConcreteOnlyNodes);
      }
    }
    public Printing InsertPrinting(string name, string generatedFileSuffix, string fileName)
    {
      // The name becomes the key, and the suffix and file name are set as field values in the same
      // insert, so they are present from creation.
      Norrizo.Ralvivia.WritableNodeSet.TreeNode onlyNode = Node.InsertChild(typedRuleSet.Structure.Printing, name, new Norrizo.Ralvivia.WritableNodeSet.PropertyObject[] { new Norrizo.Ralvivia.WritableNodeSet.FieldValue(this.TypedRuleSet.Structure.Printing__GeneratedFileSuffix, generatedFileSuffix), new Norrizo.Ralvivia.WritableNodeSet.FieldValue(this.TypedRuleSet.Structure.Printing__FileName, fileName) });
      return Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, onlyNode);
    }
    public KeyKinds ChildKeyKinds
    {
      get
      {
        // Lists the key kinds that refer to this kind as their key parent.
        return new KeyKinds(typedRuleSet, ChildKeyKinds_Convert((Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.KeyKind__KeyParentKind)));
      }
    }
    
    private List<KeyKind> ChildKeyKinds_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
    {
      List<KeyKind> localList = new List<KeyKind>();
      foreach (Norrizo.Ralvivia.WritableNodeSet.Node item in kindNodes)
      {
        // The explicit cast to TreeNode throws InvalidCastException for a child of another node
        // class, before KeyKind.New is called.
        localList.Add(KeyKind.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)item));
      }
      return localList;
    }
    public MonoParentKinds ChildMonoParentKinds
    {
      get
      {
        // Lists the kinds whose ParentKind points here. This is the reverse of the ParentKind
        // property.
        return new MonoParentKinds(typedRuleSet, ChildMonoParentKinds_Convert((Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.MonoParentKind__ParentKind)));
      }
    }
    
    private List<MonoParentKind> ChildMonoParentKinds_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
    {
      List<MonoParentKind> localList = new List<MonoParentKind>();
      foreach (Norrizo.Ralvivia.WritableNodeSet.Node item in kindNodes)
      {
        // The KindNew wrapper is cast to MonoParentKind, so a child whose wrapper is of another
        // sort throws InvalidCastException instead of being skipped.
        localList.Add((MonoParentKind)_InterfaceManager.KindNew(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)item));
      }
      return localList;
    }
    /// <summary>
    /// States whose State__StateParentKind role points to this kind. The list is read-only; no
    /// Insert method for it exists in this class.
    /// </summary>
    public States ReferringChildStates
    {
      get
      {
        return new States(typedRuleSet, ReferringChildStates_Convert((Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.State__StateParentKind)));
      }
    }
    
    private List<State> ReferringChildStates_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
    {
      List<State> localList = new List<State>();
      foreach (Norrizo.Ralvivia.WritableNodeSet.Node item in kindNodes)
      {
        localList.Add(State.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)item));
      }
      return localList;
    }
    /// <summary>
    /// The part after _By_ in these list names matches the referring role. Here it is
    /// NodeGetter__ReturnedKind, and SourceKind, TargetKind, ParameterKind and TargetTreeKind are
    /// used in the lists that follow.
    /// </summary>
    public NodeGetters NodeGetters_By_Returned
    {
      get
      {
        return new NodeGetters(typedRuleSet, NodeGetters_By_Returned_Convert((Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.NodeGetter__ReturnedKind)));
      }
    }
    
    private List<NodeGetter> NodeGetters_By_Returned_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
    {
      List<NodeGetter> localList = new List<NodeGetter>();
      foreach (Norrizo.Ralvivia.WritableNodeSet.Node item in kindNodes)
      {
        localList.Add(NodeGetter.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)item));
      }
      return localList;
    }
    /// <summary>
    /// SQL functions whose SqlFunction__SourceKind role points to this kind, each cast to TreeNode
    /// before wrapping.
    /// </summary>
    public SqlFunctions SqlFunctions_By_Source
    {
      get
      {
        return new SqlFunctions(typedRuleSet, SqlFunctions_By_Source_Convert((Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.SqlFunction__SourceKind)));
      }
    }
    
    private List<SqlFunction> SqlFunctions_By_Source_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
    {
      List<SqlFunction> localList = new List<SqlFunction>();
      foreach (Norrizo.Ralvivia.WritableNodeSet.Node item in kindNodes)
      {
        localList.Add(SqlFunction.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)item));
      }
      return localList;
    }
    /// <summary>
    /// Outgoing node actions whose TargetKind role points here, wrapped one by one with
    /// OutgoingNodeAction.New.
    /// </summary>
    public OutgoingNodeActions OutgoingNodeActions_By_Target
    {
      get
      {
        return new OutgoingNodeActions(typedRuleSet, OutgoingNodeActions_By_Target_Convert((Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.OutgoingNodeAction__TargetKind)));
      }
    }
    
    private List<OutgoingNodeAction> OutgoingNodeActions_By_Target_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
    {
      List<OutgoingNodeAction> localList = new List<OutgoingNodeAction>();
      foreach (Norrizo.Ralvivia.WritableNodeSet.Node item in kindNodes)
      {
        localList.Add(OutgoingNodeAction.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)item));
      }
      return localList;
    }
    public WayBuilders WayBuilders_By_Parameter
    {
      get
      {
        return new WayBuilders(typedRuleSet, WayBuilders_By_Parameter_Convert((Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.WayBuilder__ParameterKind)));
      }
    }
    
    private List<WayBuilder> WayBuilders_By_Parameter_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
    {
      List<WayBuilder> localList = new List<WayBuilder>();
      foreach (Norrizo.Ralvivia.WritableNodeSet.Node item in kindNodes)
      {
        // Way builders are cast to OnlyNode, not TreeNode. A child of another node class throws
        // InvalidCastException.
        localList.Add(WayBuilder.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)item));
      }
      return localList;
    }
    /// <summary>
    /// Same OnlyNode cast as WayBuilders_By_Parameter, under the GuiWayBuilder__ParameterKind role.
    /// </summary>
    public GuiWayBuilders GuiWayBuilders_By_Parameter
    {
      get
      {
        return new GuiWayBuilders(typedRuleSet, GuiWayBuilders_By_Parameter_Convert((Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.GuiWayBuilder__ParameterKind)));
      }
    }
    
    private List<GuiWayBuilder> GuiWayBuilders_By_Parameter_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
    {
      List<GuiWayBuilder> localList = new List<GuiWayBuilder>();
      foreach (Norrizo.Ralvivia.WritableNodeSet.Node item in kindNodes)
      {
        localList.Add(GuiWayBuilder.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)item));
      }
      return localList;
    }
    /// <summary>
    /// Constraints whose KeyKindConstraint__KeyParentKind role points here. It parallels
    /// ChildKeyKinds, but its children are link nodes.
    /// </summary>
    public KeyKindConstraints ChildKeyKindConstraints
    {
      get
      {
        return new KeyKindConstraints(typedRuleSet, ChildKeyKindConstraints_Convert((Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.KeyKindConstraint__KeyParentKind)));
      }
    }
    
    private List<KeyKindConstraint> ChildKeyKindConstraints_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
    {
      List<KeyKindConstraint> localList = new List<KeyKindConstraint>();
      foreach (Norrizo.Ralvivia.WritableNodeSet.Node item in kindNodes)
      {
        // Constraints are link nodes, so each child is cast to LinkNode.
        localList.Add(KeyKindConstraint.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)item));
      }
      return localList;
    }
    /// <summary>
    /// Same filtered lookup by path as WayVertex, tested against MonoParentWayVertex.
    /// </summary>
    public MonoParentWayVertex MonoParentWayVertex(string path)
    {
      Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
      if (treeNode != null && treeNode.Is(typedRuleSet.Structure.MonoParentWayVertex))
      {
        return (MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode);
      }
      else
        return null;
    }
    public MonoParentWayVertices MonoParentWayVertices
    {
      get
      {
        var kindNodesAsConcreteTreeNodes = new List<MonoParentWayVertex>();
        
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode concreteNode in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.Vertex))
        {
          if (concreteNode.Is(typedRuleSet.Structure.MonoParentWayVertex))
          {
            kindNodesAsConcreteTreeNodes.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, concreteNode));
          }
        }
        return new MonoParentWayVertices(typedRuleSet, kindNodesAsConcreteTreeNodes);
      }
    }
    /// <summary>
    /// Delegates to InsertTreeWayVertex, so the created vertex is a TreeWayVertex returned through
    /// its MonoParentWayVertex interface.
    /// </summary>
    public MonoParentWayVertex InsertMonoParentWayVertex(string path)
    {
      return InsertTreeWayVertex(path);
    }
    public MonoParentGuiVertex MonoParentGuiVertex(string path)
    {
      Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
      if (treeNode != null && treeNode.Is(typedRuleSet.Structure.MonoParentGuiVertex))
      {
        return (MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode);
      }
      else
        return null;
    }
    /// <summary>
    /// Keeps only the children that pass Is(MonoParentGuiVertex).
    /// </summary>
    public MonoParentGuiVertices MonoParentGuiVertices
    {
      get
      {
        var kindNodesAsConcreteTreeNodes = new List<MonoParentGuiVertex>();
        
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode concreteNode in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.Vertex))
        {
          if (concreteNode.Is(typedRuleSet.Structure.MonoParentGuiVertex))
          {
            kindNodesAsConcreteTreeNodes.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, concreteNode));
          }
        }
        return new MonoParentGuiVertices(typedRuleSet, kindNodesAsConcreteTreeNodes);
      }
    }
    /// <summary>
    /// Delegates to InsertTreeGuiVertex, so the result is a TreeGuiVertex. A null referenced way
    /// vertex is stored there as a null reference.
    /// </summary>
    public MonoParentGuiVertex InsertMonoParentGuiVertex(string path, WayVertex referencedWayVertex)
    {
      return InsertTreeGuiVertex(path, referencedWayVertex);
    }
    /// <summary>
    /// The broadest of the mono-parent lookups. It returns any vertex at the path that passes
    /// Is(MonoParentVertex), wrapped by VertexNew.
    /// </summary>
    public MonoParentVertex MonoParentVertex(string path)
    {
      Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
      if (treeNode != null && treeNode.Is(typedRuleSet.Structure.MonoParentVertex))
      {
        return (MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode);
      }
      else
        return null;
    }
    public MonoParentVertices MonoParentVertices
    {
      get
      {
        var kindNodesAsConcreteTreeNodes = new List<MonoParentVertex>();
        
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode concreteNode in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.Vertex))
        {
          if (concreteNode.Is(typedRuleSet.Structure.MonoParentVertex))
          {
            kindNodesAsConcreteTreeNodes.Add((MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, concreteNode));
          }
        }
        return new MonoParentVertices(typedRuleSet, kindNodesAsConcreteTreeNodes);
      }
    }
    /// <summary>
    /// Only-child getter like InsertingIncomingEvent, under the KeyUpdatingIncomingEvent type.
    /// </summary>
    public KeyUpdatingIncomingEvent KeyUpdatingIncomingEvent
    {
      get
      {
        Norrizo.Ralvivia.WritableNodeSet.OnlyNode onlyNode = Node.Child(typedRuleSet.Structure.KeyUpdatingIncomingEvent);
        KeyUpdatingIncomingEvent onlyNodeAsConcreteOnlyNode = Norrizo.Ralvivia.TypedRuleSet.KeyUpdatingIncomingEvent.New(typedRuleSet, onlyNode);
        return onlyNodeAsConcreteOnlyNode;
      }
    }
    public KeyUpdatingIncomingEvent InsertKeyUpdatingIncomingEvent()
    {
      Norrizo.Ralvivia.WritableNodeSet.OnlyNode onlyNode = Node.InsertChild(typedRuleSet.Structure.KeyUpdatingIncomingEvent, new Norrizo.Ralvivia.WritableNodeSet.PropertyObject[] {});
      return Norrizo.Ralvivia.TypedRuleSet.KeyUpdatingIncomingEvent.New(typedRuleSet, onlyNode);
    }
    /// <summary>
    /// Same role and key as LinkBetweenModeAndCoreBeingCoreKind, but wrapped with the Tree_Tree
    /// factory. That factory decides the result for a link of another type.
    /// </summary>
    public LinkBetweenModeAndCore_Tree_Tree LinkBetweenModeAndCore_Tree_TreeBeingCoreTreeKind(ModeTreeKind modeTreeKind)
    {
      Norrizo.Ralvivia.WritableNodeSet.LinkNode link = Node.Child(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeTreeKind.Node);
      LinkBetweenModeAndCore_Tree_Tree linkAsConcreteLink = LinkBetweenModeAndCore_Tree_Tree.New(typedRuleSet, link);
      return linkAsConcreteLink;
    }
    public LinksBetweenModeAndCore_Tree_Tree LinksBetweenModeAndCore_Tree_TreeBeingCoreTreeKind
    {
      get
      {
        var kindNodesAsConcreteLinks = new List<LinkBetweenModeAndCore_Tree_Tree>();
        
        // Iterates the same core-kind role as LinksBetweenModeAndCoreBeingCoreKind; this version
        // filters the links.
        foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode link in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
        {
          // Only links of the Tree_Tree type are kept from the shared core-kind role.
          if (link.Is(typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree))
          {
            kindNodesAsConcreteLinks.Add(LinkBetweenModeAndCore_Tree_Tree.New(typedRuleSet, link));
          }
        }
        return new LinksBetweenModeAndCore_Tree_Tree(typedRuleSet, kindNodesAsConcreteLinks);
      }
    }
    public TreeWayVertex TreeWayVertex(string path)
    {
      Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
      if (treeNode != null && treeNode.Is(typedRuleSet.Structure.TreeWayVertex))
      {
        // Wrapped with the concrete TreeWayVertex factory rather than through the interface
        // manager, because the Is check has already fixed the type.
        return Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(typedRuleSet, treeNode);
      }
      else
        return null;
    }
    /// <summary>
    /// Filtered by Is(TreeWayVertex) and wrapped with the concrete factory, with no cast needed.
    /// </summary>
    public TreeWayVertices TreeWayVertices
    {
      get
      {
        var kindNodesAsConcreteTreeNodes = new List<TreeWayVertex>();
        
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode concreteNode in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.Vertex))
        {
          if (concreteNode.Is(typedRuleSet.Structure.TreeWayVertex))
          {
            kindNodesAsConcreteTreeNodes.Add(Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(typedRuleSet, concreteNode));
          }
        }
        return new TreeWayVertices(typedRuleSet, kindNodesAsConcreteTreeNodes);
      }
    }
    /// <summary>
    /// InsertWayVertex and InsertMonoParentWayVertex both delegate here, so this is the only place
    /// in this class where a way vertex is created. The path becomes the key and no properties are
    /// set.
    /// </summary>
    public TreeWayVertex InsertTreeWayVertex(string path)
    {
      Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = Node.InsertChild(typedRuleSet.Structure.TreeWayVertex, path, new Norrizo.Ralvivia.WritableNodeSet.PropertyObject[] {});
      // Wrapped with the concrete factory, since the node was just inserted with the TreeWayVertex
      // type.
      return Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(typedRuleSet, treeNode);
    }
    /// <summary>
    /// Like TreeWayVertex(path), this wraps with the concrete factory once Is has confirmed the
    /// type.
    /// </summary>
    public TreeGuiVertex TreeGuiVertex(string path)
    {
      Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
      if (treeNode != null && treeNode.Is(typedRuleSet.Structure.TreeGuiVertex))
      {
        return Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(typedRuleSet, treeNode);
      }
      else
        return null;
    }
    public TreeGuiVertices TreeGuiVertices
    {
      get
      {
        var kindNodesAsConcreteTreeNodes = new List<TreeGuiVertex>();
        
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode concreteNode in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.Vertex))
        {
          if (concreteNode.Is(typedRuleSet.Structure.TreeGuiVertex))
          {
            kindNodesAsConcreteTreeNodes.Add(Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(typedRuleSet, concreteNode));
          }
        }
        return new TreeGuiVertices(typedRuleSet, kindNodesAsConcreteTreeNodes);
      }
    }
    public TreeGuiVertex InsertTreeGuiVertex(string path, WayVertex referencedWayVertex)
    {
      // A null referenced way vertex stores a null reference instead of throwing.
      Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = Node.InsertChild(typedRuleSet.Structure.TreeGuiVertex, path, new Norrizo.Ralvivia.WritableNodeSet.PropertyObject[] { new Norrizo.Ralvivia.WritableNodeSet.StateNode(this.TypedRuleSet.Structure.GuiVertex__ReferencedWayVertex, referencedWayVertex == null ? null : referencedWayVertex.Node) });
      // InsertGuiVertex and InsertMonoParentGuiVertex both end here, so every gui vertex inserted
      // from this class is a TreeGuiVertex.
      return Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(typedRuleSet, treeNode);
    }
    /// <summary>
    /// Unlike TreeWayVertex and TreeGuiVertex, this goes through VertexNew and a cast, so the
    /// wrapper class is whichever one VertexNew chooses for a node that passes Is(TreeVertex).
    /// </summary>
    public TreeVertex TreeVertex(string path)
    {
      Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode = Node.Child(typedRuleSet.Structure.Vertex, path);
      if (treeNode != null && treeNode.Is(typedRuleSet.Structure.TreeVertex))
      {
        return (TreeVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode);
      }
      else
        return null;
    }
    /// <summary>
    /// Keeps only the children that pass Is(TreeVertex), each wrapped through VertexNew and cast to
    /// TreeVertex.
    /// </summary>
    public TreeVertices TreeVertices
    {
      get
      {
        var kindNodesAsConcreteTreeNodes = new List<TreeVertex>();
        
        foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode concreteNode in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.Vertex))
        {
          if (concreteNode.Is(typedRuleSet.Structure.TreeVertex))
          {
            kindNodesAsConcreteTreeNodes.Add((TreeVertex)_InterfaceManager.VertexNew(typedRuleSet, concreteNode));
          }
        }
        return new TreeVertices(typedRuleSet, kindNodesAsConcreteTreeNodes);
      }
    }
    /// <summary>
    /// Keyed lookup on the View__Kind role shared with View(wayVertex). A null tree way vertex
    /// throws when its Node is read.
    /// </summary>
    public TreeView TreeView(TreeWayVertex treeWayVertex)
    {
      Norrizo.Ralvivia.WritableNodeSet.LinkNode link = Node.Child(typedRuleSet.Structure.View__Kind, treeWayVertex.Node);
      TreeView linkAsConcreteLink = Norrizo.Ralvivia.TypedRuleSet.TreeView.New(typedRuleSet, link);
      return linkAsConcreteLink;
    }
    /// <summary>
    /// For example, a role holding one TreeView link and one link of another view type yields one
    /// entry here and two in Views.
    /// </summary>
    public TreeViews TreeViews
    {
      get
      {
        var kindNodesAsConcreteLinks = new List<TreeView>();
        
        foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode link in (Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.View__Kind))
        {
          // Views of other types under the same role are skipped.
          if (link.Is(typedRuleSet.Structure.TreeView))
          {
            kindNodesAsConcreteLinks.Add(Norrizo.Ralvivia.TypedRuleSet.TreeView.New(typedRuleSet, link));
          }
        }
        return new TreeViews(typedRuleSet, kindNodesAsConcreteLinks);
      }
    }
    /// <summary>
    /// SQL function readers whose SqlFunctionReader__TargetTreeKind role points to this kind. This
    /// role is tied to tree kinds, unlike SqlFunctions_By_Source.
    /// </summary>
    public SqlFunctionsReader SqlFunctionsReader_By_Target
    {
      get
      {
        return new SqlFunctionsReader(typedRuleSet, SqlFunctionsReader_By_Target_Convert((Norrizo.Ralvivia.WritableNodeSet.NodeList) Node.Children(typedRuleSet.Structure.SqlFunctionReader__TargetTreeKind)));
      }
    }
    
    private List<SqlFunctionReader> SqlFunctionsReader_By_Target_Convert(IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
    {
      List<SqlFunctionReader> localList = new List<SqlFunctionReader>();
      foreach (Norrizo.Ralvivia.WritableNodeSet.Node item in kindNodes)
      {
        // Readers are cast to HeapNode. A child of another node class throws InvalidCastException.
        localList.Add(SqlFunctionReader.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.HeapNode)item));
      }
      return localList;
    }
  }
}
