/*
 * Writable-side wrapper for a data tree kind. It reaches the data layer either under a short read
 * transaction it opens itself or under a transaction the caller passes in. Lookups return new
 * wrapper objects: states keyed by parent kind and version, the key, the parent kind, constrained
 * parent kinds, nodes and mode or core kinds. Node listings can filter through an input buffer,
 * dropping nodes it marks deleted. Key-change events are registered with
 * WritableNodeSet.NodeChangeEvents as subscribers built anew on each add or remove, and Equals is
 * what lets a removal find its earlier registration.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
    public class TreeKind : Kind
    {

        /// <summary>
        /// Typed data reference that hides the base field; it is set once in the constructor and
        /// returned by the implicit conversion.
        /// </summary>
        public new Data.TreeKind TreeKind_;

        /// <summary>
        /// Lets a TreeKind be passed where a data tree kind is expected; null converts to null
        /// instead of throwing.
        /// </summary>
        public static implicit operator Data.TreeKind(TreeKind kind)
        {
            if (kind == null) return null;
            return kind.TreeKind_;
        }

        protected internal TreeKind(Data.TreeKind treeKind_, WritableNodeSet writableNodeSet)
            : base(treeKind_, writableNodeSet)
        {
            TreeKind_ = treeKind_;
        }

        /// <summary>
        /// Looks up this kind's state for a tree-kind parent and a version inside a read
        /// transaction. The transaction is handed to the new TreeTreeState and ended by the using
        /// block when the method returns.
        /// </summary>
        public TreeTreeState State(Data.TreeKind parentStateTreeKind, string version)
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
                return new TreeTreeState(
                    Kind_.States[parentStateTreeKind, version, transaction], WritableNodeSet, transaction);
        }

        /// <summary>
        /// Same lookup keyed by an only-kind parent, wrapped as TreeOnlyState.
        /// </summary>
        public TreeOnlyState State(Data.OnlyKind parentStateOnlyKind, string version)
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
                return new TreeOnlyState(
                    Kind_.States[parentStateOnlyKind, version, transaction], WritableNodeSet, transaction);
        }

        /// <summary>
        /// Same lookup keyed by a link-kind parent, wrapped as TreeLinkState.
        /// </summary>
        public TreeLinkState State(Data.LinkKind parentStateLinkKind, string version)
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
                return new TreeLinkState(
                    Kind_.States[parentStateLinkKind, version, transaction], WritableNodeSet, transaction);
        }

        /// <summary>
        /// Same lookup keyed by a heap-kind parent, wrapped as TreeHeapState.
        /// </summary>
        public TreeHeapState State(Data.HeapKind parentStateHeapKind, string version)
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
                return new TreeHeapState(
                    Kind_.States[parentStateHeapKind, version, transaction], WritableNodeSet, transaction);
        }

        /// <summary>
        /// Hides the base Key to build a typed key through Key.newKey, passing this instance as its
        /// tree kind. Every read opens a fresh read transaction.
        /// </summary>
        public new Key Key
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
                    return Key.newKey(TreeKind_.GetKey(transaction), this, WritableNodeSet);
            }
        }

        /// <summary>
        /// Hides the base ParentKind; Kind.NewKind picks the wrapper for whatever data kind is
        /// reported as parent, under a fresh read transaction.
        /// </summary>
        public new Kind ParentKind
        {
            get 
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
                    return Kind.NewKind(TreeKind_.GetParentKind(transaction), WritableNodeSet);
            }
        }
        
        /// <summary>
        /// Wraps each data kind allowed by the tree parent constraints, in enumeration order. With
        /// no constraints the list comes back empty, and a new list is built on every read.
        /// </summary>
        public KindList ConstrainedParentKinds
        {
            get
            {
                KindList kindList = new KindList();
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
                    foreach (Data.Kind kind in TreeKind_.TreeParentConstraints.GetParentKinds(transaction))
                        kindList.Add(NewKind(kind, WritableNodeSet));
                return kindList;
            }
        }
        
        /// <summary>
        /// Finds a node by its primary-key values under a private read transaction, casts the
        /// result to a data tree node and wraps it with no input buffer.
        /// </summary>
        public TreeNode FindTreeNodeByPK(params object[] primaryKeyValues)
        {
            using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(WritableNodeSet.NodeSet))
               return Node.NewTreeNode((Data.TreeNode)Kind_.FindNodeByPK(transaction, primaryKeyValues), WritableNodeSet, null, transaction);
        }

        /// <summary>
        /// Lists the nodes loaded for this kind under the caller's transaction. With an input
        /// buffer, nodes whose buffered copy is marked deleted are skipped and the rest are wrapped
        /// with that buffer; with null, every node is kept.
        /// </summary>
        public TreeNodeList GetAllLoadedTreeNodes(InputBuffer inputBuffer, BaseTransaction transaction)
        {
            TreeNodeList treeNodeList = new TreeNodeList();

            foreach (Data.TreeNode treeNode_ in Kind_.GetAllLoadedNodes(transaction))
            {
                // A deletion recorded in the buffer wins over loaded data: a node deleted there
                // but still loaded is left out of the result.
                if (inputBuffer != null && inputBuffer.retrieveNode(treeNode_) != null && inputBuffer.retrieveNode(treeNode_).IsDeleted)
                    continue;
                TreeNode treeNode = Node.NewTreeNode(treeNode_, WritableNodeSet, inputBuffer, transaction);
                treeNodeList.add(treeNode);
            }
            return treeNodeList;
        }

        /// <summary>
        /// Passing no buffer means no node is filtered out as deleted.
        /// </summary>
        public TreeNodeList GetAllTreeNodes(BaseTransaction transaction)
        { return GetAllTreeNodes(null, transaction); }

        /// <summary>
        /// Same buffer filtering as GetAllLoadedTreeNodes, applied to every node the data kind
        /// returns from GetAllNodes.
        /// </summary>
        public TreeNodeList GetAllTreeNodes(InputBuffer inputBuffer, BaseTransaction transaction)
        {
            TreeNodeList treeNodeList = new TreeNodeList();

            foreach (Data.TreeNode treeNode_ in Kind_.GetAllNodes(transaction))
            {
                if (inputBuffer != null && inputBuffer.retrieveNode(treeNode_) != null && inputBuffer.retrieveNode(treeNode_).IsDeleted)
                    continue;
                TreeNode treeNode = Node.NewTreeNode(treeNode_, WritableNodeSet, inputBuffer, transaction);
                treeNodeList.add(treeNode);
            }
            return treeNodeList;
        }

        /// <summary>
        /// Wraps each mode kind in a new TreeKind, keeping the order in which the data layer
        /// enumerates them.
        /// </summary>
        public TreeKindList GetAllModeTreeKinds(BaseTransaction transaction)
        {
            TreeKindList treeKindList = new TreeKindList();
            foreach (Data.TreeKind treeKind_ in Kind_.GetAllModeKinds(transaction))
            {
                TreeKind treeKind = new TreeKind(treeKind_, WritableNodeSet);
                treeKindList.add(treeKind);
            }
            return treeKindList;
        }

        /// <summary>
        /// Wraps each core kind in a new TreeKind, keeping the order in which the data layer
        /// enumerates them.
        /// </summary>
        public TreeKindList GetAllCoreTreeKinds(BaseTransaction transaction)
        {
            TreeKindList treeKindList = new TreeKindList();
            foreach (Data.TreeKind treeKind_ in Kind_.GetAllCoreKinds(transaction))
            {
                TreeKind treeKind = new TreeKind(treeKind_, WritableNodeSet);
                treeKindList.add(treeKind);
            }
            return treeKindList;
        }

        /// <summary>
        /// Base for key-change subscribers. Each add or remove builds a new subscriber, so equality
        /// rather than reference identity lets a removal match the registration. Two subscribers
        /// match when the tree kind (compared with ==), the delegate method and the delegate target
        /// all agree.
        /// </summary>
        private abstract class _KeyEventSubscriber : INodeActionEventSubscriber
        {
            protected WritableNodeSet writableNodeSet;
            protected System.Delegate function;
            protected TreeKind treeKind;
            protected EventKey key;
            protected int subscriptionRank;

            public abstract void Perform(Node node, NodeSetEventArgs args);
            public EventKey Key { get { return key; } }
            public int SubscriptionRank { get { return subscriptionRank; } }
            /// <summary>
            /// The rank is read from NodeChangeEvents.LastSubscriptionRank at construction time.
            /// Equals ignores the rank, so a subscriber built only for removal still matches.
            /// </summary>
            public _KeyEventSubscriber(WritableNodeSet writableNodeSet, TreeKind treeKind, System.Delegate function)
            {
                this.writableNodeSet = writableNodeSet;
                this.function = function;
                this.treeKind = treeKind;
                this.subscriptionRank = NodeChangeEvents.LastSubscriptionRank;
            }
            public override bool Equals(object obj)
            {
                if (obj == null || !(obj is _KeyEventSubscriber))
                    return false;
                _KeyEventSubscriber subscriber = (_KeyEventSubscriber)obj;
                bool treeKindequals = this.treeKind == subscriber.treeKind;
                bool methodequals = this.function.Method == subscriber.function.Method;
                // object.Equals also covers static handlers, whose Target is null on both sides.
                bool targetequals = object.Equals(this.function.Target, subscriber.function.Target);
                return (treeKindequals && methodequals && targetequals);
            }

            public override int GetHashCode()
            {
                // Combines the tree kind and delegate hashes by addition, which wraps on overflow
                // in the default unchecked context.
                return treeKind.GetHashCode() + function.GetHashCode();
            }
        }

        /// <summary>
        /// Before-phase subscriber whose event key pairs this kind's key with EventType.Update, so
        /// a key change is dispatched as an update of that key. Building it reads treeKind.Key,
        /// which opens a read transaction.
        /// </summary>
        private class _BeforeKeyChange : _KeyEventSubscriber
        {
            public _BeforeKeyChange(WritableNodeSet writableNodeSet, TreeKind treeKind, BeforeNodeActionDelegate function)
                : base(writableNodeSet, treeKind, function) 
            { this.key = new EventKey(this.treeKind.Key.Key_, EventType.Update); }

            /// <summary>
            /// A null node is ignored; otherwise the stored delegate is cast back to its concrete
            /// type and invoked.
            /// </summary>
            public override void Perform(Node node, NodeSetEventArgs args)
            {
                if (node != null)
                    ((BeforeNodeActionDelegate)function)(node, args);
            }
        }

        /// <summary>
        /// Each add and remove wraps the handler in a new subscriber for this kind, and removal
        /// matches it through the subscriber's Equals.
        /// </summary>
        public event BeforeNodeActionDelegate BeforeKeyChange
        {
            add
            {
                WritableNodeSet.NodeChangeEvents.AddBeforeEvent(new _BeforeKeyChange(WritableNodeSet, this, value));
            }
            remove
            {
                WritableNodeSet.NodeChangeEvents.RemoveBeforeEvent(new _BeforeKeyChange(WritableNodeSet, this, value));
            }
        }

        /// <summary>
        /// After-phase subscriber keyed the same way, on this kind's key with EventType.Update.
        /// </summary>
        private class _OnKeyChange : _KeyEventSubscriber
        {
            public _OnKeyChange(WritableNodeSet writableNodeSet, TreeKind treeKind, AfterNodeActionDelegate function)
                : base(writableNodeSet, treeKind, function) 
            { this.key = new EventKey(this.treeKind.Key.Key_, EventType.Update); }

            public override void Perform(Node node, NodeSetEventArgs args)
            {
                if (node != null)
                    ((AfterNodeActionDelegate)function)(node, args);
            }
        }

        /// <summary>
        /// Registers through AddAfterEvent and RemoveAfterEvent, matching removals by Equals as for
        /// BeforeKeyChange.
        /// </summary>
        public event AfterNodeActionDelegate OnKeyChange
        {
            add
            {
                WritableNodeSet.NodeChangeEvents.AddAfterEvent(new _OnKeyChange(WritableNodeSet, this, value));
            }
            remove
            {
                WritableNodeSet.NodeChangeEvents.RemoveAfterEvent(new _OnKeyChange(WritableNodeSet, this, value));
            }
        }

        /// <summary>
        /// Just-after-phase subscriber keyed the same way, on this kind's key with
        /// EventType.Update.
        /// </summary>
        private class _JustAfterKeyChange : _KeyEventSubscriber
        {
            public _JustAfterKeyChange(WritableNodeSet writableNodeSet, TreeKind treeKind, JustAfterNodeActionDelegate function)
                : base(writableNodeSet, treeKind, function) 
            { this.key = new EventKey(this.treeKind.Key.Key_, EventType.Update); }

            public override void Perform(Node node, NodeSetEventArgs args)
            {
                if (node != null)
                    ((JustAfterNodeActionDelegate)function)(node, args);
            }
        }

        /// <summary>
        /// Registers through AddJustAfterEvent and RemoveJustAfterEvent, matching removals by
        /// Equals as for BeforeKeyChange.
        /// </summary>
        public event JustAfterNodeActionDelegate JustAfterKeyChange
        {
            add
            {
                WritableNodeSet.NodeChangeEvents.AddJustAfterEvent(new _JustAfterKeyChange(WritableNodeSet, this, value));
            }
            remove
            {
                WritableNodeSet.NodeChangeEvents.RemoveJustAfterEvent(new _JustAfterKeyChange(WritableNodeSet, this, value));
            }
        }


    }
}
