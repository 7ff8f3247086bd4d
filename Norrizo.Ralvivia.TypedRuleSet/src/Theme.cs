/*
 * Wraps a Theme node of the rule set as a typed object whose properties read and write values
 * stored on the underlying TreeNode, each under a key taken from typedRuleSet.Structure. Instances
 * are created through New, which checks the node's kind before wrapping it. Getters either return
 * a stored value directly or wrap a referenced node in its own typed class through that class's
 * New. Setters store either the plain value or the referenced object's Node, and every setter
 * except Name's passes typedRuleSet.RoleNode with the write. Name maps to the node key, Config to
 * the parent heap node, and Roles to child nodes linked back through Role__Theme, while Rank alone
 * drives CompareTo so that sorting a list of themes orders them by rank.
 */
namespace Norrizo.Ralvivia.TypedRuleSet
{
    using Norrizo.Ralvivia.WritableNodeSet;
    
    //===========================================================================
    // STATE     : Theme;
    //---------------------------------------------------------------------------
    public class Theme : __TypedRuleSetObject, System.IComparable
    {
        /// <summary>
        /// Typed view of the node held by the base class; the cast holds because the only
        /// constructor takes a TreeNode, and every property below reads and writes through this
        /// view.
        /// </summary>
        public TreeNode TreeNode
        {
            get
            {
                return (TreeNode)base.Node;
            }
        }

        //-----------------------------------------------------------------------
        // Protected constructor
        // This constructor is used by Theme to create an instance of this class
        protected Theme(TypedRuleSet typedRuleSet
            , TreeNode themeTreeNode
            ) : base(typedRuleSet, themeTreeNode)
        {
        }

        //-----------------------------------------------------------------------
        // Semi-static method for creating an instance of this class or a derived one
        // Returns null if themeTreeNode is null
        // Throws an ArgumentException if themeTreeNode is not a TreeNode for a node
        // of a Theme or of a class derived from a Theme
        // This method is invoked by derived classes to create instances of this class
        internal static Theme New(TypedRuleSet typedRuleSet
            , TreeNode themeTreeNode
            )
        {
            // A missing node yields no Theme rather than an error, so a caller following an empty
            // reference gets null back and must check for it.
            if (themeTreeNode == null)
            {
                return null;
            }
            // Only a node that passes the Is check against Structure.Theme is wrapped; any other
            // non-null node falls through to the exception below.
            if (themeTreeNode.Is(typedRuleSet.Structure.Theme))
            {
                return new Theme(typedRuleSet, themeTreeNode);
            }

            // Reached only for a non-null node that failed the kind check, so a mismatched node is
            // reported when the wrapper is created rather than later when one of its properties is
            // read.
            throw new System.ArgumentException("Unexpected type of TreeNode.");
        }

        
        //-----------------------------------------------------------------------
        // Property Name
        /// <summary>
        /// State key.
        /// </summary>
        public string Name
        {
            get
            {
                // The name is the node's key itself, cast to string, so renaming a theme changes
                // how its node is identified rather than a separate stored field.
                return (string)this.TreeNode.Key;
            }
            set
            {
                // Renames by updating the key in place; unlike every other setter in this class,
                // no role node is passed with this write.
                this.TreeNode.UpdateKey(value);
            }
        }
        
        //-----------------------------------------------------------------------
        // Property Config
        public Config Config
        {
            get
            {
                // The theme's parent heap node is the Config that holds it; a new Config wrapper
                // is built around that parent on every read.
                HeapNode heapNode = this.TreeNode.ParentHeapNode;
                
                Config parent = Config.New(typedRuleSet, heapNode);

                return parent;
            }
        }

        //---------------------------------------------------------------------------
        // Property Rank
        /// <summary>
        /// Number that indicates the order of application of the Themes. The greater it is and the later it will be applied.
        /// </summary>
        public int Rank
        {
            get
            {
                // Rank is the value CompareTo sorts by, so changing it moves this theme when a
                // list of themes is sorted again.
                return this.TreeNode[typedRuleSet.Structure.Theme__Rank];
            }
            set
            {
                // The write carries typedRuleSet.RoleNode along with the key and value, the same
                // pattern the remaining setters follow.
                this.TreeNode[typedRuleSet.Structure.Theme__Rank, typedRuleSet.RoleNode] = value;
            }
        }

