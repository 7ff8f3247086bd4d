/*
 * Turns the untyped node-set events of a typed rule set's structure into events whose handlers
 * receive typed wrappers. It covers vertex nodes and unique-child merged-view column link nodes.
 * Each public event's add and remove accessors wrap the handler in a small convertor struct whose
 * Perform method has the raw node-set handler signature. When the node set raises the event,
 * Perform casts the node, wraps it, builds an EventContextArgs and calls the typed handler. No
 * handler list is kept here: subscriptions live on typedRuleSet.Structure, on the member for the
 * node kind or for a single column. The vertex class also caches four expression objects, each
 * built on first access from a fixed source text and the rule set's expression parser.
 */
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet.Global{
    /// <summary>
    /// Gives rule code typed access to vertex events and vertex expressions. Every member
    /// dereferences typedRuleSet and its Structure, ExpressionParser or WritableNodeSet, so these
    /// must be usable before any accessor or property is touched.
    /// </summary>
    public class VertexGlobal : __TypedRuleSetGlobal
    {
        /// <summary>
        /// The only link to the rule set, assigned once in the constructor and read by every
        /// member. A null passed to the constructor is not caught there; it shows up as a
        /// NullReferenceException on first use.
        /// </summary>
        TypedRuleSet typedRuleSet;
        /// <summary>
        /// Backing fields for the four expression properties below. Each stays null until its
        /// property is first read, then holds the object that every later read returns.
        /// </summary>
        Expression.BoolSourceExpression isStartVertexExpression;
        Expression.NodeSourceExpression startingPointKindExpression;
        Expression.NodeListSourceExpression neighborhoodVerticesExpression;
        Expression.NodeListSourceExpression subTreeVerticesExpression;
        internal Expression.BoolSourceExpression IsStartVertexExpression
        {
            get
            {
                // The expression is built only on the first read. Later reads return the stored
                // object, so the Vertex kind lookup and the construction happen at most once per
                // VertexGlobal instance.
                if (isStartVertexExpression == null)
                {
                    // Unlike the node and node-list expressions below, this one gets a single
                    // kind, the Vertex kind looked up by name in the rule set's writable node set.
                    isStartVertexExpression = new Expression.BoolSourceExpression(
                        typedRuleSet.ExpressionParser,
                        "sourceVertex.IsStartVertex",
                        typedRuleSet.WritableNodeSet.FindKind("Vertex")
                    );
                }
                return isStartVertexExpression;
            }
        }

        internal Expression.NodeSourceExpression StartingPointKindExpression
        {
            get
            {
                if (startingPointKindExpression == null)
                {
                    // Passes two kinds looked up by name, first Vertex and then Kind. Because of
                    // the null check above, both lookups run only on the first read.
                    startingPointKindExpression = new Expression.NodeSourceExpression(
                        typedRuleSet.ExpressionParser,
                        "sourceVertex.StartingPointKind",
                        typedRuleSet.WritableNodeSet.FindKind("Vertex"),
                        typedRuleSet.WritableNodeSet.FindKind("Kind")
                    );
                }
                return startingPointKindExpression;
            }
        }

        internal Expression.NodeListSourceExpression NeighborhoodVerticesExpression
        {
            get
            {
                if (neighborhoodVerticesExpression == null)
                {
                    // Both kind arguments are the Vertex kind. SubTreeVerticesExpression below is
                    // built the same way and differs only in its source text.
                    neighborhoodVerticesExpression = new Expression.NodeListSourceExpression(
                        typedRuleSet.ExpressionParser,
                        "sourceVertex.NeighborhoodVertices",
                        typedRuleSet.WritableNodeSet.FindKind("Vertex"),
                        typedRuleSet.WritableNodeSet.FindKind("Vertex")
                    );
                }
                return neighborhoodVerticesExpression;
            }
        }

        internal Expression.NodeListSourceExpression SubTreeVerticesExpression
        {
            get
            {
                if (subTreeVerticesExpression == null)
                {
                    subTreeVerticesExpression = new Expression.NodeListSourceExpression(
                        typedRuleSet.ExpressionParser,
                        "sourceVertex.SubTreeVertices",
                        typedRuleSet.WritableNodeSet.FindKind("Vertex"),
                        typedRuleSet.WritableNodeSet.FindKind("Vertex")
                    );
                }
                return subTreeVerticesExpression;
            }
        }
        /// <summary>
        /// Handler shape for the events that carry no parameter list. The raw event arguments reach
        /// the handler only through EventContextArgs.
        /// </summary>
        public delegate void EventDelegate(Vertex vertex, EventContextArgs advancedDetails);
        /// <summary>
        /// Handler shape for the events on the two way-related columns. The parameters argument is
        /// args.Parameters from the raw event, passed on as is with no copy or null check.
        /// </summary>
        public delegate void EventWithParametersDelegate(Vertex vertex, string[] parameters, EventContextArgs advancedDetails);

        /// <summary>
        /// Stores the rule set only. No subscription is made and no expression is built until a
        /// member is used.
        /// </summary>
        public VertexGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }

        /// <summary>
        /// The add accessor wraps the handler in an _EventConvertor bound to this rule set and
        /// subscribes its Perform to Structure.Vertex.BeforeChange. From then on the typed handler
        /// runs whenever the structure raises that event for a vertex node. The other vertex events
        /// below follow this same pattern.
        /// </summary>
        public event EventDelegate BeforeChange
        {
            add
            {
                typedRuleSet.Structure.Vertex.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                // The remove accessor passes the underlying -= a newly created convertor that
                // holds the same rule set and handler; it is a different instance from the one
                // that add subscribed.
                typedRuleSet.Structure.Vertex.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate BeforeDelete
        {
            add
            {
                typedRuleSet.Structure.Vertex.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        /// <summary>
        /// The path events map onto the key-change events of Vertex: BeforeUpdatePath to
        /// BeforeKeyChange, AfterUpdatePath to OnKeyChange and JustAfterUpdatePath to
        /// JustAfterKeyChange.
        /// </summary>
        public event EventDelegate BeforeUpdatePath
        {
            add
            {
                typedRuleSet.Structure.Vertex.BeforeKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex.BeforeKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        /// <summary>
        /// Column events subscribe to a column member such as Vertex__VertexIsReadonly rather than
        /// to Vertex, so only changes to that one column raise them. The handler still gets the
        /// node that the column event passes, cast to a tree node and wrapped as a Vertex.
        /// </summary>
        public event EventDelegate BeforeUpdateVertexIsReadonly
        {
            add
            {
                typedRuleSet.Structure.Vertex__VertexIsReadonly.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex__VertexIsReadonly.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate BeforeUpdateUseLabelInTreeView
        {
            add
            {
                typedRuleSet.Structure.Vertex__UseLabelInTreeView.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex__UseLabelInTreeView.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate BeforeUpdateUseIconInTreeView
        {
            add
            {
                typedRuleSet.Structure.Vertex__UseIconInTreeView.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex__UseIconInTreeView.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        /// <summary>
        /// The two way-related columns use the parameter form. _EventWithParametersConvertor hands
        /// the handler args.Parameters as a string array next to the wrapped vertex.
        /// </summary>
        public event EventWithParametersDelegate BeforeUpdateRemoveChildrenWays
        {
            add
            {
                typedRuleSet.Structure.Vertex__RemoveChildrenWays.BeforeChange += new _EventWithParametersConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex__RemoveChildrenWays.BeforeChange -= new _EventWithParametersConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventWithParametersDelegate BeforeUpdateCreateWaysToRoot
        {
            add
            {
                typedRuleSet.Structure.Vertex__CreateWaysToRoot.BeforeChange += new _EventWithParametersConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex__CreateWaysToRoot.BeforeChange -= new _EventWithParametersConvertor(typedRuleSet, value).Perform;
            }
        }

        /// <summary>
        /// Whole-vertex After events map one to one onto the structure events of the same names:
        /// AfterChange, AfterInsert and AfterDelete.
        /// </summary>
        public event EventDelegate AfterChange
        {
            add
            {
                typedRuleSet.Structure.Vertex.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate AfterInsert
        {
            add
            {
                typedRuleSet.Structure.Vertex.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate AfterDelete
        {
            add
            {
                typedRuleSet.Structure.Vertex.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate AfterUpdatePath
        {
            add
            {
                typedRuleSet.Structure.Vertex.OnKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex.OnKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        /// <summary>
        /// For column members, the After events map onto OnChange, not AfterChange. The JustAfter
        /// column events further down use JustAfterChange.
        /// </summary>
        public event EventDelegate AfterUpdateVertexIsReadonly
        {
            add
            {
                typedRuleSet.Structure.Vertex__VertexIsReadonly.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex__VertexIsReadonly.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate AfterUpdateUseLabelInTreeView
        {
            add
            {
                typedRuleSet.Structure.Vertex__UseLabelInTreeView.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex__UseLabelInTreeView.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate AfterUpdateUseIconInTreeView
        {
            add
            {
                typedRuleSet.Structure.Vertex__UseIconInTreeView.OnChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex__UseIconInTreeView.OnChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventWithParametersDelegate AfterUpdateRemoveChildrenWays
        {
            add
            {
                typedRuleSet.Structure.Vertex__RemoveChildrenWays.OnChange += new _EventWithParametersConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex__RemoveChildrenWays.OnChange -= new _EventWithParametersConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventWithParametersDelegate AfterUpdateCreateWaysToRoot
        {
            add
            {
                typedRuleSet.Structure.Vertex__CreateWaysToRoot.OnChange += new _EventWithParametersConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex__CreateWaysToRoot.OnChange -= new _EventWithParametersConvertor(typedRuleSet, value).Perform;
            }
        }

        /// <summary>
        /// JustAfter events forward to the structure's JustAfter members under the same names,
        /// except for the path event, which uses JustAfterKeyChange.
        /// </summary>
        public event EventDelegate JustAfterChange
        {
            add
            {
                typedRuleSet.Structure.Vertex.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterInsert
        {
            add
            {
                typedRuleSet.Structure.Vertex.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterDelete
        {
            add
            {
                typedRuleSet.Structure.Vertex.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterUpdatePath
        {
            add
            {
                typedRuleSet.Structure.Vertex.JustAfterKeyChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex.JustAfterKeyChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterUpdateVertexIsReadonly
        {
            add
            {
                typedRuleSet.Structure.Vertex__VertexIsReadonly.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex__VertexIsReadonly.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterUpdateUseLabelInTreeView
        {
            add
            {
                typedRuleSet.Structure.Vertex__UseLabelInTreeView.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex__UseLabelInTreeView.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterUpdateUseIconInTreeView
        {
            add
            {
                typedRuleSet.Structure.Vertex__UseIconInTreeView.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex__UseIconInTreeView.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventWithParametersDelegate JustAfterUpdateRemoveChildrenWays
        {
            add
            {
                typedRuleSet.Structure.Vertex__RemoveChildrenWays.JustAfterChange += new _EventWithParametersConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex__RemoveChildrenWays.JustAfterChange -= new _EventWithParametersConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventWithParametersDelegate JustAfterUpdateCreateWaysToRoot
        {
            add
            {
                typedRuleSet.Structure.Vertex__CreateWaysToRoot.JustAfterChange += new _EventWithParametersConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.Vertex__CreateWaysToRoot.JustAfterChange -= new _EventWithParametersConvertor(typedRuleSet, value).Perform;
            }
        }

        /// <summary>
        /// Binds a typed vertex handler to the rule set so that its Perform method can be
        /// subscribed directly to a raw node-set event. It holds no other state; each add or remove
        /// creates a new one.
        /// </summary>
        struct _EventConvertor
        {
            TypedRuleSet typedRuleSet;
            EventDelegate function;

            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(
                WritableNodeSet.Node updatedNode,
                WritableNodeSet.NodeSetEventArgs args)
            {
                // Casts the raw node to TreeNode, which throws InvalidCastException before the
                // handler runs if any other node type arrives. It wraps the node through
                // _InterfaceManager.VertexNew and builds a new EventContextArgs from the raw args
                // on every call. Nothing here catches exceptions, so anything the handler throws
                // goes back to whoever raised the event.
                function(_InterfaceManager.VertexNew(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        struct _EventWithParametersConvertor
        {
            TypedRuleSet typedRuleSet;
            EventWithParametersDelegate function;

            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(
                WritableNodeSet.Node updatedNode,
                WritableNodeSet.NodeSetEventArgs args)
            {
                // Wraps the node the same way as _EventConvertor.Perform and also passes
                // args.Parameters as the second argument. Whatever Parameters holds, including
                // null, reaches the handler unchanged.
                function(_InterfaceManager.VertexNew(typedRuleSet, (WritableNodeSet.TreeNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }
    }
} // end of namespace Norrizo.Ralvivia.TypedRuleSet.Global

namespace Norrizo.Ralvivia.TypedRuleSet.Global{
    /// <summary>
    /// Applies the same event adaptation as VertexGlobal to UniqueChildMergedViewColumn nodes. It
    /// offers only whole-node Before, After and JustAfter events and caches no expressions.
    /// </summary>
    public class UniqueChildMergedViewColumnGlobal : __TypedRuleSetGlobal
    {
        TypedRuleSet typedRuleSet;
        /// <summary>
        /// Handlers receive a UniqueChildMergedViewColumn wrapper instead of the raw link node,
        /// plus the context built from the raw event arguments.
        /// </summary>
        public delegate void EventDelegate(UniqueChildMergedViewColumn uniqueChildMergedViewColumn, EventContextArgs advancedDetails);
        public delegate void EventWithParametersDelegate(UniqueChildMergedViewColumn uniqueChildMergedViewColumn, string[] parameters, EventContextArgs advancedDetails);

        public UniqueChildMergedViewColumnGlobal(TypedRuleSet typedRuleSet)
        {
            this.typedRuleSet = typedRuleSet;
        }

        /// <summary>
        /// Subscribes a convertor's Perform to Structure.UniqueChildMergedViewColumn.BeforeChange,
        /// as the vertex events do. The remaining events in this class follow the same pattern and
        /// keep the structure's event names unchanged.
        /// </summary>
        public event EventDelegate BeforeChange
        {
            add
            {
                typedRuleSet.Structure.UniqueChildMergedViewColumn.BeforeChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.UniqueChildMergedViewColumn.BeforeChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate BeforeDelete
        {
            add
            {
                typedRuleSet.Structure.UniqueChildMergedViewColumn.BeforeDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.UniqueChildMergedViewColumn.BeforeDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate AfterChange
        {
            add
            {
                typedRuleSet.Structure.UniqueChildMergedViewColumn.AfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.UniqueChildMergedViewColumn.AfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate AfterInsert
        {
            add
            {
                typedRuleSet.Structure.UniqueChildMergedViewColumn.AfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.UniqueChildMergedViewColumn.AfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate AfterDelete
        {
            add
            {
                typedRuleSet.Structure.UniqueChildMergedViewColumn.AfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.UniqueChildMergedViewColumn.AfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterChange
        {
            add
            {
                typedRuleSet.Structure.UniqueChildMergedViewColumn.JustAfterChange += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.UniqueChildMergedViewColumn.JustAfterChange -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterInsert
        {
            add
            {
                typedRuleSet.Structure.UniqueChildMergedViewColumn.JustAfterInsert += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.UniqueChildMergedViewColumn.JustAfterInsert -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        public event EventDelegate JustAfterDelete
        {
            add
            {
                typedRuleSet.Structure.UniqueChildMergedViewColumn.JustAfterDelete += new _EventConvertor(typedRuleSet, value).Perform;
            }
            remove
            {
                typedRuleSet.Structure.UniqueChildMergedViewColumn.JustAfterDelete -= new _EventConvertor(typedRuleSet, value).Perform;
            }
        }

        /// <summary>
        /// Binds a typed column handler to the rule set so that its Perform can be subscribed to
        /// the raw node-set events of the UniqueChildMergedViewColumn member.
        /// </summary>
        struct _EventConvertor
        {
            TypedRuleSet typedRuleSet;
            EventDelegate function;

            public _EventConvertor(TypedRuleSet typedRuleSet, EventDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(
                WritableNodeSet.Node updatedNode,
                WritableNodeSet.NodeSetEventArgs args)
            {
                // The raw node is cast to LinkNode here, not TreeNode, and wrapped by
                // UniqueChildMergedViewColumn.New. A node of any other type makes the cast throw
                // before the handler is called.
                function(UniqueChildMergedViewColumn.New(typedRuleSet, (WritableNodeSet.LinkNode)updatedNode), new EventContextArgs(args, typedRuleSet));
            }
        }

        struct _EventWithParametersConvertor
        {
            TypedRuleSet typedRuleSet;
            EventWithParametersDelegate function;

            public _EventWithParametersConvertor(TypedRuleSet typedRuleSet, EventWithParametersDelegate function)
            {
                this.typedRuleSet = typedRuleSet;
                this.function = function;
            }

            public void Perform(
                WritableNodeSet.Node updatedNode,
                WritableNodeSet.NodeSetEventArgs args)
            {
                // Builds the same LinkNode-based wrapper as the convertor above and also passes
                // args.Parameters as given to the handler.
                function(UniqueChildMergedViewColumn.New(typedRuleSet, (WritableNodeSet.LinkNode)updatedNode), args.Parameters, new EventContextArgs(args, typedRuleSet));
            }
        }
    }
} // end of namespace Norrizo.Ralvivia.TypedRuleSet.Global
