/*
 * Wraps one property-group link node from a writable node set and gives typed access to the
 * property nodes stored as its children. Instances are created only through New, which rejects
 * nodes of the wrong structure type. Every lookup, listing and insert then works on the same
 * inherited Node and typedRuleSet. Typed lookups and listings select children by kind. Each insert
 * adds a child node of one kind with its initial field values and returns it already wrapped.
 * Results are built on each call rather than cached, so they reflect inserts made through this
 * object or elsewhere on the node.
 */
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// Wrapper over a node whose structure type is the rule set's PropertyGroup; all members read
    /// or write children of the inherited Node using the shared typedRuleSet.
    /// </summary>
    public class PropertyGroup : __TypedRuleSetObject
    {
        /// <summary>
        /// Typed view of the inherited Node; the cast holds because the only constructor accepts a
        /// LinkNode and passes it to the base as the node.
        /// </summary>
        public Norrizo.Ralvivia.WritableNodeSet.LinkNode LinkNode
        {
            get { return (Norrizo.Ralvivia.WritableNodeSet.LinkNode)Node; }
        }
        /// <summary>
        /// Protected so outside code cannot skip the type check in New; derived classes may still
        /// call it directly.
        /// </summary>
        protected PropertyGroup(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.LinkNode propertyGroupLinkNode) : base(typedRuleSet, propertyGroupLinkNode) { }
        /// <summary>
        /// Factory for wrappers that enforces the node type: null in gives null out, a
        /// PropertyGroup node gives a wrapper, and anything else throws.
        /// </summary>
        internal static PropertyGroup New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.LinkNode propertyGroupLinkNode)
        {
            // Null is passed through rather than rejected, so callers can chain a possibly missing
            // node straight into New and test the result for null.
            if (propertyGroupLinkNode == null) return null;
            // Is checks the node against the PropertyGroup structure entry; a link node of another
            // type reaches the else branch and raises ArgumentException instead of producing a
            // mistyped wrapper.
            if (propertyGroupLinkNode.Is(typedRuleSet.Structure.PropertyGroup))
                return new PropertyGroup(typedRuleSet, propertyGroupLinkNode);
            else throw new System.ArgumentException("Unexpected type of LinkNode.");
        }
        /// <summary>
        /// Kind linked from this group through the PropertyGroup__Kind key; the node is looked up
        /// again on every read, so a relinked key shows up at once.
        /// </summary>
        public Kind Kind
        {
            get
            {
                Norrizo.Ralvivia.WritableNodeSet.TreeNode propertyGroup__Kind = LinkNode.KeyNode(typedRuleSet.Structure.PropertyGroup__Kind);
                // Kind construction goes through _InterfaceManager.KindNew with the looked-up tree
                // node, unlike Config, which uses its own New factory.
                Kind kind = _InterfaceManager.KindNew(typedRuleSet, propertyGroup__Kind);
                return kind;
            }
        }
        /// <summary>
        /// Config reached through the PropertyGroup__Config key and wrapped by Config.New on every
        /// read.
        /// </summary>
        public Config Config
        {
            get
            {
                // The key node is held as a HeapNode and handed straight to Config.New together
                // with the rule set.
                Norrizo.Ralvivia.WritableNodeSet.HeapNode propertyGroup__Config = LinkNode.KeyNode(typedRuleSet.Structure.PropertyGroup__Config);
                return Norrizo.Ralvivia.TypedRuleSet.Config.New(typedRuleSet, propertyGroup__Config);
            }
        }
        /// <summary>
        /// Untyped lookup by code among the Property children, the counterpart of the typed lookups
        /// further down.
        /// </summary>
        public Property Property(string code)
        {
            // Unlike the typed lookups, no kind filter is applied: whatever child carries this
            // code is passed on, and turning it into a Property, or handling a missing child, is
            // left to Property.New.
            Norrizo.Ralvivia.WritableNodeSet.TreeNode property = Node.Child(typedRuleSet.Structure.Property, code);
            return Norrizo.Ralvivia.TypedRuleSet.Property.New(typedRuleSet, property);
        }

        /// <summary>
        /// Finds the Property child whose Property__Rank value equals rank, rather than matching by
        /// code.
        /// </summary>
        public Property FindPropertyByRank(int rank)
        {
            // FindChild is given the child type, the field to compare and the wanted value; its
            // result goes unchecked to Property.New, the same as in the code lookup.
            var property = Node.FindChild(typedRuleSet.Structure.Property, typedRuleSet.Structure.Property__Rank, rank);
            return Norrizo.Ralvivia.TypedRuleSet.Property.New(typedRuleSet, property);
        }

        /// <summary>
        /// Every Property child of this group, in the order Node.Children yields them, with no
        /// filter by kind.
        /// </summary>
        public Properties Properties
        {
            get
            {
                // A new list is built on each read, so two reads give separate collections, and a
                // child inserted between them appears only in the later one.
                List<Property> properties = new List<Property>();
                // Each child is wrapped through Property.New one by one; the finished list is then
                // handed to the Properties collection along with the rule set.
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode property in Node.Children(typedRuleSet.Structure.Property))
                {
                    properties.Add(Norrizo.Ralvivia.TypedRuleSet.Property.New(typedRuleSet, property));
                }
                return new Properties(typedRuleSet, properties);
            }
        }
        /// <summary>
        /// Finds the child with this code, but returns it only if it is an Attribute.
        /// </summary>
        public Attribute Attribute(string code)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode property = Node.Child(typedRuleSet.Structure.Property, code);
            // The null test comes first so Is is never called on a missing child; a child that
            // exists but fails Is also yields null, so null means either absent or not an
            // Attribute.
            if (property != null && property.Is(typedRuleSet.Structure.Attribute))
            {
                return Norrizo.Ralvivia.TypedRuleSet.Attribute.New(typedRuleSet, property);
            }
            return null;
        }
        /// <summary>
        /// All Property children that pass the Attribute test, found by scanning the full child
        /// list on every read.
        /// </summary>
        public Attributes Attributes
        {
            get
            {
                List<Attribute> properties = new List<Attribute>();
                // The scan walks all Property children and filters them here rather than asking
                // for Attribute children directly, so a child counts whenever its Is check
                // succeeds.
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode property in Node.Children(typedRuleSet.Structure.Property))
                {
                    // Children that fail the check are skipped without error, so a group with no
                    // attributes gives an empty Attributes collection, not null.
                    if (property.Is(typedRuleSet.Structure.Attribute))
                    {
                        properties.Add(Norrizo.Ralvivia.TypedRuleSet.Attribute.New(typedRuleSet, property));
                    }
                }
                return new Attributes(typedRuleSet, properties);
            }
        }
        /// <summary>
        /// Same lookup-then-check pattern as Attribute, with the check against the Field structure
        /// type.
        /// </summary>
        public Field Field(string code)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode property = Node.Child(typedRuleSet.Structure.Property, code);
            if (property != null && property.Is(typedRuleSet.Structure.Field))
            {
                return Norrizo.Ralvivia.TypedRuleSet.Field.New(typedRuleSet, property);
            }
            return null;
        }
        /// <summary>
        /// All Field children, gathered by the same full scan and Is filter as Attributes; an empty
        /// result is an empty collection.
        /// </summary>
        public Fields Fields
        {
            get
            {
                List<Field> properties = new List<Field>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode property in Node.Children(typedRuleSet.Structure.Property))
                {
                    if (property.Is(typedRuleSet.Structure.Field))
                    {
                        properties.Add(Norrizo.Ralvivia.TypedRuleSet.Field.New(typedRuleSet, property));
                    }
                }
                return new Fields(typedRuleSet, properties);
            }
        }
        /// <summary>
        /// Finds a StringField by code. Example: if code "x" names an IntField child,
        /// StringField("x") returns null while IntField("x") returns the wrapper.
        /// </summary>
        public StringField StringField(string code)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode property = Node.Child(typedRuleSet.Structure.Property, code);
            if (property != null && property.Is(typedRuleSet.Structure.StringField))
            {
                return Norrizo.Ralvivia.TypedRuleSet.StringField.New(typedRuleSet, property);
            }
            return null;
        }
        /// <summary>
        /// StringField children, collected by the scan-and-filter pattern; the list follows the
        /// enumeration order of Node.Children.
        /// </summary>
        public StringFields StringFields
        {
            get
            {
                List<StringField> properties = new List<StringField>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode property in Node.Children(typedRuleSet.Structure.Property))
                {
                    if (property.Is(typedRuleSet.Structure.StringField))
                    {
                        properties.Add(Norrizo.Ralvivia.TypedRuleSet.StringField.New(typedRuleSet, property));
                    }
                }
                return new StringFields(typedRuleSet, properties);
            }
        }
        /// <summary>
        /// Adds a StringField child under this group and returns it already wrapped, so callers
        /// need no second lookup.
        /// </summary>
        public StringField InsertStringField(string code, bool allowNull, string defaultValue)
        {
            // The new node gets two initial values, Attribute__AllowNull from allowNull and
            // Attribute__DefaultValue from defaultValue, and the default stays the string given;
            // the same pair is set by every scalar field insert below.
            Norrizo.Ralvivia.WritableNodeSet.TreeNode stringField = Node.InsertChild(typedRuleSet.Structure.StringField, code, new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Attribute__AllowNull, allowNull), new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Attribute__DefaultValue, defaultValue));
            return Norrizo.Ralvivia.TypedRuleSet.StringField.New(typedRuleSet, stringField);
        }

        /// <summary>
        /// Finds a BoolField by code; null if the code is absent or names a different kind.
        /// </summary>
        public BoolField BoolField(string code)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode property = Node.Child(typedRuleSet.Structure.Property, code);
            if (property != null && property.Is(typedRuleSet.Structure.BoolField))
            {
                return Norrizo.Ralvivia.TypedRuleSet.BoolField.New(typedRuleSet, property);
            }
            return null;
        }
        /// <summary>
        /// BoolField children gathered by the same full scan and Is check on every read.
        /// </summary>
        public BoolFields BoolFields
        {
            get
            {
                List<BoolField> properties = new List<BoolField>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode property in Node.Children(typedRuleSet.Structure.Property))
                {
                    if (property.Is(typedRuleSet.Structure.BoolField))
                    {
                        properties.Add(Norrizo.Ralvivia.TypedRuleSet.BoolField.New(typedRuleSet, property));
                    }
                }
                return new BoolFields(typedRuleSet, properties);
            }
        }

        /// <summary>
        /// Adds a BoolField child; defaultValue is a string here as well and is stored as given
        /// under Attribute__DefaultValue.
        /// </summary>
        public BoolField InsertBoolField(string code, bool allowNull, string defaultValue)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode boolField = Node.InsertChild(typedRuleSet.Structure.BoolField, code, new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Attribute__AllowNull, allowNull), new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Attribute__DefaultValue, defaultValue));
            return Norrizo.Ralvivia.TypedRuleSet.BoolField.New(typedRuleSet, boolField);
        }
        /// <summary>
        /// Finds an IntField by code, returning null for a missing child or one of another kind.
        /// </summary>
        public IntField IntField(string code)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode property = Node.Child(typedRuleSet.Structure.Property, code);
            if (property != null && property.Is(typedRuleSet.Structure.IntField))
            {
                return Norrizo.Ralvivia.TypedRuleSet.IntField.New(typedRuleSet, property);
            }
            return null;
        }
        /// <summary>
        /// IntField children only, collected from a fresh scan of all Property children.
        /// </summary>
        public IntFields IntFields
        {
            get
            {
                List<IntField> properties = new List<IntField>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode property in Node.Children(typedRuleSet.Structure.Property))
                {
                    if (property.Is(typedRuleSet.Structure.IntField))
                    {
                        properties.Add(Norrizo.Ralvivia.TypedRuleSet.IntField.New(typedRuleSet, property));
                    }
                }
                return new IntFields(typedRuleSet, properties);
            }
        }

        /// <summary>
        /// Adds an IntField child with the AllowNull and DefaultValue pair; the default is passed
        /// as a string, not an int.
        /// </summary>
        public IntField InsertIntField(string code, bool allowNull, string defaultValue)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode intField = Node.InsertChild(typedRuleSet.Structure.IntField, code, new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Attribute__AllowNull, allowNull), new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Attribute__DefaultValue, defaultValue));
            return Norrizo.Ralvivia.TypedRuleSet.IntField.New(typedRuleSet, intField);
        }
        /// <summary>
        /// Finds a DoubleField by code under the same null rules as the other typed lookups.
        /// </summary>
        public DoubleField DoubleField(string code)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode property = Node.Child(typedRuleSet.Structure.Property, code);
            if (property != null && property.Is(typedRuleSet.Structure.DoubleField))
            {
                return Norrizo.Ralvivia.TypedRuleSet.DoubleField.New(typedRuleSet, property);
            }
            return null;
        }
        /// <summary>
        /// DoubleField children, filtered from the full child list; no match gives an empty
        /// collection.
        /// </summary>
        public DoubleFields DoubleFields
        {
            get
            {
                List<DoubleField> properties = new List<DoubleField>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode property in Node.Children(typedRuleSet.Structure.Property))
                {
                    if (property.Is(typedRuleSet.Structure.DoubleField))
                    {
                        properties.Add(Norrizo.Ralvivia.TypedRuleSet.DoubleField.New(typedRuleSet, property));
                    }
                }
                return new DoubleFields(typedRuleSet, properties);
            }
        }

        /// <summary>
        /// Adds a DoubleField child, storing allowNull and the string default exactly as the other
        /// scalar inserts do.
        /// </summary>
        public DoubleField InsertDoubleField(string code, bool allowNull, string defaultValue)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode doubleField = Node.InsertChild(typedRuleSet.Structure.DoubleField, code, new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Attribute__AllowNull, allowNull), new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Attribute__DefaultValue, defaultValue));
            return Norrizo.Ralvivia.TypedRuleSet.DoubleField.New(typedRuleSet, doubleField);
        }
        /// <summary>
        /// Finds a DecimalField by code; a child of any other kind under that code yields null.
        /// </summary>
        public DecimalField DecimalField(string code)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode property = Node.Child(typedRuleSet.Structure.Property, code);
            if (property != null && property.Is(typedRuleSet.Structure.DecimalField))
            {
                return Norrizo.Ralvivia.TypedRuleSet.DecimalField.New(typedRuleSet, property);
            }
            return null;
        }
        /// <summary>
        /// DecimalField children, rebuilt from Node.Children each time the getter runs.
        /// </summary>
        public DecimalFields DecimalFields
        {
            get
            {
                List<DecimalField> properties = new List<DecimalField>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode property in Node.Children(typedRuleSet.Structure.Property))
                {
                    if (property.Is(typedRuleSet.Structure.DecimalField))
                    {
                        properties.Add(Norrizo.Ralvivia.TypedRuleSet.DecimalField.New(typedRuleSet, property));
                    }
                }
                return new DecimalFields(typedRuleSet, properties);
            }
        }

        /// <summary>
        /// Adds a DecimalField child with the shared AllowNull and DefaultValue initial values.
        /// </summary>
        public DecimalField InsertDecimalField(string code, bool allowNull, string defaultValue)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode decimalField = Node.InsertChild(typedRuleSet.Structure.DecimalField, code, new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Attribute__AllowNull, allowNull), new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Attribute__DefaultValue, defaultValue));
            return Norrizo.Ralvivia.TypedRuleSet.DecimalField.New(typedRuleSet, decimalField);
        }
        /// <summary>
        /// Finds a DateTimeField by code, null when absent or of another kind.
        /// </summary>
        public DateTimeField DateTimeField(string code)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode property = Node.Child(typedRuleSet.Structure.Property, code);
            if (property != null && property.Is(typedRuleSet.Structure.DateTimeField))
            {
                return Norrizo.Ralvivia.TypedRuleSet.DateTimeField.New(typedRuleSet, property);
            }
            return null;
        }
        /// <summary>
        /// DateTimeField children gathered by the usual scan and type test.
        /// </summary>
        public DateTimeFields DateTimeFields
        {
            get
            {
                List<DateTimeField> properties = new List<DateTimeField>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode property in Node.Children(typedRuleSet.Structure.Property))
                {
                    if (property.Is(typedRuleSet.Structure.DateTimeField))
                    {
                        properties.Add(Norrizo.Ralvivia.TypedRuleSet.DateTimeField.New(typedRuleSet, property));
                    }
                }
                return new DateTimeFields(typedRuleSet, properties);
            }
        }

        /// <summary>
        /// Adds a DateTimeField child; its default is kept as the string supplied, with no
        /// conversion in this method.
        /// </summary>
        public DateTimeField InsertDateTimeField(string code, bool allowNull, string defaultValue)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode dateTimeField = Node.InsertChild(typedRuleSet.Structure.DateTimeField, code, new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Attribute__AllowNull, allowNull), new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Attribute__DefaultValue, defaultValue));
            return Norrizo.Ralvivia.TypedRuleSet.DateTimeField.New(typedRuleSet, dateTimeField);
        }
        /// <summary>
        /// Finds a RankField by code, checked against the RankField structure type.
        /// </summary>
        public RankField RankField(string code)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode property = Node.Child(typedRuleSet.Structure.Property, code);
            if (property != null && property.Is(typedRuleSet.Structure.RankField))
            {
                return Norrizo.Ralvivia.TypedRuleSet.RankField.New(typedRuleSet, property);
            }
            return null;
        }
        /// <summary>
        /// RankField children from a full pass over the Property children.
        /// </summary>
        public RankFields RankFields
        {
            get
            {
                List<RankField> properties = new List<RankField>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode property in Node.Children(typedRuleSet.Structure.Property))
                {
                    if (property.Is(typedRuleSet.Structure.RankField))
                    {
                        properties.Add(Norrizo.Ralvivia.TypedRuleSet.RankField.New(typedRuleSet, property));
                    }
                }
                return new RankFields(typedRuleSet, properties);
            }
        }

        /// <summary>
        /// Adds a RankField child with the same AllowNull and DefaultValue pair as the other field
        /// kinds.
        /// </summary>
        public RankField InsertRankField(string code, bool allowNull, string defaultValue)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode rankField = Node.InsertChild(typedRuleSet.Structure.RankField, code, new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Attribute__AllowNull, allowNull), new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Attribute__DefaultValue, defaultValue));
            return Norrizo.Ralvivia.TypedRuleSet.RankField.New(typedRuleSet, rankField);
        }
        /// <summary>
        /// Finds an IconField by code, returning null unless the child passes the IconField check.
        /// </summary>
        public IconField IconField(string code)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode property = Node.Child(typedRuleSet.Structure.Property, code);
            if (property != null && property.Is(typedRuleSet.Structure.IconField))
            {
                return Norrizo.Ralvivia.TypedRuleSet.IconField.New(typedRuleSet, property);
            }
            return null;
        }
        /// <summary>
        /// IconField children, collected fresh on every read.
        /// </summary>
        public IconFields IconFields
        {
            get
            {
                List<IconField> properties = new List<IconField>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode property in Node.Children(typedRuleSet.Structure.Property))
                {
                    if (property.Is(typedRuleSet.Structure.IconField))
                    {
                        properties.Add(Norrizo.Ralvivia.TypedRuleSet.IconField.New(typedRuleSet, property));
                    }
                }
                return new IconFields(typedRuleSet, properties);
            }
        }

        /// <summary>
        /// Adds an IconField child with the AllowNull and DefaultValue initial values.
        /// </summary>
        public IconField InsertIconField(string code, bool allowNull, string defaultValue)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode iconField = Node.InsertChild(typedRuleSet.Structure.IconField, code, new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Attribute__AllowNull, allowNull), new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Attribute__DefaultValue, defaultValue));
            return Norrizo.Ralvivia.TypedRuleSet.IconField.New(typedRuleSet, iconField);
        }
        /// <summary>
        /// Finds an ImageField by code; null covers both a missing child and a child of another
        /// kind.
        /// </summary>
        public ImageField ImageField(string code)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode property = Node.Child(typedRuleSet.Structure.Property, code);
            if (property != null && property.Is(typedRuleSet.Structure.ImageField))
            {
                return Norrizo.Ralvivia.TypedRuleSet.ImageField.New(typedRuleSet, property);
            }
            return null;
        }
        /// <summary>
        /// ImageField children from the shared scan-and-filter pattern.
        /// </summary>
        public ImageFields ImageFields
        {
            get
            {
                List<ImageField> properties = new List<ImageField>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode property in Node.Children(typedRuleSet.Structure.Property))
                {
                    if (property.Is(typedRuleSet.Structure.ImageField))
                    {
                        properties.Add(Norrizo.Ralvivia.TypedRuleSet.ImageField.New(typedRuleSet, property));
                    }
                }
                return new ImageFields(typedRuleSet, properties);
            }
        }

        /// <summary>
        /// Adds an ImageField child, storing allowNull and the string default as given.
        /// </summary>
        public ImageField InsertImageField(string code, bool allowNull, string defaultValue)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode imageField = Node.InsertChild(typedRuleSet.Structure.ImageField, code, new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Attribute__AllowNull, allowNull), new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Attribute__DefaultValue, defaultValue));
            return Norrizo.Ralvivia.TypedRuleSet.ImageField.New(typedRuleSet, imageField);
        }
        /// <summary>
        /// Finds a State by code, checked against the State structure type.
        /// </summary>
        public State State(string code)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode property = Node.Child(typedRuleSet.Structure.Property, code);
            if (property != null && property.Is(typedRuleSet.Structure.State))
            {
                return Norrizo.Ralvivia.TypedRuleSet.State.New(typedRuleSet, property);
            }
            return null;
        }
        /// <summary>
        /// State children, filtered from all Property children on every read.
        /// </summary>
        public States States
        {
            get
            {
                List<State> properties = new List<State>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode property in Node.Children(typedRuleSet.Structure.Property))
                {
                    if (property.Is(typedRuleSet.Structure.State))
                    {
                        properties.Add(Norrizo.Ralvivia.TypedRuleSet.State.New(typedRuleSet, property));
                    }
                }
                return new States(typedRuleSet, properties);
            }
        }

        /// <summary>
        /// Adds a State child. On top of AllowNull and DefaultValue it links a parent kind and
        /// stores a version string.
        /// </summary>
        public State InsertState(string code, bool allowNull, string defaultValue, Kind stateParentKind, string version)
        {
            // stateParentKind may be null: the conditional passes null in place of reading .Node,
            // so a state without a parent kind is inserted instead of throwing
            // NullReferenceException. The parent kind goes in as a StateNode value, not a
            // FieldValue.
            Norrizo.Ralvivia.WritableNodeSet.TreeNode state = Node.InsertChild(typedRuleSet.Structure.State, code, new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Attribute__AllowNull, allowNull), new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.Attribute__DefaultValue, defaultValue), new Norrizo.Ralvivia.WritableNodeSet.StateNode(typedRuleSet.Structure.State__StateParentKind, null == stateParentKind ? null : stateParentKind.Node), new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.State__Version, version));
            return Norrizo.Ralvivia.TypedRuleSet.State.New(typedRuleSet, state);
        }
        /// <summary>
        /// Finds a Trigger by code; null if it is absent or not a Trigger.
        /// </summary>
        public Trigger Trigger(string code)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode property = Node.Child(typedRuleSet.Structure.Property, code);
            if (property != null && property.Is(typedRuleSet.Structure.Trigger))
            {
                return Norrizo.Ralvivia.TypedRuleSet.Trigger.New(typedRuleSet, property);
            }
            return null;
        }
        /// <summary>
        /// Trigger children gathered by the same full scan and Is test.
        /// </summary>
        public Triggers Triggers
        {
            get
            {
                List<Trigger> properties = new List<Trigger>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode property in Node.Children(typedRuleSet.Structure.Property))
                {
                    if (property.Is(typedRuleSet.Structure.Trigger))
                    {
                        properties.Add(Norrizo.Ralvivia.TypedRuleSet.Trigger.New(typedRuleSet, property));
                    }
                }
                return new Triggers(typedRuleSet, properties);
            }
        }

        /// <summary>
        /// Adds a Trigger child with only its code; unlike the field inserts, no initial field
        /// values are passed.
        /// </summary>
        public Trigger InsertTrigger(string code)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode trigger = Node.InsertChild(typedRuleSet.Structure.Trigger, code);
            return Norrizo.Ralvivia.TypedRuleSet.Trigger.New(typedRuleSet, trigger);
        }
        /// <summary>
        /// Finds a GetterExpression by code, under the same null rules as the other typed lookups.
        /// </summary>
        public GetterExpression GetterExpression(string code)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode property = Node.Child(typedRuleSet.Structure.Property, code);
            if (property != null && property.Is(typedRuleSet.Structure.GetterExpression))
            {
                return Norrizo.Ralvivia.TypedRuleSet.GetterExpression.New(typedRuleSet, property);
            }
            return null;
        }
        /// <summary>
        /// GetterExpression children only; no insert method for this kind exists in this class,
        /// though the getter inserts below set its Formula field.
        /// </summary>
        public GetterExpressions GetterExpressions
        {
            get
            {
                List<GetterExpression> properties = new List<GetterExpression>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode property in Node.Children(typedRuleSet.Structure.Property))
                {
                    if (property.Is(typedRuleSet.Structure.GetterExpression))
                    {
                        properties.Add(Norrizo.Ralvivia.TypedRuleSet.GetterExpression.New(typedRuleSet, property));
                    }
                }
                return new GetterExpressions(typedRuleSet, properties);
            }
        }
        /// <summary>
        /// Finds a NodeGetter by code, returning null when the child fails the NodeGetter check.
        /// </summary>
        public NodeGetter NodeGetter(string code)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode property = Node.Child(typedRuleSet.Structure.Property, code);
            if (property != null && property.Is(typedRuleSet.Structure.NodeGetter))
            {
                return Norrizo.Ralvivia.TypedRuleSet.NodeGetter.New(typedRuleSet, property);
            }
            return null;
        }
        /// <summary>
        /// NodeGetter children from a fresh pass over all Property children.
        /// </summary>
        public NodeGetters NodeGetters
        {
            get
            {
                List<NodeGetter> properties = new List<NodeGetter>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode property in Node.Children(typedRuleSet.Structure.Property))
                {
                    if (property.Is(typedRuleSet.Structure.NodeGetter))
                    {
                        properties.Add(Norrizo.Ralvivia.TypedRuleSet.NodeGetter.New(typedRuleSet, property));
                    }
                }
                return new NodeGetters(typedRuleSet, properties);
            }
        }
        /// <summary>
        /// Finds a SingleNodeGetter by code; null if absent or of another kind.
        /// </summary>
        public SingleNodeGetter SingleNodeGetter(string code)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode property = Node.Child(typedRuleSet.Structure.Property, code);
            if (property != null && property.Is(typedRuleSet.Structure.SingleNodeGetter))
            {
                return Norrizo.Ralvivia.TypedRuleSet.SingleNodeGetter.New(typedRuleSet, property);
            }
            return null;
        }
        /// <summary>
        /// SingleNodeGetter children, gathered by the scan-and-filter pattern.
        /// </summary>
        public SingleNodeGetters SingleNodeGetters
        {
            get
            {
                List<SingleNodeGetter> properties = new List<SingleNodeGetter>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode property in Node.Children(typedRuleSet.Structure.Property))
                {
                    if (property.Is(typedRuleSet.Structure.SingleNodeGetter))
                    {
                        properties.Add(Norrizo.Ralvivia.TypedRuleSet.SingleNodeGetter.New(typedRuleSet, property));
                    }
                }
                return new SingleNodeGetters(typedRuleSet, properties);
            }
        }

        /// <summary>
        /// Adds a SingleNodeGetter child holding a formula and the kind it returns.
        /// </summary>
        public SingleNodeGetter InsertSingleNodeGetter(string code, string formula, Kind returnedKind)
        {
            // The formula is stored under GetterExpression__Formula and the kind under
            // NodeGetter__ReturnedKind. A null returnedKind is passed on as a null link instead of
            // being dereferenced.
            Norrizo.Ralvivia.WritableNodeSet.TreeNode singleNodeGetter = Node.InsertChild(typedRuleSet.Structure.SingleNodeGetter, code, new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.GetterExpression__Formula, formula), new Norrizo.Ralvivia.WritableNodeSet.StateNode(typedRuleSet.Structure.NodeGetter__ReturnedKind, null == returnedKind ? null : returnedKind.Node));
            return Norrizo.Ralvivia.TypedRuleSet.SingleNodeGetter.New(typedRuleSet, singleNodeGetter);
        }
        /// <summary>
        /// Finds a NodeListGetter by code, checked against the NodeListGetter structure type.
        /// </summary>
        public NodeListGetter NodeListGetter(string code)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode property = Node.Child(typedRuleSet.Structure.Property, code);
            if (property != null && property.Is(typedRuleSet.Structure.NodeListGetter))
            {
                return Norrizo.Ralvivia.TypedRuleSet.NodeListGetter.New(typedRuleSet, property);
            }
            return null;
        }
        /// <summary>
        /// NodeListGetter children from the usual full scan and type filter.
        /// </summary>
        public NodeListGetters NodeListGetters
        {
            get
            {
                List<NodeListGetter> properties = new List<NodeListGetter>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode property in Node.Children(typedRuleSet.Structure.Property))
                {
                    if (property.Is(typedRuleSet.Structure.NodeListGetter))
                    {
                        properties.Add(Norrizo.Ralvivia.TypedRuleSet.NodeListGetter.New(typedRuleSet, property));
                    }
                }
                return new NodeListGetters(typedRuleSet, properties);
            }
        }

        /// <summary>
        /// Adds a NodeListGetter child with the same Formula and ReturnedKind values as
        /// InsertSingleNodeGetter; only the structure type of the new node differs.
        /// </summary>
        public NodeListGetter InsertNodeListGetter(string code, string formula, Kind returnedKind)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode nodeListGetter = Node.InsertChild(typedRuleSet.Structure.NodeListGetter, code, new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.GetterExpression__Formula, formula), new Norrizo.Ralvivia.WritableNodeSet.StateNode(typedRuleSet.Structure.NodeGetter__ReturnedKind, null == returnedKind ? null : returnedKind.Node));
            return Norrizo.Ralvivia.TypedRuleSet.NodeListGetter.New(typedRuleSet, nodeListGetter);
        }
        /// <summary>
        /// Finds a DataTypeGetter by code; null when absent or not a DataTypeGetter.
        /// </summary>
        public DataTypeGetter DataTypeGetter(string code)
        {
            Norrizo.Ralvivia.WritableNodeSet.TreeNode property = Node.Child(typedRuleSet.Structure.Property, code);
            if (property != null && property.Is(typedRuleSet.Structure.DataTypeGetter))
            {
                return Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter.New(typedRuleSet, property);
            }
            return null;
        }
        /// <summary>
        /// DataTypeGetter children, rebuilt from Node.Children on every read.
        /// </summary>
        public DataTypeGetters DataTypeGetters
        {
            get
            {
                List<DataTypeGetter> properties = new List<DataTypeGetter>();
                foreach (Norrizo.Ralvivia.WritableNodeSet.TreeNode property in Node.Children(typedRuleSet.Structure.Property))
                {
                    if (property.Is(typedRuleSet.Structure.DataTypeGetter))
                    {
                        properties.Add(Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter.New(typedRuleSet, property));
                    }
                }
                return new DataTypeGetters(typedRuleSet, properties);
            }
        }

        /// <summary>
        /// Adds a DataTypeGetter child holding a formula and the data type it returns.
        /// </summary>
        public DataTypeGetter InsertDataTypeGetter(string code, string formula, DataType returnedDataType)
        {
            // The formula goes under GetterExpression__Formula and the data type under
            // DataTypeGetter__ReturnedDataType, not NodeGetter__ReturnedKind. A null
            // returnedDataType gives a null link instead of throwing.
            Norrizo.Ralvivia.WritableNodeSet.TreeNode dataTypeGetter = Node.InsertChild(typedRuleSet.Structure.DataTypeGetter, code, new Norrizo.Ralvivia.WritableNodeSet.FieldValue(typedRuleSet.Structure.GetterExpression__Formula, formula), new Norrizo.Ralvivia.WritableNodeSet.StateNode(typedRuleSet.Structure.DataTypeGetter__ReturnedDataType, null == returnedDataType ? null : returnedDataType.Node));
            return Norrizo.Ralvivia.TypedRuleSet.DataTypeGetter.New(typedRuleSet, dataTypeGetter);
        }
    }
}
