namespace Norrizo.Ralvivia.TypedRuleSet
{
    using Norrizo.Ralvivia.WritableNodeSet;
    
    //===========================================================================
    // STATE     : StateColumn;
    //---------------------------------------------------------------------------
    public class StateColumn : PropertyColumn
    {

        //-----------------------------------------------------------------------
        // Protected constructor
        // This constructor is used by StateColumn to create an instance of this class
        protected StateColumn(TypedRuleSet typedRuleSet
            , LinkNode stateColumnLinkNode
            ) : base(typedRuleSet, stateColumnLinkNode)
        {
        }

        //-----------------------------------------------------------------------
        // Semi-static method for creating an instance of this class or a derived one
        // Returns null if stateColumnLinkNode is null
        // Throws an ArgumentException if stateColumnLinkNode is not a LinkNode for a node
        // of a StateColumn or of a class derived from a StateColumn
        // This method is invoked by derived classes to create instances of this class
        internal static StateColumn New(TypedRuleSet typedRuleSet
            , LinkNode stateColumnLinkNode
            )
        {
            // A missing link node maps to a null StateColumn.
            if (stateColumnLinkNode == null)
            {
                return null;
            }
            // Only StateColumn links and types derived from it are accepted; any other LinkNode
            // throws below.
            if (stateColumnLinkNode.Is(typedRuleSet.Structure.StateColumn))
            {
                return new StateColumn(typedRuleSet, stateColumnLinkNode);
            }

            throw new System.ArgumentException("Unexpected type of LinkNode.");
        }


        //---------------------------------------------------------------------------
        // State Tool
        public State State
        {
            get
            {
                // The column's target is the key node of PropertyColumn__Property, read here as a
                // State.
                TreeNode treeNode = this.LinkNode.KeyNode(typedRuleSet.Structure.PropertyColumn__Property);

                State atState = State.New(typedRuleSet, treeNode);

                return atState;
            }
        }

        //---------------------------------------------------------------------------
        // Attribute Tool
        public Attribute Attribute
        {
            get
            {
                // Reads the same key node as State, wrapped as an Attribute; which of the two
                // succeeds depends on the kind of that node.
                TreeNode treeNode = this.LinkNode.KeyNode(typedRuleSet.Structure.PropertyColumn__Property);

                Attribute atAttribute = Attribute.New(typedRuleSet, treeNode);

                return atAttribute;
            }
        }

