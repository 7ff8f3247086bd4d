/*
 * Wraps one WritableNodeSet tree node as a typed date-time tree kind and exposes its stored
 * fields, computed rule results and related child nodes as typed C# members. Stored fields are
 * read by indexing the wrapped TreeNode with a field handle taken from typedRuleSet.Structure, and
 * written through the two-index form of that indexer, which also passes typedRuleSet.RoleNode.
 * Computed properties open a ReadableUsableTransaction over the node set, evaluate an expression
 * held under typedRuleSet.Global.Kind against this node, and turn the result into a bool or a
 * typed collection. Child, link and referrer collections go through Node.Child, Node.Children or
 * Node.InsertChild and wrap each node with a type's New factory or with _InterfaceManager.
 * Instances are made by the internal New factory, which maps a null node to null and rejects a
 * node of any other type.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// The class declares no state of its own beyond the TreeNode reference, so every read goes to
    /// the node set. Two wrappers over the same node therefore see the same values, and a value
    /// written through one is what the other reads next.
    /// </summary>
    public class BaseDateTimeTreeKind : __TypedRuleSetObject, BaseTreeKind, BaseMonoParentKind, BaseKind, DateTimeTreeKind, TreeKind, MonoParentKind, Kind
    {
        /// <summary>
        /// The node that every stored-field property indexes. It is readonly and set once in the
        /// constructor, so a wrapper never moves to another node. The same reference is also handed
        /// to the base constructor.
        /// </summary>
        internal readonly Norrizo.Ralvivia.WritableNodeSet.TreeNode TreeNode;

        /// <summary>
        /// Protected, so code outside the class hierarchy gets instances only through New, which
        /// checks the node type first. This constructor makes no check of its own and accepts any
        /// TreeNode it is given.
        /// </summary>
        protected BaseDateTimeTreeKind(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode baseDateTimeTreeKindTreeNode)
            :
            base
            (typedRuleSet, baseDateTimeTreeKindTreeNode)
        {
            this.TreeNode = baseDateTimeTreeKindTreeNode;
        }

        /// <summary>
        /// Factory used when a node is known only as a TreeNode. A null node yields null rather
        /// than a wrapper, so an optional reference that is unset passes through as null. A node
        /// whose Is test against Structure.BaseDateTimeTreeKind passes yields a new wrapper. Any
        /// other node throws ArgumentException. For example, a TextStyle node passed here throws,
        /// while null returns null.
        /// </summary>
        internal static BaseDateTimeTreeKind New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode baseDateTimeTreeKindTreeNode)
        {
            // The (object) cast makes this a plain reference comparison with null, so any ==
            // operator declared on the TreeNode type is not involved.
            if ((object)baseDateTimeTreeKindTreeNode == null)
            {
                return null;
            }
            else if (baseDateTimeTreeKindTreeNode.Is(typedRuleSet.Structure.BaseDateTimeTreeKind))
            {
                // Each call allocates a new wrapper, so two calls for the same node return
                // distinct objects that share one underlying node.
                return new BaseDateTimeTreeKind(typedRuleSet, baseDateTimeTreeKindTreeNode);
            }
            else throw new System.ArgumentException("Unexpected type of TreeNode.");
        }

        /// <summary>
        /// Reference-valued field. The getter reads the referenced node stored under
        /// BaseDateTimeTreeKind__DateTimeTreeKindAccuracy and wraps it with
        /// DateTimeTreeKindAccuracy.New. The setter stores only the node behind the wrapper. Every
        /// typed reference property in this class follows this read, wrap and store pattern, each
        /// under its own field handle.
        /// </summary>
        public DateTimeTreeKindAccuracy DateTimeTreeKindAccuracy 
        {
            get 
            { 
                Norrizo.Ralvivia.WritableNodeSet.TreeNode stateNode = this.TreeNode[this.typedRuleSet.Structure.BaseDateTimeTreeKind__DateTimeTreeKindAccuracy];
                // Whatever DateTimeTreeKindAccuracy.New returns for the stored node, including its
                // result for an unset reference, is returned unchanged.
                return Norrizo.Ralvivia.TypedRuleSet.DateTimeTreeKindAccuracy.New(this.typedRuleSet, stateNode);
            }
            set 
            { 
                // Null is handled as its own branch because value.Node would throw
                // NullReferenceException on a null wrapper. Assigning null therefore stores a null
                // reference in the field instead of failing.
                if ((object)value == null)
                {
                    this.TreeNode[this.typedRuleSet.Structure.BaseDateTimeTreeKind__DateTimeTreeKindAccuracy, this.typedRuleSet.RoleNode] = null;
                }
                else
                {
                    // Only the wrapped node is stored, not the wrapper object. Reading the
                    // property back yields a new wrapper over that node.
                    this.TreeNode[this.typedRuleSet.Structure.BaseDateTimeTreeKind__DateTimeTreeKindAccuracy, this.typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        /// <summary>
        /// Value field held in the node as an object. The getter unboxes it to DateTime, so a null
        /// stored value throws NullReferenceException and a value of another type throws
        /// InvalidCastException, rather than yielding DateTime.MinValue.
        /// </summary>
        public System.DateTime KeyMinValue
        {
            get
            {
                return (System.DateTime)this.TreeNode[this.typedRuleSet.Structure.BaseDateTimeTreeKind__KeyMinValue];
            }
            // As in every setter of this class, typedRuleSet.RoleNode is passed as the second
            // index next to the field handle, so the write is made with the rule set's role node.
            set { this.TreeNode[this.typedRuleSet.Structure.BaseDateTimeTreeKind__KeyMinValue, this.typedRuleSet.RoleNode] = value; }
        }

        /// <summary>
        /// Read and written exactly like KeyMinValue, under its own field handle. Nothing in this
        /// class checks that KeyMinValue is not later than KeyMaxValue, so the two can be set in
        /// any order and to any pair of values.
        /// </summary>
        public System.DateTime KeyMaxValue
        {
            get
            {
                return (System.DateTime)this.TreeNode[this.typedRuleSet.Structure.BaseDateTimeTreeKind__KeyMaxValue];
            }
            set { this.TreeNode[this.typedRuleSet.Structure.BaseDateTimeTreeKind__KeyMaxValue, this.typedRuleSet.RoleNode] = value; }
        }

        /// <summary>
        /// Unboxed to bool, so an unset (null) stored value throws NullReferenceException instead
        /// of reading as false.
        /// </summary>
        public bool TimeZoneInvariant
        {
            get
            {
                return (bool)this.TreeNode[this.typedRuleSet.Structure.BaseDateTimeTreeKind__TimeZoneInvariant];
            }
            // The bool is passed to the indexer together with RoleNode, like every other
            // stored-field write in this class.
            set { this.TreeNode[this.typedRuleSet.Structure.BaseDateTimeTreeKind__TimeZoneInvariant, this.typedRuleSet.RoleNode] = value; }
        }

        /// <summary>
        /// String fields use a reference cast. A null stored value reads back as null, and a stored
        /// value of another type throws InvalidCastException.
        /// </summary>
        public string KeyFormat
        {
            get
            {
                return (string)this.TreeNode[this.typedRuleSet.Structure.BaseDateTimeTreeKind__KeyFormat];
            }
            set { this.TreeNode[this.typedRuleSet.Structure.BaseDateTimeTreeKind__KeyFormat, this.typedRuleSet.RoleNode] = value; }
        }

        /// <summary>
        /// Uses a BaseTreeKind__ handle, not a BaseDateTimeTreeKind__ one. Fields are addressed by
        /// the handle named after the kind that declares them; the same holds for the
        /// BaseMonoParentKind__, BaseKind__, Kind__ and MonoParentKind__ handles further down.
        /// </summary>
        public string KeyCode
        {
            get
            {
                return (string)this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__KeyCode];
            }
            set { this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__KeyCode, this.typedRuleSet.RoleNode] = value; }
        }

        /// <summary>
        /// Same string read and RoleNode write as KeyCode, under BaseTreeKind__KeyName. This field
        /// is separate from Name, which uses Kind__Name.
        /// </summary>
        public string KeyName
        {
            get
            {
                return (string)this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__KeyName];
            }
            set { this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__KeyName, this.typedRuleSet.RoleNode] = value; }
        }

        /// <summary>
        /// Stored under BaseTreeKind__KeyHeader. It is separate from Header, which uses
        /// Kind__Header, so setting one leaves the other unchanged.
        /// </summary>
        public string KeyHeader
        {
            get
            {
                return (string)this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__KeyHeader];
            }
            set { this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__KeyHeader, this.typedRuleSet.RoleNode] = value; }
        }

        /// <summary>
        /// Stored under BaseTreeKind__KeyDescription. It is independent of Description, which uses
        /// the Kind__Description handle.
        /// </summary>
        public string KeyDescription
        {
            get
            {
                return (string)this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__KeyDescription];
            }
            set { this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__KeyDescription, this.typedRuleSet.RoleNode] = value; }
        }

        /// <summary>
        /// TextStyle reference under BaseTreeKind__NodeKeyTextStyle. NodeLabelTextStyle and
        /// GroupingNodeLabelTextStyle below are separate fields of the same type, so setting one
        /// leaves the other two as they were.
        /// </summary>
        public TextStyle NodeKeyTextStyle
        {
            get 
            { 
                Norrizo.Ralvivia.WritableNodeSet.TreeNode stateNode = this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle];
                return Norrizo.Ralvivia.TypedRuleSet.TextStyle.New(this.typedRuleSet, stateNode);
            }
            set 
            { 
                if ((object)value == null)
                {
                    this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle, this.typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__NodeKeyTextStyle, this.typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        /// <summary>
        /// Wrapped through TextAlignment.New. The setter, like the other reference setters, stores
        /// a null reference when given null.
        /// </summary>
        public TextAlignment NodeKeyTextAlignment
        {
            get 
            { 
                Norrizo.Ralvivia.WritableNodeSet.TreeNode stateNode = this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment];
                return Norrizo.Ralvivia.TypedRuleSet.TextAlignment.New(this.typedRuleSet, stateNode);
            }
            set 
            { 
                if ((object)value == null)
                {
                    this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment, this.typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[this.typedRuleSet.Structure.BaseTreeKind__NodeKeyTextAlignment, this.typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        /// <summary>
        /// Bool under BaseMonoParentKind__CanBeFrozen, unboxed like TimeZoneInvariant, so reading
        /// it while it is unset throws instead of returning false.
        /// </summary>
        public bool CanBeFrozen
        {
            get
            {
                return (bool)this.TreeNode[this.typedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen];
            }
            set { this.TreeNode[this.typedRuleSet.Structure.BaseMonoParentKind__CanBeFrozen, this.typedRuleSet.RoleNode] = value; }
        }

        /// <summary>
        /// LazyLoading reference under BaseKind__LazyLoading. The getter builds a new LazyLoading
        /// wrapper on every read, so the objects from two reads are different even when they wrap
        /// the same node.
        /// </summary>
        public LazyLoading LazyLoading
        {
            get 
            { 
                Norrizo.Ralvivia.WritableNodeSet.TreeNode stateNode = this.TreeNode[this.typedRuleSet.Structure.BaseKind__LazyLoading];
                return Norrizo.Ralvivia.TypedRuleSet.LazyLoading.New(this.typedRuleSet, stateNode);
            }
            set 
            { 
                if ((object)value == null)
                {
                    this.TreeNode[this.typedRuleSet.Structure.BaseKind__LazyLoading, this.typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[this.typedRuleSet.Structure.BaseKind__LazyLoading, this.typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        /// <summary>
        /// MigrationBehaviour reference under BaseKind__MigrationBehaviour, read and written with
        /// the same wrap and store pattern as LazyLoading.
        /// </summary>
        public MigrationBehaviour MigrationBehaviour
        {
            get 
            { 
                Norrizo.Ralvivia.WritableNodeSet.TreeNode stateNode = this.TreeNode[this.typedRuleSet.Structure.BaseKind__MigrationBehaviour];
                return Norrizo.Ralvivia.TypedRuleSet.MigrationBehaviour.New(this.typedRuleSet, stateNode);
            }
            set 
            { 
                if ((object)value == null)
                {
                    this.TreeNode[this.typedRuleSet.Structure.BaseKind__MigrationBehaviour, this.typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[this.typedRuleSet.Structure.BaseKind__MigrationBehaviour, this.typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        /// <summary>
        /// Unlike the field properties, Code is the wrapped node's key. Reading casts TreeNode.Key
        /// to string, and writing goes through UpdateKey rather than the field indexer, so no
        /// RoleNode is passed on this path.
        /// </summary>
        public string Code
        {
            get
            {
                // A null key reads as null; a key of another type throws InvalidCastException.
                return (string)this.TreeNode.Key;
            }
            set
            {
                this.TreeNode.UpdateKey(value);
            }
        }

        /// <summary>
        /// Read-only. The value comes from the heap node that owns this tree node
        /// (TreeNode.ParentHeapNode), wrapped with Config.New. It is not a stored field of this
        /// node, so there is nothing for a setter to write.
        /// </summary>
        public Config Config
        {
            get
            {
                Norrizo.Ralvivia.WritableNodeSet.HeapNode heapNode = this.TreeNode.ParentHeapNode;
                Norrizo.Ralvivia.TypedRuleSet.Config result = Norrizo.Ralvivia.TypedRuleSet.Config.New(this.typedRuleSet, heapNode);
                return result;
            }
        }

        /// <summary>
        /// Bool under Kind__AreTypedConstantsGenerated. Like the other bool fields, it throws on
        /// read while unset.
        /// </summary>
        public bool AreTypedConstantsGenerated
        {
            get
            {
                return (bool)this.TreeNode[this.typedRuleSet.Structure.Kind__AreTypedConstantsGenerated];
            }
            set { this.TreeNode[this.typedRuleSet.Structure.Kind__AreTypedConstantsGenerated, this.typedRuleSet.RoleNode] = value; }
        }

        /// <summary>
        /// Fires the Kind__DeleteAllNodes action on this node, forwarding the string parameters and
        /// typedRuleSet.RoleNode. Called with no arguments, params supplies an empty array rather
        /// than null. The upcast to WritableNodeSet.Node makes the compiler bind Click as that type
        /// declares it.
        /// </summary>
        public void DeleteAllNodesClick(params string[] parameters)
        {
            ((Norrizo.Ralvivia.WritableNodeSet.Node)this.TreeNode).Click(typedRuleSet.Structure.Kind__DeleteAllNodes, parameters, typedRuleSet.RoleNode);
        }

        /// <summary>
        /// Stored display name under Kind__Name. It is distinct from Code, which is the node key,
        /// so changing Name leaves the key and any key-based lookup untouched.
        /// </summary>
        public string Name
        {
            get
            {
                return (string)this.TreeNode[this.typedRuleSet.Structure.Kind__Name];
            }
            set { this.TreeNode[this.typedRuleSet.Structure.Kind__Name, this.typedRuleSet.RoleNode] = value; }
        }

        /// <summary>
        /// The formula is stored and returned as plain text. This class neither parses nor
        /// validates it, so malformed text is accepted here.
        /// </summary>
        public string NodeNameFormula
        {
            get
            {
                return (string)this.TreeNode[this.typedRuleSet.Structure.Kind__NodeNameFormula];
            }
            set { this.TreeNode[this.typedRuleSet.Structure.Kind__NodeNameFormula, this.typedRuleSet.RoleNode] = value; }
        }

        /// <summary>
        /// Kind-level header under Kind__Header, separate from the BaseTreeKind-level KeyHeader
        /// above.
        /// </summary>
        public string Header
        {
            get
            {
                return (string)this.TreeNode[this.typedRuleSet.Structure.Kind__Header];
            }
            set { this.TreeNode[this.typedRuleSet.Structure.Kind__Header, this.typedRuleSet.RoleNode] = value; }
        }

        /// <summary>
        /// Kind-level description under Kind__Description, independent of KeyDescription.
        /// </summary>
        public string Description
        {
            get
            {
                return (string)this.TreeNode[this.typedRuleSet.Structure.Kind__Description];
            }
            set { this.TreeNode[this.typedRuleSet.Structure.Kind__Description, this.typedRuleSet.RoleNode] = value; }
        }

        /// <summary>
        /// Icon reference under Kind__NodeIcon. GroupingNodeIcon and the ConditionalNodeIcon
        /// children below are stored separately, so none of them changes this value.
        /// </summary>
        public Icon NodeIcon
        {
            get 
            { 
                Norrizo.Ralvivia.WritableNodeSet.TreeNode stateNode = this.TreeNode[this.typedRuleSet.Structure.Kind__NodeIcon];
                return Norrizo.Ralvivia.TypedRuleSet.Icon.New(this.typedRuleSet, stateNode);
            }
            set 
            { 
                if ((object)value == null)
                {
                    this.TreeNode[this.typedRuleSet.Structure.Kind__NodeIcon, this.typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[this.typedRuleSet.Structure.Kind__NodeIcon, this.typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        /// <summary>
        /// Label formula text under Kind__NodeLabelFormula, stored without any check, like
        /// NodeNameFormula.
        /// </summary>
        public string NodeLabelFormula
        {
            get
            {
                return (string)this.TreeNode[this.typedRuleSet.Structure.Kind__NodeLabelFormula];
            }
            set { this.TreeNode[this.typedRuleSet.Structure.Kind__NodeLabelFormula, this.typedRuleSet.RoleNode] = value; }
        }

        /// <summary>
        /// TextStyle reference under Kind__NodeLabelTextStyle. It is a different field from
        /// NodeKeyTextStyle even though both hold TextStyle nodes.
        /// </summary>
        public TextStyle NodeLabelTextStyle
        {
            get 
            { 
                Norrizo.Ralvivia.WritableNodeSet.TreeNode stateNode = this.TreeNode[this.typedRuleSet.Structure.Kind__NodeLabelTextStyle];
                return Norrizo.Ralvivia.TypedRuleSet.TextStyle.New(this.typedRuleSet, stateNode);
            }
            set 
            { 
                if ((object)value == null)
                {
                    this.TreeNode[this.typedRuleSet.Structure.Kind__NodeLabelTextStyle, this.typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[this.typedRuleSet.Structure.Kind__NodeLabelTextStyle, this.typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        /// <summary>
        /// Tooltip text stored as a string field. A null stored value reads back as null.
        /// </summary>
        public string NodeTooltip
        {
            get
            {
                return (string)this.TreeNode[this.typedRuleSet.Structure.Kind__NodeTooltip];
            }
            set { this.TreeNode[this.typedRuleSet.Structure.Kind__NodeTooltip, this.typedRuleSet.RoleNode] = value; }
        }

        /// <summary>
        /// Code string stored as a plain field. Nothing here relates it to Code, the node key of
        /// this kind.
        /// </summary>
        public string GroupingNodeCode
        {
            get
            {
                return (string)this.TreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeCode];
            }
            set { this.TreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeCode, this.typedRuleSet.RoleNode] = value; }
        }

        /// <summary>
        /// Label text under Kind__GroupingNodeLabel, stored independently of NodeLabelFormula.
        /// </summary>
        public string GroupingNodeLabel
        {
            get
            {
                return (string)this.TreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeLabel];
            }
            set { this.TreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeLabel, this.typedRuleSet.RoleNode] = value; }
        }

        /// <summary>
        /// Icon reference under Kind__GroupingNodeIcon, separate from NodeIcon.
        /// </summary>
        public Icon GroupingNodeIcon
        {
            get 
            { 
                Norrizo.Ralvivia.WritableNodeSet.TreeNode stateNode = this.TreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeIcon];
                return Norrizo.Ralvivia.TypedRuleSet.Icon.New(this.typedRuleSet, stateNode);
            }
            set 
            { 
                if ((object)value == null)
                {
                    this.TreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeIcon, this.typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeIcon, this.typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        /// <summary>
        /// TextStyle reference under Kind__GroupingNodeLabelTextStyle, the third separate TextStyle
        /// field on this kind.
        /// </summary>
        public TextStyle GroupingNodeLabelTextStyle
        {
            get 
            { 
                Norrizo.Ralvivia.WritableNodeSet.TreeNode stateNode = this.TreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle];
                return Norrizo.Ralvivia.TypedRuleSet.TextStyle.New(this.typedRuleSet, stateNode);
            }
            set 
            { 
                if ((object)value == null)
                {
                    this.TreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, this.typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[this.typedRuleSet.Structure.Kind__GroupingNodeLabelTextStyle, this.typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        /// <summary>
        /// StorageMode reference under Kind__StorageMode, using the same wrap and store pattern as
        /// the other reference properties.
        /// </summary>
        public StorageMode StorageMode
        {
            get 
            { 
                Norrizo.Ralvivia.WritableNodeSet.TreeNode stateNode = this.TreeNode[this.typedRuleSet.Structure.Kind__StorageMode];
                return Norrizo.Ralvivia.TypedRuleSet.StorageMode.New(this.typedRuleSet, stateNode);
            }
            set 
            { 
                if ((object)value == null)
                {
                    this.TreeNode[this.typedRuleSet.Structure.Kind__StorageMode, this.typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[this.typedRuleSet.Structure.Kind__StorageMode, this.typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        /// <summary>
        /// A stored bool with a setter, unlike the Is... properties that follow, which are computed
        /// on each read and have no setter.
        /// </summary>
        public bool IsReferenceData
        {
            get
            {
                return (bool)this.TreeNode[this.typedRuleSet.Structure.Kind__IsReferenceData];
            }
            set { this.TreeNode[this.typedRuleSet.Structure.Kind__IsReferenceData, this.typedRuleSet.RoleNode] = value; }
        }

        /// <summary>
        /// Computed, not stored. Each read opens a ReadableUsableTransaction over
        /// typedRuleSet.WritableNodeSet.NodeSet, evaluates IsRuleSetKindExpression from
        /// typedRuleSet.Global.Kind against this node, and disposes the transaction before
        /// returning. Nothing is cached, so two reads can differ if the node set changed in
        /// between. The bool Is... properties from here down to IsRole all follow this pattern,
        /// each with its own expression and its own error message.
        /// </summary>
        public bool IsRuleSetKind
        {
            get
            {
                // Nullable because the expression can report no value, which the check after the
                // using block turns into an exception.
                System.Nullable<bool> value;
                // The using block disposes the transaction even if Evaluate throws, so a failed
                // evaluation does not leave a transaction open.
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsRuleSetKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                // A null result is not mapped to false. The getter throws
                // ApplicationErrorException, so a caller cannot tell "no value" from false without
                // catching the exception.
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsRuleSetKind should not return null");
                }
            }
        }

        /// <summary>
        /// Same transaction-and-evaluate steps with IsAccessingKindExpression. Reading several of
        /// these flags opens one transaction per flag, not one shared transaction.
        /// </summary>
        public bool IsAccessingKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsAccessingKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsAccessingKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsDualKindExpression. The message on a null result names this property, which
        /// tells apart which of these many similar getters failed.
        /// </summary>
        public bool IsDualKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsDualKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsDualKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationKindExpression. It is independent of the narrower
        /// IsApplication... flags below; this class does not derive one from another.
        /// </summary>
        public bool IsApplicationKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsSupervisedExpression in a new read transaction on each access.
        /// </summary>
        public bool IsSupervised
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsSupervisedExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsSupervised should not return null");
                }
            }
        }

        /// <summary>
        /// IsApplicationTreeKind and the IsApplication... flags after it each evaluate a separate
        /// expression. Combining them, for example IsApplicationTreeKind together with
        /// IsApplicationStringTreeKind, costs one evaluation and one transaction per property read.
        /// </summary>
        public bool IsApplicationTreeKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationTreeKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationTreeKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationLinkKindExpression; a null result throws with this property's
        /// name.
        /// </summary>
        public bool IsApplicationLinkKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationLinkKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationLinkKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationOnlyKindExpression, with the same throw-on-null rule as the
        /// others.
        /// </summary>
        public bool IsApplicationOnlyKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationOnlyKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationOnlyKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationOptionalOnlyKindExpression, which is separate from
        /// IsApplicationBaseOptionalOnlyKind and IsApplicationModeOptionalOnlyKind further down.
        /// </summary>
        public bool IsApplicationOptionalOnlyKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationOptionalOnlyKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationOptionalOnlyKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationStringTreeKindExpression against this node, even though this
        /// wrapper is a date-time tree kind; the answer comes entirely from the expression.
        /// </summary>
        public bool IsApplicationStringTreeKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationStringTreeKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationStringTreeKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationIntTreeKindExpression; like the string variant, the result is
        /// whatever the expression yields for this node.
        /// </summary>
        public bool IsApplicationIntTreeKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationIntTreeKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationIntTreeKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationRankTreeKindExpression in its own transaction.
        /// </summary>
        public bool IsApplicationRankTreeKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationRankTreeKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationRankTreeKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationAutoIncrementTreeKindExpression in its own transaction, with the
        /// same null check.
        /// </summary>
        public bool IsApplicationAutoIncrementTreeKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationAutoIncrementTreeKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationAutoIncrementTreeKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationBaseMonoParentKindExpression; its mode counterpart follows
        /// directly.
        /// </summary>
        public bool IsApplicationBaseMonoParentKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationBaseMonoParentKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseMonoParentKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationModeMonoParentKindExpression. It is a separate read from the Base
        /// variant above, and the two are not compared here.
        /// </summary>
        public bool IsApplicationModeMonoParentKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationModeMonoParentKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationModeMonoParentKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationBaseLinkKindExpression.
        /// </summary>
        public bool IsApplicationBaseLinkKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationBaseLinkKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseLinkKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationModeLinkKindExpression.
        /// </summary>
        public bool IsApplicationModeLinkKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationModeLinkKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationModeLinkKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationBaseStringTreeKindExpression, which is separate from
        /// IsApplicationStringTreeKind above.
        /// </summary>
        public bool IsApplicationBaseStringTreeKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationBaseStringTreeKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseStringTreeKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationBaseIntTreeKindExpression.
        /// </summary>
        public bool IsApplicationBaseIntTreeKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationBaseIntTreeKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseIntTreeKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationBaseRankTreeKindExpression.
        /// </summary>
        public bool IsApplicationBaseRankTreeKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationBaseRankTreeKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseRankTreeKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationModeTreeKindExpression.
        /// </summary>
        public bool IsApplicationModeTreeKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationModeTreeKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationModeTreeKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationBaseMandatoryOnlyKindExpression; the three related Only-kind
        /// flags follow, each with its own expression.
        /// </summary>
        public bool IsApplicationBaseMandatoryOnlyKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationBaseMandatoryOnlyKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseMandatoryOnlyKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationBaseOptionalOnlyKindExpression.
        /// </summary>
        public bool IsApplicationBaseOptionalOnlyKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationBaseOptionalOnlyKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseOptionalOnlyKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationModeMandatoryOnlyKindExpression.
        /// </summary>
        public bool IsApplicationModeMandatoryOnlyKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationModeMandatoryOnlyKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationModeMandatoryOnlyKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationModeOptionalOnlyKindExpression.
        /// </summary>
        public bool IsApplicationModeOptionalOnlyKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationModeOptionalOnlyKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationModeOptionalOnlyKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsApplicationBaseHeapKindExpression.
        /// </summary>
        public bool IsApplicationBaseHeapKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsApplicationBaseHeapKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsApplicationBaseHeapKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsBaseKindWithoutModesExpression. It is a separate computation from
        /// GetModeKinds further down, which lists the mode kinds themselves.
        /// </summary>
        public bool IsBaseKindWithoutModes
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsBaseKindWithoutModesExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsBaseKindWithoutModes should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsModeKindExpression for this node.
        /// </summary>
        public bool IsModeKind
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsModeKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsModeKind should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsRootExpression. The result comes from the expression alone, not from any
        /// field of this node.
        /// </summary>
        public bool IsRoot
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsRootExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsRoot should not return null");
                }
            }
        }

        /// <summary>
        /// Evaluates IsRoleExpression; this is the last bool property built on the
        /// evaluate-then-check-null pattern.
        /// </summary>
        public bool IsRole
        {
            get
            {
                System.Nullable<bool> value;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     value = this.typedRuleSet.Global.Kind.IsRoleExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                if (value.HasValue)
                {
                    return value.Value;
                }
                else
                {
                    throw new Norrizo.Ralvivia.Data.ApplicationErrorException("Evaluation of bool IsRole should not return null");
                }
            }
        }

        /// <summary>
        /// Collection variant of the computed pattern. NeighborhoodKindsExpression is evaluated in
        /// a read transaction, then each returned node is wrapped with _InterfaceManager.KindNew
        /// and gathered into a Kinds. The list keeps the order in which the result enumerates its
        /// nodes. An empty result gives an empty Kinds, not null. The computed collection
        /// properties that follow use the same steps.
        /// </summary>
        public Kinds NeighborhoodKinds
        {
            get
            {
                System.Collections.Generic.List<Kind> kindList = new System.Collections.Generic.List<Kind>();
                System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> node;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     node = this.typedRuleSet.Global.Kind.NeighborhoodKindsExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                // The foreach casts every element to TreeNode, so an element of another node type
                // throws InvalidCastException partway through the loop.
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in node)
                {
                    kindList.Add(_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
                }
                // A new Kinds is built on every read from the freshly filled list together with
                // TypedRuleSet.
                return new Kinds(this.TypedRuleSet, kindList);
            }
        }

        /// <summary>
        /// Same steps with GetAllPropertiesExpression, but each node is wrapped with Property.New
        /// rather than through _InterfaceManager.
        /// </summary>
        public Properties GetAllProperties
        {
            get
            {
                System.Collections.Generic.List<Property> propertyList = new System.Collections.Generic.List<Property>();
                System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> node;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     node = this.typedRuleSet.Global.Kind.GetAllPropertiesExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in node)
                {
                    propertyList.Add(Property.New(this.TypedRuleSet, treeNode));
                }
                return new Properties(this.TypedRuleSet, propertyList);
            }
        }

        /// <summary>
        /// Evaluates GetChildOnlyMandatoryKindsExpression. Each wrapper from KindNew is cast to
        /// MandatoryOnlyKind, so a node whose wrapper is not a MandatoryOnlyKind throws
        /// InvalidCastException.
        /// </summary>
        public MandatoryOnlyKinds GetChildOnlyMandatoryKinds
        {
            get
            {
                System.Collections.Generic.List<MandatoryOnlyKind> mandatoryOnlyKindList = new System.Collections.Generic.List<MandatoryOnlyKind>();
                System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> node;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     node = this.typedRuleSet.Global.Kind.GetChildOnlyMandatoryKindsExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in node)
                {
                    mandatoryOnlyKindList.Add((MandatoryOnlyKind)_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
                }
                return new MandatoryOnlyKinds(this.TypedRuleSet, mandatoryOnlyKindList);
            }
        }

        /// <summary>
        /// Evaluates GetChildMandatoryKindsExpression and keeps the wrappers as plain Kind, with no
        /// narrowing cast.
        /// </summary>
        public Kinds GetChildMandatoryKinds
        {
            get
            {
                System.Collections.Generic.List<Kind> kindList = new System.Collections.Generic.List<Kind>();
                System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> node;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     node = this.typedRuleSet.Global.Kind.GetChildMandatoryKindsExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in node)
                {
                    kindList.Add(_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
                }
                return new Kinds(this.TypedRuleSet, kindList);
            }
        }

        /// <summary>
        /// Evaluates GetMandatoryChildhoodExpression and returns the wrappers as plain Kind.
        /// </summary>
        public Kinds GetMandatoryChildhood
        {
            get
            {
                System.Collections.Generic.List<Kind> kindList = new System.Collections.Generic.List<Kind>();
                System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> node;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     node = this.typedRuleSet.Global.Kind.GetMandatoryChildhoodExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in node)
                {
                    kindList.Add(_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
                }
                return new Kinds(this.TypedRuleSet, kindList);
            }
        }

        /// <summary>
        /// Evaluates GetOnlyChildhoodExpression and casts each wrapper to OnlyKind; a mismatch
        /// throws InvalidCastException.
        /// </summary>
        public OnlyKinds GetOnlyChildhood
        {
            get
            {
                System.Collections.Generic.List<OnlyKind> onlyKindList = new System.Collections.Generic.List<OnlyKind>();
                System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> node;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     node = this.typedRuleSet.Global.Kind.GetOnlyChildhoodExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in node)
                {
                    onlyKindList.Add((OnlyKind)_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
                }
                return new OnlyKinds(this.TypedRuleSet, onlyKindList);
            }
        }

        /// <summary>
        /// Evaluates GetHeapChildhoodExpression and casts each wrapper to HeapKind.
        /// </summary>
        public HeapKinds GetHeapChildhood
        {
            get
            {
                System.Collections.Generic.List<HeapKind> heapKindList = new System.Collections.Generic.List<HeapKind>();
                System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> node;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     node = this.typedRuleSet.Global.Kind.GetHeapChildhoodExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in node)
                {
                    heapKindList.Add((HeapKind)_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
                }
                return new HeapKinds(this.TypedRuleSet, heapKindList);
            }
        }

        /// <summary>
        /// Evaluates GetCoreKindsExpression and returns the wrappers uncast.
        /// </summary>
        public Kinds GetCoreKinds
        {
            get
            {
                System.Collections.Generic.List<Kind> kindList = new System.Collections.Generic.List<Kind>();
                System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> node;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     node = this.typedRuleSet.Global.Kind.GetCoreKindsExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in node)
                {
                    kindList.Add(_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
                }
                return new Kinds(this.TypedRuleSet, kindList);
            }
        }

        /// <summary>
        /// Evaluates GetAllCoreKindsExpression, a separate expression from GetCoreKinds, which this
        /// class does not relate to it.
        /// </summary>
        public Kinds GetAllCoreKinds
        {
            get
            {
                System.Collections.Generic.List<Kind> kindList = new System.Collections.Generic.List<Kind>();
                System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> node;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     node = this.typedRuleSet.Global.Kind.GetAllCoreKindsExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in node)
                {
                    kindList.Add(_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
                }
                return new Kinds(this.TypedRuleSet, kindList);
            }
        }

        /// <summary>
        /// Evaluates GetChildHeapKindsExpression and wraps each node with BaseHeapKind.New
        /// directly, not through _InterfaceManager.
        /// </summary>
        public BaseHeapKinds GetChildHeapKinds
        {
            get
            {
                System.Collections.Generic.List<BaseHeapKind> baseHeapKindList = new System.Collections.Generic.List<BaseHeapKind>();
                System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> node;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     node = this.typedRuleSet.Global.Kind.GetChildHeapKindsExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in node)
                {
                    baseHeapKindList.Add(BaseHeapKind.New(this.TypedRuleSet, treeNode));
                }
                return new BaseHeapKinds(this.TypedRuleSet, baseHeapKindList);
            }
        }

        /// <summary>
        /// Evaluates GetModeKindsExpression and casts each wrapper to ModeKind.
        /// </summary>
        public ModeKinds GetModeKinds
        {
            get
            {
                System.Collections.Generic.List<ModeKind> modeKindList = new System.Collections.Generic.List<ModeKind>();
                System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> node;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     node = this.typedRuleSet.Global.Kind.GetModeKindsExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in node)
                {
                    modeKindList.Add((ModeKind)_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
                }
                return new ModeKinds(this.TypedRuleSet, modeKindList);
            }
        }

        /// <summary>
        /// Evaluates GetAllModeKindsExpression. Unlike GetModeKinds it returns plain Kinds with no
        /// ModeKind cast.
        /// </summary>
        public Kinds GetAllModeKinds
        {
            get
            {
                System.Collections.Generic.List<Kind> kindList = new System.Collections.Generic.List<Kind>();
                System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> node;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     node = this.typedRuleSet.Global.Kind.GetAllModeKindsExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in node)
                {
                    kindList.Add(_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
                }
                return new Kinds(this.TypedRuleSet, kindList);
            }
        }

        /// <summary>
        /// Single-result variant. The evaluation result is cast to TreeNode, which lets a null
        /// through as null and throws InvalidCastException for another node type. The node is then
        /// wrapped with KindNew and cast to BaseKind; that last cast also passes null and throws
        /// when the wrapper is not a BaseKind.
        /// </summary>
        public BaseKind GetBaseKind
        {
            get
            {
                Norrizo.Ralvivia.WritableNodeSet.TreeNode node;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     node = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)this.typedRuleSet.Global.Kind.GetBaseKindExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                return (BaseKind)_InterfaceManager.KindNew(this.TypedRuleSet, node);
            }
        }

        /// <summary>
        /// Evaluates GetOnlyAndHeapKindsExpression and returns the mixed wrappers as plain Kinds.
        /// </summary>
        public Kinds GetOnlyAndHeapKinds
        {
            get
            {
                System.Collections.Generic.List<Kind> kindList = new System.Collections.Generic.List<Kind>();
                System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> node;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     node = this.typedRuleSet.Global.Kind.GetOnlyAndHeapKindsExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in node)
                {
                    kindList.Add(_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
                }
                return new Kinds(this.TypedRuleSet, kindList);
            }
        }

        /// <summary>
        /// Evaluates GetOneToOneKindsExpression and returns plain Kinds.
        /// </summary>
        public Kinds GetOneToOneKinds
        {
            get
            {
                System.Collections.Generic.List<Kind> kindList = new System.Collections.Generic.List<Kind>();
                System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> node;
                using (Norrizo.Ralvivia.Data.ReadableUsableTransaction readableUsableTransaction = new Norrizo.Ralvivia.Data.ReadableUsableTransaction(this.typedRuleSet.WritableNodeSet.NodeSet))
                {
                     node = this.typedRuleSet.Global.Kind.GetOneToOneKindsExpression.Evaluate(this.Node, readableUsableTransaction);
                }
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode in node)
                {
                    kindList.Add(_InterfaceManager.KindNew(this.TypedRuleSet, treeNode));
                }
                return new Kinds(this.TypedRuleSet, kindList);
            }
        }

        /// <summary>
        /// Reference to another kind under MonoParentKind__ParentKind. It is wrapped through
        /// _InterfaceManager.KindNew, so the wrapper's runtime type is whatever that factory builds
        /// for the node. ChildMonoParentKinds below enumerates this same field from this node's
        /// side.
        /// </summary>
        public Kind ParentKind 
        {
            get 
            { 
                Norrizo.Ralvivia.WritableNodeSet.TreeNode stateNode = this.TreeNode[this.typedRuleSet.Structure.MonoParentKind__ParentKind];
                return _InterfaceManager.KindNew(this.typedRuleSet, stateNode);
            }
            set 
            { 
                if ((object)value == null)
                {
                    this.TreeNode[this.typedRuleSet.Structure.MonoParentKind__ParentKind, this.typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[this.typedRuleSet.Structure.MonoParentKind__ParentKind, this.typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        /// <summary>
        /// Finds this node's link child under ApplyingOfInheritance__BaseMonoParentKind keyed by
        /// the layer's node, and wraps it with ApplyingOfInheritance_Tree.New. No Is test is made
        /// here, unlike in the plural property, so the result depends on what that factory does
        /// with the node it gets. A null layer throws NullReferenceException at
        /// inheritanceLayer.Node.
        /// </summary>
        public ApplyingOfInheritance_Tree ApplyingOfInheritance_Tree(InheritanceLayer inheritanceLayer)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode = this.Node.Child(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, inheritanceLayer.Node);
            Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree result = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree.New(this.typedRuleSet, childNode);
            return result;
        }

        /// <summary>
        /// Enumerates every link child under that field but keeps only those whose Is test against
        /// ApplyingOfInheritance_Tree passes. Its count can therefore be lower than that of
        /// ApplyingOfInheritances, which keeps all of them.
        /// </summary>
        public ApplyingOfInheritances_Tree ApplyingOfInheritances_Tree
        {
            get
            {
                System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode in this.Node.Children(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind))
                {
                    // This filter is what separates this property from ApplyingOfInheritances.
                    // Without it, every link under the field would be handed to the _Tree factory.
                    if (childNode.Is(typedRuleSet.Structure.ApplyingOfInheritance_Tree))
                    {
                        list.Add(Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance_Tree.New(this.typedRuleSet, childNode));
                    }
                }
                return new Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritances_Tree(this.typedRuleSet, list);
            }
        }

        /// <summary>
        /// Same keyed lookup as ApplyingOfInheritance_Tree, but wrapped with the general
        /// ApplyingOfInheritance.New.
        /// </summary>
        public ApplyingOfInheritance ApplyingOfInheritance(InheritanceLayer inheritanceLayer)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode = this.Node.Child(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, inheritanceLayer.Node);
            Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance result = Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(this.typedRuleSet, childNode);
            return result;
        }

        /// <summary>
        /// All link children under ApplyingOfInheritance__BaseMonoParentKind, with no type filter,
        /// in Children order.
        /// </summary>
        public ApplyingOfInheritances ApplyingOfInheritances
        {
            get
            {
                System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode in this.Node.Children(typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind))
                {
                    list.Add(Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(this.typedRuleSet, childNode));
                }
                return new Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritances(this.typedRuleSet, list);
            }
        }

        /// <summary>
        /// Creates a link child from this node to the layer's node, with
        /// Structure.ApplyingOfInheritance as the node type and
        /// ApplyingOfInheritance__BaseMonoParentKind as the link field. The new link appears in
        /// ApplyingOfInheritances, and it appears in ApplyingOfInheritances_Tree only if it also
        /// passes that property's Is test.
        /// </summary>
        public  ApplyingOfInheritance InsertApplyingOfInheritance(InheritanceLayer inheritanceLayer)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode = this.Node.InsertChild(typedRuleSet.Structure.ApplyingOfInheritance, typedRuleSet.Structure.ApplyingOfInheritance__BaseMonoParentKind, inheritanceLayer.Node);
            return Norrizo.Ralvivia.TypedRuleSet.ApplyingOfInheritance.New(this.typedRuleSet, childNode);
        }

        /// <summary>
        /// Lists what Node.Children returns for ModeMonoParentKind__BaseMonoParentKind, converted
        /// by the helper below. A new collection is built on every read.
        /// </summary>
        public ModeMonoParentKinds ModeMonoParentKinds
        {
            get 
            {
                return new ModeMonoParentKinds(this.typedRuleSet, this.ModeMonoParentKinds_Convert(Node.Children(typedRuleSet.Structure.ModeMonoParentKind__BaseMonoParentKind)));
            }
        }

        /// <summary>
        /// Casts each node to TreeNode, wraps it with KindNew and casts the wrapper to
        /// ModeMonoParentKind. Either cast throws InvalidCastException on a mismatch, and the list
        /// keeps the order of the input.
        /// </summary>
        private System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.ModeMonoParentKind> ModeMonoParentKinds_Convert(System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.ModeMonoParentKind> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.ModeMonoParentKind>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
            {
                list.Add((Norrizo.Ralvivia.TypedRuleSet.ModeMonoParentKind)_InterfaceManager.KindNew(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
            }
            return list;
        }

        /// <summary>
        /// The single DsetaClass child, wrapped by its own factory. A missing child is passed to
        /// New as read.
        /// </summary>
        public DsetaClass DsetaClass
        {
            get
            {
                // Addressed by the type handle alone, with no key; for this type Node.Child
                // returns a HeapNode rather than a TreeNode or LinkNode.
                Norrizo.Ralvivia.WritableNodeSet.HeapNode childNode = Node.Child(typedRuleSet.Structure.DsetaClass);
                Norrizo.Ralvivia.TypedRuleSet.DsetaClass result = Norrizo.Ralvivia.TypedRuleSet.DsetaClass.New(typedRuleSet, childNode);
                return result;
            }
        }

        /// <summary>
        /// Finds, among this node's children under LinkBetweenModeAndCore__CoreKind, the link keyed
        /// by modeKind.Node. A null modeKind throws NullReferenceException before any lookup.
        /// </summary>
        public LinkBetweenModeAndCore LinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode = Node.Child(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeKind.Node);
            Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore result = Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore.New(typedRuleSet, childNode);
            return result;
        }

        /// <summary>
        /// Every link child under LinkBetweenModeAndCore__CoreKind, wrapped with
        /// LinkBetweenModeAndCore.New and not filtered by type. The _Tree_Tree links further down
        /// come from the same field.
        /// </summary>
        public LinksBetweenModeAndCore LinksBetweenModeAndCoreBeingCoreKind
        {
            get
            {
                System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode in this.Node.Children(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
                {
                    list.Add(Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore.New(this.typedRuleSet, childNode));
                }
                return new Norrizo.Ralvivia.TypedRuleSet.LinksBetweenModeAndCore(this.typedRuleSet, list);
            }
        }

        /// <summary>
        /// Inserts a LinkBetweenModeAndCore link from this node to the mode kind's node under the
        /// CoreKind link field, then wraps the new node.
        /// </summary>
        public LinkBetweenModeAndCore InsertLinkBetweenModeAndCoreBeingCoreKind(ModeKind modeKind)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode = this.Node.InsertChild(typedRuleSet.Structure.LinkBetweenModeAndCore, typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeKind.Node);
            return Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore.New(this.typedRuleSet, childNode);
        }

        /// <summary>
        /// Looks up the PropertyGroup link child under PropertyGroup__Kind whose other end is the
        /// given config's node.
        /// </summary>
        public PropertyGroup PropertyGroup(Config config)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode = Node.Child(typedRuleSet.Structure.PropertyGroup__Kind, config.Node);
            Norrizo.Ralvivia.TypedRuleSet.PropertyGroup result = Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(typedRuleSet, childNode);
            return result;
        }

        /// <summary>
        /// All PropertyGroup links under PropertyGroup__Kind, one per linked config as returned by
        /// Children.
        /// </summary>
        public PropertyGroups PropertyGroups
        {
            get
            {
                System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.PropertyGroup> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.PropertyGroup>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode in this.Node.Children(typedRuleSet.Structure.PropertyGroup__Kind))
                {
                    list.Add(Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(this.typedRuleSet, childNode));
                }
                return new Norrizo.Ralvivia.TypedRuleSet.PropertyGroups(this.typedRuleSet, list);
            }
        }

        /// <summary>
        /// Inserts a PropertyGroup link to config.Node; a null config throws NullReferenceException
        /// before the insert.
        /// </summary>
        public  PropertyGroup InsertPropertyGroup(Config config)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode = this.Node.InsertChild(typedRuleSet.Structure.PropertyGroup, typedRuleSet.Structure.PropertyGroup__Kind, config.Node);
            return Norrizo.Ralvivia.TypedRuleSet.PropertyGroup.New(this.typedRuleSet, childNode);
        }

        /// <summary>
        /// Looks up the ClientAddOnRoleKind link under ClientAddOnRoleKind__Kind keyed by the
        /// add-on's node.
        /// </summary>
        public ClientAddOnRoleKind ClientAddOnRoleKind(ClientAddOn clientAddOn)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode = Node.Child(typedRuleSet.Structure.ClientAddOnRoleKind__Kind, clientAddOn.Node);
            Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind result = Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(typedRuleSet, childNode);
            return result;
        }

        /// <summary>
        /// All ClientAddOnRoleKind links of this kind, in Children order, unfiltered.
        /// </summary>
        public ClientAddOnRoleKinds ClientAddOnRoleKinds
        {
            get
            {
                System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode in this.Node.Children(typedRuleSet.Structure.ClientAddOnRoleKind__Kind))
                {
                    list.Add(Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(this.typedRuleSet, childNode));
                }
                return new Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKinds(this.typedRuleSet, list);
            }
        }

        /// <summary>
        /// Inserts a ClientAddOnRoleKind link from this kind to clientAddOn.Node and wraps it.
        /// </summary>
        public  ClientAddOnRoleKind InsertClientAddOnRoleKind(ClientAddOn clientAddOn)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode = this.Node.InsertChild(typedRuleSet.Structure.ClientAddOnRoleKind, typedRuleSet.Structure.ClientAddOnRoleKind__Kind, clientAddOn.Node);
            return Norrizo.Ralvivia.TypedRuleSet.ClientAddOnRoleKind.New(this.typedRuleSet, childNode);
        }

        /// <summary>
        /// Looks up the PlugInRoleKind link under PlugInRoleKind__Kind keyed by the plug-in's node.
        /// </summary>
        public PlugInRoleKind PlugInRoleKind(PlugIn plugIn)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode = Node.Child(typedRuleSet.Structure.PlugInRoleKind__Kind, plugIn.Node);
            Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind result = Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(typedRuleSet, childNode);
            return result;
        }

        /// <summary>
        /// All PlugInRoleKind links of this kind, wrapped one by one with PlugInRoleKind.New.
        /// </summary>
        public PlugInRoleKinds PlugInRoleKinds
        {
            get
            {
                System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode in this.Node.Children(typedRuleSet.Structure.PlugInRoleKind__Kind))
                {
                    list.Add(Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(this.typedRuleSet, childNode));
                }
                return new Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKinds(this.typedRuleSet, list);
            }
        }

        /// <summary>
        /// Inserts a PlugInRoleKind link from this kind to plugIn.Node.
        /// </summary>
        public  PlugInRoleKind InsertPlugInRoleKind(PlugIn plugIn)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode = this.Node.InsertChild(typedRuleSet.Structure.PlugInRoleKind, typedRuleSet.Structure.PlugInRoleKind__Kind, plugIn.Node);
            return Norrizo.Ralvivia.TypedRuleSet.PlugInRoleKind.New(this.typedRuleSet, childNode);
        }

        /// <summary>
        /// Looks up the PublicRoleKind link under PublicRoleKind__Kind keyed by root.Node.
        /// </summary>
        public PublicRoleKind PublicRoleKind(Root root)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode = Node.Child(typedRuleSet.Structure.PublicRoleKind__Kind, root.Node);
            Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind result = Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(typedRuleSet, childNode);
            return result;
        }

        /// <summary>
        /// All PublicRoleKind links of this kind, in Children order.
        /// </summary>
        public PublicRoleKinds PublicRoleKinds
        {
            get
            {
                System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode in this.Node.Children(typedRuleSet.Structure.PublicRoleKind__Kind))
                {
                    list.Add(Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(this.typedRuleSet, childNode));
                }
                return new Norrizo.Ralvivia.TypedRuleSet.PublicRoleKinds(this.typedRuleSet, list);
            }
        }

        /// <summary>
        /// Inserts a PublicRoleKind link from this kind to root.Node; a null root throws
        /// NullReferenceException.
        /// </summary>
        public  PublicRoleKind InsertPublicRoleKind(Root root)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode = this.Node.InsertChild(typedRuleSet.Structure.PublicRoleKind, typedRuleSet.Structure.PublicRoleKind__Kind, root.Node);
            return Norrizo.Ralvivia.TypedRuleSet.PublicRoleKind.New(this.typedRuleSet, childNode);
        }

        /// <summary>
        /// Tree children of type ConditionalNodeIcon are keyed by an int. This finds the one whose
        /// key equals evaluationOrder.
        /// </summary>
        public ConditionalNodeIcon ConditionalNodeIcon(int evaluationOrder)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode = Node.Child(typedRuleSet.Structure.ConditionalNodeIcon, evaluationOrder);
            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(typedRuleSet, childNode);
        }

        /// <summary>
        /// All ConditionalNodeIcon children, in the order Node.Children yields them; this property
        /// does not sort by evaluationOrder.
        /// </summary>
        public ConditionalNodeIcons ConditionalNodeIcons
        {
            get
            {
                System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode in this.Node.Children(this.typedRuleSet.Structure.ConditionalNodeIcon))
                {
                    list.Add(Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(this.typedRuleSet, childNode));
                }
                return new Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcons(this.typedRuleSet, list);
            }
        }

        /// <summary>
        /// Inserts with a null key and an initial ConditionalNodeIcon__Icon state value. A null
        /// icon stores a null reference instead of throwing, unlike the link inserts above, which
        /// dereference their argument.
        /// </summary>
        public ConditionalNodeIcon InsertConditionalNodeIcon(Icon icon)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode = this.Node.InsertChild(typedRuleSet.Structure.ConditionalNodeIcon, null, new Norrizo.Ralvivia.WritableNodeSet.StateNode(this.TypedRuleSet.Structure.ConditionalNodeIcon__Icon, icon == null ? null : icon.Node));
            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeIcon.New(this.typedRuleSet, childNode);
        }

        /// <summary>
        /// Finds the ConditionalNodeLabelStyle child whose int key equals evaluationOrder.
        /// </summary>
        public ConditionalNodeLabelStyle ConditionalNodeLabelStyle(int evaluationOrder)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode = Node.Child(typedRuleSet.Structure.ConditionalNodeLabelStyle, evaluationOrder);
            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(typedRuleSet, childNode);
        }

        /// <summary>
        /// All ConditionalNodeLabelStyle children, wrapped in Children order.
        /// </summary>
        public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
        {
            get
            {
                System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode in this.Node.Children(this.typedRuleSet.Structure.ConditionalNodeLabelStyle))
                {
                    list.Add(Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(this.typedRuleSet, childNode));
                }
                return new Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyles(this.typedRuleSet, list);
            }
        }

        /// <summary>
        /// Inserts a ConditionalNodeLabelStyle child with a null key and no initial field values.
        /// </summary>
        public  ConditionalNodeLabelStyle InsertConditionalNodeLabelStyle()
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode = this.Node.InsertChild(typedRuleSet.Structure.ConditionalNodeLabelStyle, null);
            return Norrizo.Ralvivia.TypedRuleSet.ConditionalNodeLabelStyle.New(this.typedRuleSet, childNode);
        }

        /// <summary>
        /// Untyped lookup by path among children of the Vertex type handle, wrapped through
        /// _InterfaceManager.VertexNew. The typed lookups below use the same Child call and then
        /// add a null check and an Is test.
        /// </summary>
        public Vertex Vertex(string path)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode = Node.Child(typedRuleSet.Structure.Vertex, path);
            return _InterfaceManager.VertexNew(typedRuleSet, childNode);
        }

        /// <summary>
        /// Every vertex child whatever its concrete type, wrapped through VertexNew; the typed
        /// plural properties below are filtered subsets of this list.
        /// </summary>
        public Vertices Vertices
        {
            get
            {
                System.Collections.Generic.List<Vertex> vertexList = new System.Collections.Generic.List<Vertex>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode in this.Node.Children(this.typedRuleSet.Structure.Vertex))
                {
                    vertexList.Add(_InterfaceManager.VertexNew(this.typedRuleSet, childNode));
                }
                return new Vertices(this.typedRuleSet, vertexList);
            }
        }

        /// <summary>
        /// Delegates to InsertTreeWayVertex, so a way vertex inserted here is a TreeWayVertex,
        /// returned as WayVertex through an implicit conversion.
        /// </summary>
        public WayVertex InsertWayVertex(string path)
        {
            return InsertTreeWayVertex(path);
        }

        /// <summary>
        /// Delegates to InsertTreeGuiVertex, so the inserted GUI vertex is a TreeGuiVertex that
        /// refers to the given way vertex.
        /// </summary>
        public GuiVertex InsertGuiVertex(string path, WayVertex referencedWayVertex)
        {
            return InsertTreeGuiVertex(path, referencedWayVertex);
        }

        /// <summary>
        /// Returns null both when no child has this path and when the child at this path is a
        /// vertex of another type, so a null result does not show that the path is free.
        /// </summary>
        public WayVertex WayVertex(string path)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode = Node.Child(typedRuleSet.Structure.Vertex, path);
            // The null check comes first so that Is is never called on a missing child.
            if (childNode != null && childNode.Is(typedRuleSet.Structure.WayVertex))
            {
                return (WayVertex)_InterfaceManager.VertexNew(typedRuleSet, childNode);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Filters the Vertex children by Is(WayVertex) and casts each VertexNew wrapper to
        /// WayVertex.
        /// </summary>
        public WayVertices WayVertices
        {
            get
            {
                System.Collections.Generic.List<WayVertex> wayVertexList = new System.Collections.Generic.List<WayVertex>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode in this.Node.Children(this.typedRuleSet.Structure.Vertex))
                {
                    if (childNode.Is(typedRuleSet.Structure.WayVertex))
                    {
                        wayVertexList.Add((WayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, childNode));
                    }
                }
                return new WayVertices(this.typedRuleSet, wayVertexList);
            }
        }

        /// <summary>
        /// Same lookup as WayVertex, with the Is test against GuiVertex; a vertex of another type
        /// at this path gives null.
        /// </summary>
        public GuiVertex GuiVertex(string path)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (childNode != null && childNode.Is(typedRuleSet.Structure.GuiVertex))
            {
                return (GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, childNode);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The Vertex children whose Is test against GuiVertex passes, in Children order.
        /// </summary>
        public GuiVertices GuiVertices
        {
            get
            {
                System.Collections.Generic.List<GuiVertex> guiVertexList = new System.Collections.Generic.List<GuiVertex>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode in this.Node.Children(this.typedRuleSet.Structure.Vertex))
                {
                    if (childNode.Is(typedRuleSet.Structure.GuiVertex))
                    {
                        guiVertexList.Add((GuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, childNode));
                    }
                }
                return new GuiVertices(this.typedRuleSet, guiVertexList);
            }
        }

        /// <summary>
        /// Looks up the View link under View__Kind keyed by wayVertex.Node. TreeView below searches
        /// the same link field.
        /// </summary>
        public View View(WayVertex wayVertex)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode = Node.Child(typedRuleSet.Structure.View__Kind, wayVertex.Node);
            Norrizo.Ralvivia.TypedRuleSet.View result = Norrizo.Ralvivia.TypedRuleSet.View.New(typedRuleSet, childNode);
            return result;
        }

        /// <summary>
        /// All links under View__Kind, wrapped as View without any type filter, so it also includes
        /// the links that TreeViews returns.
        /// </summary>
        public Views Views
        {
            get
            {
                System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.View> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.View>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode in this.Node.Children(typedRuleSet.Structure.View__Kind))
                {
                    list.Add(Norrizo.Ralvivia.TypedRuleSet.View.New(this.typedRuleSet, childNode));
                }
                return new Norrizo.Ralvivia.TypedRuleSet.Views(this.typedRuleSet, list);
            }
        }

        /// <summary>
        /// Inserts a View link of the general View type to the way vertex's node.
        /// </summary>
        public  View InsertView(WayVertex wayVertex)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode = this.Node.InsertChild(typedRuleSet.Structure.View, typedRuleSet.Structure.View__Kind, wayVertex.Node);
            return Norrizo.Ralvivia.TypedRuleSet.View.New(this.typedRuleSet, childNode);
        }

        /// <summary>
        /// Addressed by its type handle alone, with no key, and returned as an OnlyNode that is
        /// wrapped by InsertingIncomingEvent.New.
        /// </summary>
        public InsertingIncomingEvent InsertingIncomingEvent
        {
            get
            {
                Norrizo.Ralvivia.WritableNodeSet.OnlyNode childNode = Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
                Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent result = Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(typedRuleSet, childNode);
                return result;
            }
        }

        /// <summary>
        /// Inserts the InsertingIncomingEvent child, passing no key and no initial values.
        /// </summary>
        public  InsertingIncomingEvent InsertInsertingIncomingEvent()
        {
            Norrizo.Ralvivia.WritableNodeSet.OnlyNode childNode = this.Node.InsertChild(typedRuleSet.Structure.InsertingIncomingEvent);
            return Norrizo.Ralvivia.TypedRuleSet.InsertingIncomingEvent.New(this.typedRuleSet, childNode);
        }

        /// <summary>
        /// Same keyless lookup as InsertingIncomingEvent, for the DeletingIncomingEvent type
        /// handle.
        /// </summary>
        public DeletingIncomingEvent DeletingIncomingEvent
        {
            get
            {
                Norrizo.Ralvivia.WritableNodeSet.OnlyNode childNode = Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
                Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent result = Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(typedRuleSet, childNode);
                return result;
            }
        }

        /// <summary>
        /// Inserts the DeletingIncomingEvent child with no initial values.
        /// </summary>
        public  DeletingIncomingEvent InsertDeletingIncomingEvent()
        {
            Norrizo.Ralvivia.WritableNodeSet.OnlyNode childNode = this.Node.InsertChild(typedRuleSet.Structure.DeletingIncomingEvent);
            return Norrizo.Ralvivia.TypedRuleSet.DeletingIncomingEvent.New(this.typedRuleSet, childNode);
        }

        /// <summary>
        /// Keyless lookup of the UpdatingIncomingEvent child, returned as an OnlyNode.
        /// </summary>
        public UpdatingIncomingEvent UpdatingIncomingEvent
        {
            get
            {
                Norrizo.Ralvivia.WritableNodeSet.OnlyNode childNode = Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
                Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent result = Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(typedRuleSet, childNode);
                return result;
            }
        }

        /// <summary>
        /// Inserts the UpdatingIncomingEvent child with no initial values.
        /// </summary>
        public  UpdatingIncomingEvent InsertUpdatingIncomingEvent()
        {
            Norrizo.Ralvivia.WritableNodeSet.OnlyNode childNode = this.Node.InsertChild(typedRuleSet.Structure.UpdatingIncomingEvent);
            return Norrizo.Ralvivia.TypedRuleSet.UpdatingIncomingEvent.New(this.typedRuleSet, childNode);
        }

        /// <summary>
        /// Looks up the OneToOneEvaluator link under OneToOneEvaluator__Kind keyed by the action's
        /// node.
        /// </summary>
        public OneToOneEvaluator OneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode = Node.Child(typedRuleSet.Structure.OneToOneEvaluator__Kind, insertingUpdatingOutgoingNodeAction.Node);
            Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator result = Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(typedRuleSet, childNode);
            return result;
        }

        /// <summary>
        /// All OneToOneEvaluator links of this kind, in Children order.
        /// </summary>
        public OneToOneEvaluators OneToOneEvaluators
        {
            get
            {
                System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode in this.Node.Children(typedRuleSet.Structure.OneToOneEvaluator__Kind))
                {
                    list.Add(Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(this.typedRuleSet, childNode));
                }
                return new Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluators(this.typedRuleSet, list);
            }
        }

        /// <summary>
        /// Inserts a OneToOneEvaluator link to the action's node; a null action throws
        /// NullReferenceException.
        /// </summary>
        public  OneToOneEvaluator InsertOneToOneEvaluator(InsertingUpdatingOutgoingNodeAction insertingUpdatingOutgoingNodeAction)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode = this.Node.InsertChild(typedRuleSet.Structure.OneToOneEvaluator, typedRuleSet.Structure.OneToOneEvaluator__Kind, insertingUpdatingOutgoingNodeAction.Node);
            return Norrizo.Ralvivia.TypedRuleSet.OneToOneEvaluator.New(this.typedRuleSet, childNode);
        }

        /// <summary>
        /// Printing children are keyed by their name string; this finds the one with the given
        /// name.
        /// </summary>
        public Printing Printing(string name)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode = Node.Child(typedRuleSet.Structure.Printing, name);
            return Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, childNode);
        }

        /// <summary>
        /// All Printing children, wrapped with Printing.New in Children order.
        /// </summary>
        public Printings Printings
        {
            get
            {
                System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.Printing> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.Printing>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode in this.Node.Children(this.typedRuleSet.Structure.Printing))
                {
                    list.Add(Norrizo.Ralvivia.TypedRuleSet.Printing.New(this.typedRuleSet, childNode));
                }
                return new Norrizo.Ralvivia.TypedRuleSet.Printings(this.typedRuleSet, list);
            }
        }

        /// <summary>
        /// Creates the Printing child keyed by name and sets Printing__GeneratedFileSuffix and
        /// Printing__FileName in the same InsertChild call through FieldValue pairs, rather than
        /// through the wrapper afterwards. Null strings are passed on as given.
        /// </summary>
        public Printing InsertPrinting(string name, string generatedFileSuffix, string fileName)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode = Node.InsertChild(typedRuleSet.Structure.Printing,
            name,
            new Norrizo.Ralvivia.WritableNodeSet.FieldValue(this.TypedRuleSet.Structure.Printing__GeneratedFileSuffix, generatedFileSuffix),
            new Norrizo.Ralvivia.WritableNodeSet.FieldValue(this.TypedRuleSet.Structure.Printing__FileName, fileName));
            return Norrizo.Ralvivia.TypedRuleSet.Printing.New(typedRuleSet, childNode);
        }

        /// <summary>
        /// Lists what Node.Children returns for the KeyKind__KeyParentKind field, converted by the
        /// helper below; a new collection is built on every read.
        /// </summary>
        public KeyKinds ChildKeyKinds
        {
            get 
            {
                return new KeyKinds(this.typedRuleSet, this.ChildKeyKinds_Convert(Node.Children(typedRuleSet.Structure.KeyKind__KeyParentKind)));
            }
        }

        /// <summary>
        /// Casts each node to TreeNode and wraps it with KeyKind.New; a node of another type throws
        /// InvalidCastException.
        /// </summary>
        private System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.KeyKind> ChildKeyKinds_Convert(System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.KeyKind> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.KeyKind>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
            {
                list.Add(KeyKind.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
            }
            return list;
        }

        /// <summary>
        /// Enumerates MonoParentKind__ParentKind, the same field that ParentKind reads and writes,
        /// here from this node's side.
        /// </summary>
        public MonoParentKinds ChildMonoParentKinds
        {
            get 
            {
                return new MonoParentKinds(this.typedRuleSet, this.ChildMonoParentKinds_Convert(Node.Children(typedRuleSet.Structure.MonoParentKind__ParentKind)));
            }
        }

        /// <summary>
        /// Casts each node to TreeNode, wraps it with KindNew and narrows the wrapper to
        /// MonoParentKind; either cast throws on a mismatch.
        /// </summary>
        private System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.MonoParentKind> ChildMonoParentKinds_Convert(System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.MonoParentKind> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.MonoParentKind>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
            {
                list.Add((Norrizo.Ralvivia.TypedRuleSet.MonoParentKind)_InterfaceManager.KindNew(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
            }
            return list;
        }

        /// <summary>
        /// Lists what Node.Children returns for State__StateParentKind, each wrapped as a State.
        /// </summary>
        public States ReferringChildStates
        {
            get 
            {
                return new States(this.typedRuleSet, this.ReferringChildStates_Convert(Node.Children(typedRuleSet.Structure.State__StateParentKind)));
            }
        }

        /// <summary>
        /// Each node is cast to TreeNode before State.New; the order of the input is kept.
        /// </summary>
        private System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.State> ReferringChildStates_Convert(System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.State> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.State>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
            {
                list.Add(State.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
            }
            return list;
        }

        /// <summary>
        /// Lists what Node.Children returns for NodeGetter__ReturnedKind, each wrapped as a
        /// NodeGetter.
        /// </summary>
        public NodeGetters NodeGetters_By_Returned
        {
            get 
            {
                return new NodeGetters(this.typedRuleSet, this.NodeGetters_By_Returned_Convert(Node.Children(typedRuleSet.Structure.NodeGetter__ReturnedKind)));
            }
        }

        /// <summary>
        /// Casts to TreeNode and wraps each node with NodeGetter.New.
        /// </summary>
        private System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.NodeGetter> NodeGetters_By_Returned_Convert(System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.NodeGetter> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.NodeGetter>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
            {
                list.Add(NodeGetter.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
            }
            return list;
        }

        /// <summary>
        /// Lists what Node.Children returns for SqlFunction__SourceKind, each wrapped as a
        /// SqlFunction.
        /// </summary>
        public SqlFunctions SqlFunctions_By_Source
        {
            get 
            {
                return new SqlFunctions(this.typedRuleSet, this.SqlFunctions_By_Source_Convert(Node.Children(typedRuleSet.Structure.SqlFunction__SourceKind)));
            }
        }

        /// <summary>
        /// Casts to TreeNode and wraps each node with SqlFunction.New.
        /// </summary>
        private System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.SqlFunction> SqlFunctions_By_Source_Convert(System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.SqlFunction> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.SqlFunction>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
            {
                list.Add(SqlFunction.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
            }
            return list;
        }

        /// <summary>
        /// Lists what Node.Children returns for OutgoingNodeAction__TargetKind, each wrapped as an
        /// OutgoingNodeAction.
        /// </summary>
        public OutgoingNodeActions OutgoingNodeActions_By_Target
        {
            get 
            {
                return new OutgoingNodeActions(this.typedRuleSet, this.OutgoingNodeActions_By_Target_Convert(Node.Children(typedRuleSet.Structure.OutgoingNodeAction__TargetKind)));
            }
        }

        /// <summary>
        /// Casts to TreeNode and wraps each node with OutgoingNodeAction.New.
        /// </summary>
        private System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.OutgoingNodeAction> OutgoingNodeActions_By_Target_Convert(System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.OutgoingNodeAction> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.OutgoingNodeAction>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
            {
                list.Add(OutgoingNodeAction.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.TreeNode)kindNode));
            }
            return list;
        }

        /// <summary>
        /// Lists what Node.Children returns for WayBuilder__ParameterKind, each wrapped as a
        /// WayBuilder.
        /// </summary>
        public WayBuilders WayBuilders_By_Parameter
        {
            get 
            {
                return new WayBuilders(this.typedRuleSet, this.WayBuilders_By_Parameter_Convert(Node.Children(typedRuleSet.Structure.WayBuilder__ParameterKind)));
            }
        }

        /// <summary>
        /// Unlike the other helpers, this one casts to OnlyNode, which WayBuilder.New takes; a
        /// TreeNode or other node type here would throw InvalidCastException.
        /// </summary>
        private System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.WayBuilder> WayBuilders_By_Parameter_Convert(System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.WayBuilder> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.WayBuilder>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
            {
                list.Add(WayBuilder.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)kindNode));
            }
            return list;
        }

        /// <summary>
        /// Lists what Node.Children returns for GuiWayBuilder__ParameterKind, each wrapped as a
        /// GuiWayBuilder.
        /// </summary>
        public GuiWayBuilders GuiWayBuilders_By_Parameter
        {
            get 
            {
                return new GuiWayBuilders(this.typedRuleSet, this.GuiWayBuilders_By_Parameter_Convert(Node.Children(typedRuleSet.Structure.GuiWayBuilder__ParameterKind)));
            }
        }

        /// <summary>
        /// Also casts to OnlyNode, matching GuiWayBuilder.New.
        /// </summary>
        private System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.GuiWayBuilder> GuiWayBuilders_By_Parameter_Convert(System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.GuiWayBuilder> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.GuiWayBuilder>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
            {
                list.Add(GuiWayBuilder.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)kindNode));
            }
            return list;
        }

        /// <summary>
        /// Lists what Node.Children returns for KeyKindConstraint__KeyParentKind, each wrapped as a
        /// KeyKindConstraint.
        /// </summary>
        public KeyKindConstraints ChildKeyKindConstraints
        {
            get 
            {
                return new KeyKindConstraints(this.typedRuleSet, this.ChildKeyKindConstraints_Convert(Node.Children(typedRuleSet.Structure.KeyKindConstraint__KeyParentKind)));
            }
        }

        /// <summary>
        /// Casts to LinkNode, which KeyKindConstraint.New takes.
        /// </summary>
        private System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.KeyKindConstraint> ChildKeyKindConstraints_Convert(System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.KeyKindConstraint> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.KeyKindConstraint>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
            {
                list.Add(KeyKindConstraint.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.LinkNode)kindNode));
            }
            return list;
        }

        /// <summary>
        /// Path lookup among the Vertex children that returns null unless the child's Is test
        /// against MonoParentWayVertex passes.
        /// </summary>
        public MonoParentWayVertex MonoParentWayVertex(string path)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (childNode != null && childNode.Is(typedRuleSet.Structure.MonoParentWayVertex))
            {
                return (MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, childNode);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The Vertex children whose Is test against MonoParentWayVertex passes, cast from their
        /// VertexNew wrappers.
        /// </summary>
        public MonoParentWayVertices MonoParentWayVertices
        {
            get
            {
                System.Collections.Generic.List<MonoParentWayVertex> monoParentWayVertexList = new System.Collections.Generic.List<MonoParentWayVertex>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode in this.Node.Children(this.typedRuleSet.Structure.Vertex))
                {
                    if (childNode.Is(typedRuleSet.Structure.MonoParentWayVertex))
                    {
                        monoParentWayVertexList.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, childNode));
                    }
                }
                return new MonoParentWayVertices(this.typedRuleSet, monoParentWayVertexList);
            }
        }

        /// <summary>
        /// Delegates to InsertTreeWayVertex, so the inserted vertex is a TreeWayVertex, returned
        /// here as a MonoParentWayVertex.
        /// </summary>
        public MonoParentWayVertex InsertMonoParentWayVertex(string path)
        {
            return InsertTreeWayVertex(path);
        }

        /// <summary>
        /// Path lookup with the Is test against MonoParentGuiVertex; a missing child or another
        /// type gives null.
        /// </summary>
        public MonoParentGuiVertex MonoParentGuiVertex(string path)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (childNode != null && childNode.Is(typedRuleSet.Structure.MonoParentGuiVertex))
            {
                return (MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, childNode);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The Vertex children whose Is test against MonoParentGuiVertex passes.
        /// </summary>
        public MonoParentGuiVertices MonoParentGuiVertices
        {
            get
            {
                System.Collections.Generic.List<MonoParentGuiVertex> monoParentGuiVertexList = new System.Collections.Generic.List<MonoParentGuiVertex>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode in this.Node.Children(this.typedRuleSet.Structure.Vertex))
                {
                    if (childNode.Is(typedRuleSet.Structure.MonoParentGuiVertex))
                    {
                        monoParentGuiVertexList.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, childNode));
                    }
                }
                return new MonoParentGuiVertices(this.typedRuleSet, monoParentGuiVertexList);
            }
        }

        /// <summary>
        /// Delegates to InsertTreeGuiVertex, so the result is a TreeGuiVertex returned as a
        /// MonoParentGuiVertex.
        /// </summary>
        public MonoParentGuiVertex InsertMonoParentGuiVertex(string path, WayVertex referencedWayVertex)
        {
            return InsertTreeGuiVertex(path, referencedWayVertex);
        }

        /// <summary>
        /// Path lookup with the Is test against MonoParentVertex.
        /// </summary>
        public MonoParentVertex MonoParentVertex(string path)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (childNode != null && childNode.Is(typedRuleSet.Structure.MonoParentVertex))
            {
                return (MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, childNode);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The Vertex children whose Is test against MonoParentVertex passes. There is no matching
        /// insert method for this type.
        /// </summary>
        public MonoParentVertices MonoParentVertices
        {
            get
            {
                System.Collections.Generic.List<MonoParentVertex> monoParentVertexList = new System.Collections.Generic.List<MonoParentVertex>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode in this.Node.Children(this.typedRuleSet.Structure.Vertex))
                {
                    if (childNode.Is(typedRuleSet.Structure.MonoParentVertex))
                    {
                        monoParentVertexList.Add((MonoParentVertex)_InterfaceManager.VertexNew(this.typedRuleSet, childNode));
                    }
                }
                return new MonoParentVertices(this.typedRuleSet, monoParentVertexList);
            }
        }

        /// <summary>
        /// Keyless lookup of the KeyUpdatingIncomingEvent child, returned as an OnlyNode.
        /// </summary>
        public KeyUpdatingIncomingEvent KeyUpdatingIncomingEvent
        {
            get
            {
                Norrizo.Ralvivia.WritableNodeSet.OnlyNode childNode = Node.Child(typedRuleSet.Structure.KeyUpdatingIncomingEvent);
                Norrizo.Ralvivia.TypedRuleSet.KeyUpdatingIncomingEvent result = Norrizo.Ralvivia.TypedRuleSet.KeyUpdatingIncomingEvent.New(typedRuleSet, childNode);
                return result;
            }
        }

        /// <summary>
        /// Inserts the KeyUpdatingIncomingEvent child with no key and no initial values.
        /// </summary>
        public  KeyUpdatingIncomingEvent InsertKeyUpdatingIncomingEvent()
        {
            Norrizo.Ralvivia.WritableNodeSet.OnlyNode childNode = this.Node.InsertChild(typedRuleSet.Structure.KeyUpdatingIncomingEvent);
            return Norrizo.Ralvivia.TypedRuleSet.KeyUpdatingIncomingEvent.New(this.typedRuleSet, childNode);
        }

        /// <summary>
        /// Same link field and key as LinkBetweenModeAndCoreBeingCoreKind, keyed here by
        /// modeTreeKind.Node, but wrapped with the _Tree_Tree factory and with no Is test.
        /// </summary>
        public LinkBetweenModeAndCore_Tree_Tree LinkBetweenModeAndCore_Tree_TreeBeingCoreTreeKind(ModeTreeKind modeTreeKind)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode = Node.Child(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind, modeTreeKind.Node);
            Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_Tree_Tree result = Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_Tree_Tree.New(typedRuleSet, childNode);
            return result;
        }

        /// <summary>
        /// Links under LinkBetweenModeAndCore__CoreKind kept only when their Is test against
        /// LinkBetweenModeAndCore_Tree_Tree passes, so this is a subset of
        /// LinksBetweenModeAndCoreBeingCoreKind.
        /// </summary>
        public LinksBetweenModeAndCore_Tree_Tree LinksBetweenModeAndCore_Tree_TreeBeingCoreTreeKind
        {
            get
            {
                System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_Tree_Tree> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_Tree_Tree>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode in this.Node.Children(typedRuleSet.Structure.LinkBetweenModeAndCore__CoreKind))
                {
                    if (childNode.Is(typedRuleSet.Structure.LinkBetweenModeAndCore_Tree_Tree))
                    {
                        list.Add(Norrizo.Ralvivia.TypedRuleSet.LinkBetweenModeAndCore_Tree_Tree.New(this.typedRuleSet, childNode));
                    }
                }
                return new Norrizo.Ralvivia.TypedRuleSet.LinksBetweenModeAndCore_Tree_Tree(this.typedRuleSet, list);
            }
        }

        /// <summary>
        /// Path lookup with the Is test against TreeWayVertex. It wraps with TreeWayVertex.New
        /// directly rather than through _InterfaceManager.VertexNew.
        /// </summary>
        public TreeWayVertex TreeWayVertex(string path)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (childNode != null && childNode.Is(typedRuleSet.Structure.TreeWayVertex))
            {
                return Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(typedRuleSet, childNode);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The Vertex children whose Is test against TreeWayVertex passes, each wrapped with
        /// TreeWayVertex.New.
        /// </summary>
        public TreeWayVertices TreeWayVertices
        {
            get
            {
                System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode in this.Node.Children(this.typedRuleSet.Structure.Vertex))
                {
                    if (childNode.Is(typedRuleSet.Structure.TreeWayVertex))
                    {
                        list.Add(Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(this.typedRuleSet, childNode));
                    }
                }
                return new Norrizo.Ralvivia.TypedRuleSet.TreeWayVertices(this.typedRuleSet, list);
            }
        }

        /// <summary>
        /// The one place in this class where way vertices are created: InsertWayVertex and
        /// InsertMonoParentWayVertex both call it. It inserts a TreeWayVertex child keyed by path
        /// with no other initial values.
        /// </summary>
        public  TreeWayVertex InsertTreeWayVertex(string path)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode = this.Node.InsertChild(typedRuleSet.Structure.TreeWayVertex, path);
            return Norrizo.Ralvivia.TypedRuleSet.TreeWayVertex.New(this.typedRuleSet, childNode);
        }

        /// <summary>
        /// Path lookup with the Is test against TreeGuiVertex, wrapped with TreeGuiVertex.New
        /// directly.
        /// </summary>
        public TreeGuiVertex TreeGuiVertex(string path)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (childNode != null && childNode.Is(typedRuleSet.Structure.TreeGuiVertex))
            {
                return Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(typedRuleSet, childNode);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The Vertex children whose Is test against TreeGuiVertex passes.
        /// </summary>
        public TreeGuiVertices TreeGuiVertices
        {
            get
            {
                System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode in this.Node.Children(this.typedRuleSet.Structure.Vertex))
                {
                    if (childNode.Is(typedRuleSet.Structure.TreeGuiVertex))
                    {
                        list.Add(Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(this.typedRuleSet, childNode));
                    }
                }
                return new Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertices(this.typedRuleSet, list);
            }
        }

        /// <summary>
        /// The one place in this class where GUI vertices are created, shared by InsertGuiVertex
        /// and InsertMonoParentGuiVertex. It sets GuiVertex__ReferencedWayVertex as part of the
        /// insert; a null way vertex stores a null reference instead of throwing.
        /// </summary>
        public  TreeGuiVertex InsertTreeGuiVertex(string path, WayVertex referencedWayVertex)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode = this.Node.InsertChild(typedRuleSet.Structure.TreeGuiVertex, path, new Norrizo.Ralvivia.WritableNodeSet.StateNode(this.TypedRuleSet.Structure.GuiVertex__ReferencedWayVertex, referencedWayVertex == null ? null : referencedWayVertex.Node));
            return Norrizo.Ralvivia.TypedRuleSet.TreeGuiVertex.New(this.typedRuleSet, childNode);
        }

        /// <summary>
        /// Path lookup with the Is test against TreeVertex, cast from the VertexNew wrapper.
        /// </summary>
        public TreeVertex TreeVertex(string path)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode = Node.Child(typedRuleSet.Structure.Vertex, path);
            if (childNode != null && childNode.Is(typedRuleSet.Structure.TreeVertex))
            {
                return (TreeVertex)_InterfaceManager.VertexNew(typedRuleSet, childNode);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// The Vertex children whose Is test against TreeVertex passes.
        /// </summary>
        public TreeVertices TreeVertices
        {
            get
            {
                System.Collections.Generic.List<TreeVertex> treeVertexList = new System.Collections.Generic.List<TreeVertex>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode childNode in this.Node.Children(this.typedRuleSet.Structure.Vertex))
                {
                    if (childNode.Is(typedRuleSet.Structure.TreeVertex))
                    {
                        treeVertexList.Add((TreeVertex)_InterfaceManager.VertexNew(this.typedRuleSet, childNode));
                    }
                }
                return new TreeVertices(this.typedRuleSet, treeVertexList);
            }
        }

        /// <summary>
        /// Same View__Kind link lookup as View, keyed by treeWayVertex.Node and wrapped with
        /// TreeView.New, with no Is test.
        /// </summary>
        public TreeView TreeView(TreeWayVertex treeWayVertex)
        {
            Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode = Node.Child(typedRuleSet.Structure.View__Kind, treeWayVertex.Node);
            Norrizo.Ralvivia.TypedRuleSet.TreeView result = Norrizo.Ralvivia.TypedRuleSet.TreeView.New(typedRuleSet, childNode);
            return result;
        }

        /// <summary>
        /// Links under View__Kind kept only when their Is test against TreeView passes, a subset of
        /// Views.
        /// </summary>
        public TreeViews TreeViews
        {
            get
            {
                System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.TreeView> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.TreeView>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.LinkNode childNode in this.Node.Children(typedRuleSet.Structure.View__Kind))
                {
                    if (childNode.Is(typedRuleSet.Structure.TreeView))
                    {
                        list.Add(Norrizo.Ralvivia.TypedRuleSet.TreeView.New(this.typedRuleSet, childNode));
                    }
                }
                return new Norrizo.Ralvivia.TypedRuleSet.TreeViews(this.typedRuleSet, list);
            }
        }

        /// <summary>
        /// Lists what Node.Children returns for SqlFunctionReader__TargetTreeKind, each wrapped as
        /// a SqlFunctionReader.
        /// </summary>
        public SqlFunctionsReader SqlFunctionsReader_By_Target
        {
            get 
            {
                return new SqlFunctionsReader(this.typedRuleSet, this.SqlFunctionsReader_By_Target_Convert(Node.Children(typedRuleSet.Structure.SqlFunctionReader__TargetTreeKind)));
            }
        }

        /// <summary>
        /// Casts each node to HeapNode, which SqlFunctionReader.New takes; a node of another type
        /// throws InvalidCastException.
        /// </summary>
        private System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.SqlFunctionReader> SqlFunctionsReader_By_Target_Convert(System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.SqlFunctionReader> list = new System.Collections.Generic.List<Norrizo.Ralvivia.TypedRuleSet.SqlFunctionReader>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
            {
                list.Add(SqlFunctionReader.New(typedRuleSet, (Norrizo.Ralvivia.WritableNodeSet.HeapNode)kindNode));
            }
            return list;
        }
    }
}