        //---------------------------------------------------------------------------
        // Property WindowTitle
        public string WindowTitle
        {
            get
            {
                return this.TreeNode[typedRuleSet.Structure.Theme__WindowTitle];
            }
            set
            {
                this.TreeNode[typedRuleSet.Structure.Theme__WindowTitle, typedRuleSet.RoleNode] = value;
            }
        }

        //---------------------------------------------------------------------------
        // Property WindowIcon
        public Icon WindowIcon
        {
            get
            {
                // Reference properties store another node instead of a plain value; the getter
                // fetches that node and wraps it in the matching typed class, creating a fresh
                // wrapper on every read.
                TreeNode treeNode = this.TreeNode[typedRuleSet.Structure.Theme__WindowIcon];
                
                Icon to = Icon.New(typedRuleSet, treeNode);

                return to;
            }
            set
            {
                // A null value is stored as null directly, because reading value.Node on a null
                // reference would throw NullReferenceException.
                if (value == null)
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__WindowIcon, typedRuleSet.RoleNode] = null;
                }
                else
                {
                    // Only the wrapped node is stored, not the Icon object, so a later read
                    // returns a different wrapper over the same node.
                    this.TreeNode[typedRuleSet.Structure.Theme__WindowIcon, typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        //---------------------------------------------------------------------------
        // Property TabPageTitle
        public string TabPageTitle
        {
            get
            {
                return this.TreeNode[typedRuleSet.Structure.Theme__TabPageTitle];
            }
            set
            {
                this.TreeNode[typedRuleSet.Structure.Theme__TabPageTitle, typedRuleSet.RoleNode] = value;
            }
        }

        //---------------------------------------------------------------------------
        // Property TreeViewIconSize
        public IconSize TreeViewIconSize
        {
            get
            {
                TreeNode treeNode = this.TreeNode[typedRuleSet.Structure.Theme__TreeViewIconSize];
                
                // Follows the same read-and-wrap pattern as WindowIcon, but under its own key;
                // PropertyGridIconSize further down reads a separate key and can reference a
                // different size.
                IconSize to = IconSize.New(typedRuleSet, treeNode);

                return to;
            }
            set
            {
                if (value == null)
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__TreeViewIconSize, typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__TreeViewIconSize, typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        //---------------------------------------------------------------------------
        // Property TreeViewFontSize
        public System.Nullable<int> TreeViewFontSize
        {
            get
            {
                // Declared as Nullable<int>, so the setter accepts null as well as a number, and
                // the getter's result must be checked for a value before use.
                return this.TreeNode[typedRuleSet.Structure.Theme__TreeViewFontSize];
            }
            set
            {
                this.TreeNode[typedRuleSet.Structure.Theme__TreeViewFontSize, typedRuleSet.RoleNode] = value;
            }
        }

        //---------------------------------------------------------------------------
        // Property TreeViewFontFamily
        public FontFamily TreeViewFontFamily
        {
            get
            {
                TreeNode treeNode = this.TreeNode[typedRuleSet.Structure.Theme__TreeViewFontFamily];
                
                FontFamily to = FontFamily.New(typedRuleSet, treeNode);

                return to;
            }
            set
            {
                if (value == null)
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__TreeViewFontFamily, typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__TreeViewFontFamily, typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        //---------------------------------------------------------------------------
        // Property TreeViewBackgroundColor
        public Color TreeViewBackgroundColor
        {
            get
            {
                TreeNode treeNode = this.TreeNode[typedRuleSet.Structure.Theme__TreeViewBackgroundColor];
                
                // Background and default foreground are two separate keys, each holding its own
                // Color reference, so setting one never changes the other.
                Color to = Color.New(typedRuleSet, treeNode);

                return to;
            }
            set
            {
                if (value == null)
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__TreeViewBackgroundColor, typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__TreeViewBackgroundColor, typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        //---------------------------------------------------------------------------
        // Property TreeViewDefaultForegroundColor
        public Color TreeViewDefaultForegroundColor
        {
            get
            {
                TreeNode treeNode = this.TreeNode[typedRuleSet.Structure.Theme__TreeViewDefaultForegroundColor];
                
                Color to = Color.New(typedRuleSet, treeNode);

                return to;
            }
            set
            {
                if (value == null)
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__TreeViewDefaultForegroundColor, typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__TreeViewDefaultForegroundColor, typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        //---------------------------------------------------------------------------
        // Property TreeViewDefaultFontStyle
        public FontStyle TreeViewDefaultFontStyle
        {
            get
            {
                TreeNode treeNode = this.TreeNode[typedRuleSet.Structure.Theme__TreeViewDefaultFontStyle];
                
                FontStyle to = FontStyle.New(typedRuleSet, treeNode);

                return to;
            }
            set
            {
                if (value == null)
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__TreeViewDefaultFontStyle, typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__TreeViewDefaultFontStyle, typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        //---------------------------------------------------------------------------
        // Property GridBackgroundImage
        public byte[] GridBackgroundImage
        {
            get
            {
                // The image is held as a plain byte-array value rather than as a reference to
                // another node, so it is written and read in the same way as Rank.
                return this.TreeNode[typedRuleSet.Structure.Theme__GridBackgroundImage];
            }
            set
            {
                this.TreeNode[typedRuleSet.Structure.Theme__GridBackgroundImage, typedRuleSet.RoleNode] = value;
            }
        }

        //---------------------------------------------------------------------------
        // Property GridBackgroundImageLayout
        public ImageLayout GridBackgroundImageLayout
        {
            get
            {
                TreeNode treeNode = this.TreeNode[typedRuleSet.Structure.Theme__GridBackgroundImageLayout];
                
                // The layout of the background image is stored separately, as a reference to an
                // ImageLayout node, and can be set or cleared without touching the image bytes.
                ImageLayout to = ImageLayout.New(typedRuleSet, treeNode);

                return to;
            }
            set
            {
                if (value == null)
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__GridBackgroundImageLayout, typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__GridBackgroundImageLayout, typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        //---------------------------------------------------------------------------
        // Property PropertyGridIconSize
        public IconSize PropertyGridIconSize
        {
            get
            {
                // The PropertyGrid settings from here on mirror the TreeView settings above, each
                // under its own Structure key, so the two groups are configured independently.
                TreeNode treeNode = this.TreeNode[typedRuleSet.Structure.Theme__PropertyGridIconSize];
                
                IconSize to = IconSize.New(typedRuleSet, treeNode);

                return to;
            }
            set
            {
                if (value == null)
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__PropertyGridIconSize, typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__PropertyGridIconSize, typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        //---------------------------------------------------------------------------
        // Property PropertyGridFontSize
        public System.Nullable<int> PropertyGridFontSize
        {
            get
            {
                // Nullable for the same reason as TreeViewFontSize; null can be written through
                // the setter and read back.
                return this.TreeNode[typedRuleSet.Structure.Theme__PropertyGridFontSize];
            }
            set
            {
                this.TreeNode[typedRuleSet.Structure.Theme__PropertyGridFontSize, typedRuleSet.RoleNode] = value;
            }
        }

        //---------------------------------------------------------------------------
        // Property PropertyGridFontFamily
        public FontFamily PropertyGridFontFamily
        {
            get
            {
                TreeNode treeNode = this.TreeNode[typedRuleSet.Structure.Theme__PropertyGridFontFamily];
                
                FontFamily to = FontFamily.New(typedRuleSet, treeNode);

                return to;
            }
            set
            {
                if (value == null)
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__PropertyGridFontFamily, typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__PropertyGridFontFamily, typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        //---------------------------------------------------------------------------
        // Property PropertyGridBackgroundColor
        public Color PropertyGridBackgroundColor
        {
            get
            {
                TreeNode treeNode = this.TreeNode[typedRuleSet.Structure.Theme__PropertyGridBackgroundColor];
                
                Color to = Color.New(typedRuleSet, treeNode);

                return to;
            }
            set
            {
                if (value == null)
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__PropertyGridBackgroundColor, typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__PropertyGridBackgroundColor, typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        //---------------------------------------------------------------------------
        // Property PropertyGridDefaultForegroundColor
        public Color PropertyGridDefaultForegroundColor
        {
            get
            {
                TreeNode treeNode = this.TreeNode[typedRuleSet.Structure.Theme__PropertyGridDefaultForegroundColor];
                
                // Like the TreeView foreground, this stores a reference to a Color node, and
                // passing null removes the reference instead of storing a colour.
                Color to = Color.New(typedRuleSet, treeNode);

                return to;
            }
            set
            {
                if (value == null)
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__PropertyGridDefaultForegroundColor, typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__PropertyGridDefaultForegroundColor, typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        //---------------------------------------------------------------------------
        // Property PropertyGridDefaultFontStyle
        public FontStyle PropertyGridDefaultFontStyle
        {
            get
            {
                TreeNode treeNode = this.TreeNode[typedRuleSet.Structure.Theme__PropertyGridDefaultFontStyle];
                
                FontStyle to = FontStyle.New(typedRuleSet, treeNode);

                return to;
            }
            set
            {
                if (value == null)
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__PropertyGridDefaultFontStyle, typedRuleSet.RoleNode] = null;
                }
                else
                {
                    this.TreeNode[typedRuleSet.Structure.Theme__PropertyGridDefaultFontStyle, typedRuleSet.RoleNode] = value.Node;
                }
            }
        }

        //---------------------------------------------------------------------------
        // Click ApplyToAll
        /// <summary>
        /// To click on Theme Apply to all.
        /// </summary>
        public void ApplyToAllClick(params System.String[] parameters)
        {
            // Runs the ApplyToAll action on this theme's node, forwarding the caller's string
            // parameters and the role node; when called with no arguments, parameters is an empty
            // array rather than null.
            this.TreeNode.Click(typedRuleSet.Structure.Theme__ApplyToAll, parameters, typedRuleSet.RoleNode);
        }

        //---------------------------------------------------------------------------
        // Click ApplyToAllNotDefined
        /// <summary>
        /// To click on Theme Apply to all not defined.
        /// </summary>
        public void ApplyToAllNotDefinedClick(params System.String[] parameters)
        {
            // Forwards exactly as ApplyToAllClick does, but under the ApplyToAllNotDefined action
            // key.
            this.TreeNode.Click(typedRuleSet.Structure.Theme__ApplyToAllNotDefined, parameters, typedRuleSet.RoleNode);
        }
        
        //---------------------------------------------------------------------------
        // CompareTo method
        // Invoked when Sort generic method for lists is invocated
        public int CompareTo(object obj)
        {
            // The type test also accepts instances of classes derived from Theme, so they compare
            // by rank as well.
            if (obj is Theme)
            {
                // Ordering is by Rank alone: a theme of rank 3 compared with one of rank 5 gives a
                // negative result, so an ascending sort places it first; two themes of equal rank
                // compare as 0 whatever their names.
                return Rank.CompareTo(((Theme)obj).Rank);
            }
            // Any other object type is rejected with an ArgumentException whose message names that
            // object's runtime type.
            throw new System.ArgumentException("Cannot compare a Theme with a " + obj.GetType().ToString());
        }
        
        //---------------------------------------------------------------------------
        // Roles Tool
        /// <summary>
        /// Returns the list of Roles
        /// </summary>
        // This property can be used in LINQ requests like this one:
        // from role in aTheme.Roles
        // orderby role ascending
        // where (role....)
        // select new {Role = role, ...}
        public Roles Roles
        {
            get
            {
                // Gathers the child nodes linked through Structure.Role__Theme, converts them
                // eagerly, and wraps the list in a new Roles object, so each read reflects the
                // current children while a Roles object already held keeps the list it was built
                // with.
                return new Roles(typedRuleSet, Roles_Convert(this.Node.Children(typedRuleSet.Structure.Role__Theme)));
            }
        }

        private System.Collections.Generic.List<Role> Roles_Convert(System.Collections.Generic.IEnumerable<Norrizo.Ralvivia.WritableNodeSet.Node> kindNodes)
        {
            // A new list is filled on every call, so callers never share one list between reads of
            // Roles.
            System.Collections.Generic.List<Role> result = new System.Collections.Generic.List<Role>();
            foreach (Norrizo.Ralvivia.WritableNodeSet.Node kindNode in kindNodes)
            {
                // Each child is cast to HeapNode before wrapping; a child that is not a HeapNode
                // makes the cast throw InvalidCastException and stops the whole conversion.
                result.Add(Role.New(typedRuleSet, (HeapNode)kindNode));
            }
            // The list keeps the order in which Children enumerated the nodes; no sorting happens
            // here.
            return result;
        }


    }
}