        //---------------------------------------------------------------------------
        // Property WrappingWayVertex
        public WayVertex WrappingWayVertex
        {
            get
            {
                TreeNode treeNode = this.LinkNode[typedRuleSet.Structure.StateColumn__WrappingWayVertex];
                
                // The vertex factory picks the concrete type; the cast throws InvalidCastException
                // if it returns a vertex that is not a WayVertex.
                WayVertex to = (WayVertex)_InterfaceManager.VertexNew(typedRuleSet, treeNode);

                return to;
            }
            set
            {
                // Null clears the wrapping vertex link; otherwise the vertex's node is stored.
                if (value == null)
                {
                    this.LinkNode[typedRuleSet.Structure.StateColumn__WrappingWayVertex, typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.LinkNode[typedRuleSet.Structure.StateColumn__WrappingWayVertex, typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        //---------------------------------------------------------------------------
        // Property AlternativeNodeLabel
        public string AlternativeNodeLabel
        {
            get
            {
                return this.LinkNode[typedRuleSet.Structure.StateColumn__AlternativeNodeLabel];
            }
            set
            {
                this.LinkNode[typedRuleSet.Structure.StateColumn__AlternativeNodeLabel, typedRuleSet.RoleNode] = value;
            }
        }

        //---------------------------------------------------------------------------
        // Property TextFilteringEnabled
        /// <summary>
        /// True to generate a simple text filter.
        /// </summary>
        public bool TextFilteringEnabled
        {
            get
            {
                // The stored value converts implicitly to bool; when true the column gets a simple
                // text filter.
                return this.LinkNode[typedRuleSet.Structure.StateColumn__TextFilteringEnabled];
            }
            set
            {
                this.LinkNode[typedRuleSet.Structure.StateColumn__TextFilteringEnabled, typedRuleSet.RoleNode] = value;
            }
        }

        //---------------------------------------------------------------------------
        // Property FilteringCondition
        /// <summary>
        /// A LINQ expression that defines the selectable instances. The expression has to conclude with a filter of the dset instances involved : from s in states where ....
        /// </summary>
        public string FilteringCondition
        {
            get
            {
                // Kept as raw text; it is not parsed or checked here.
                return this.LinkNode[typedRuleSet.Structure.StateColumn__FilteringCondition];
            }
            set
            {
                this.LinkNode[typedRuleSet.Structure.StateColumn__FilteringCondition, typedRuleSet.RoleNode] = value;
            }
        }

        //---------------------------------------------------------------------------
        // Property SelectableNodes
        /// <summary>
        /// A LINQ expression that defines the selectable instances. The expression has to conclude with a filter of the dset instances involved : from s in states where ....
        /// </summary>
        public string SelectableNodes
        {
            get
            {
                // Holds an expression string like FilteringCondition, in its own separate
                // attribute.
                return this.LinkNode[typedRuleSet.Structure.StateColumn__SelectableNodes];
            }
            set
            {
                this.LinkNode[typedRuleSet.Structure.StateColumn__SelectableNodes, typedRuleSet.RoleNode] = value;
            }
        }

        //---------------------------------------------------------------------------
        // Property ComboBoxBehavior
        public ComboBoxBehavior ComboBoxBehavior
        {
            get
            {
                TreeNode treeNode = this.LinkNode[typedRuleSet.Structure.StateColumn__ComboBoxBehavior];
                
                // Fully qualified because the property is named ComboBoxBehavior and would hide
                // the type name inside this class.
                ComboBoxBehavior to = Norrizo.Ralvivia.TypedRuleSet.ComboBoxBehavior.New(typedRuleSet, treeNode);

                return to;
            }
            set
            {
                if (value == null)
                {
                    this.LinkNode[typedRuleSet.Structure.StateColumn__ComboBoxBehavior, typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.LinkNode[typedRuleSet.Structure.StateColumn__ComboBoxBehavior, typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        //---------------------------------------------------------------------------
        // Property ShowIcon
        public bool ShowIcon
        {
            get
            {
                return this.LinkNode[typedRuleSet.Structure.StateColumn__ShowIcon];
            }
            set
            {
                this.LinkNode[typedRuleSet.Structure.StateColumn__ShowIcon, typedRuleSet.RoleNode] = value;
            }
        }

        //---------------------------------------------------------------------------
        // Property AlphabeticalSorting
        public bool AlphabeticalSorting
        {
            get
            {
                // When true, entries are sorted alphabetically.
                return this.LinkNode[typedRuleSet.Structure.StateColumn__AlphabeticalSorting];
            }
            set
            {
                this.LinkNode[typedRuleSet.Structure.StateColumn__AlphabeticalSorting, typedRuleSet.RoleNode] = value;
            }
        }

        //---------------------------------------------------------------------------
        // Property SortByDataTypeGetter
        public DataTypeGetter SortByDataTypeGetter
        {
            get
            {
                // An unset getter link reads as null through DataTypeGetter.New.
                TreeNode treeNode = this.LinkNode[typedRuleSet.Structure.StateColumn__SortByDataTypeGetter];
                
                DataTypeGetter to = DataTypeGetter.New(typedRuleSet, treeNode);

                return to;
            }
            set
            {
                if (value == null)
                {
                    this.LinkNode[typedRuleSet.Structure.StateColumn__SortByDataTypeGetter, typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.LinkNode[typedRuleSet.Structure.StateColumn__SortByDataTypeGetter, typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

    }
}
