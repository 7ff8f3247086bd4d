/*
 * Exceptions raised during rule set migration for nodes with a missing parent or brother node, or
 * with a missing, bad or removed kind. Each wraps the failing node through
 * MinorUpdaterNodeException, some also with an inner exception, and extends the base Message with
 * localized resource text in parentheses. Where a related node is named, its text is read inside a
 * ReadableUsableTransaction opened on the failing node's node set and disposed once the message is
 * built. MissingOrBadNodeKindException and RemovedNodeKindException add fixed resource text and
 * open no transaction.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetMigration
{
    public class MissingParentNodeException : MinorUpdaterNodeException
    {
        /// <summary>
        /// Parent node that could not be found. Message renders it with ToString, so it must be
        /// non-null.
        /// </summary>
        public readonly Node Parent;

        public MissingParentNodeException(Node node, Node parent) : base(node)
        {
            this.Parent = parent;
        }

        /// <summary>
        /// The inner exception goes to the base constructor together with the node; Parent is set
        /// the same way in both constructors.
        /// </summary>
        public MissingParentNodeException(Node node, Node parent, System.Exception innerException) : base(node, innerException)
        {
            this.Parent = parent;
        }

        public override string Message
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.Node.NodeSet))
                    return base.Message + " (" + string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationMissingParentNodeException, this.Parent.ToString(transaction)) + ")";
            }
        }
        
    }

    public class MissingOrBadNodeKindException : MinorUpdaterNodeException
    {
        public MissingOrBadNodeKindException(Node node) : base(node)
        {
        }

        public override string Message
        {
            get
            {
                return base.Message + " (" + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationMissingOrBadNodeKindException + ")";
            }
        }
    }


    public class RemovedNodeKindException : MinorUpdaterNodeException
    {
        /// <summary>
        /// The cast to Node picks the Node-taking base constructor for the null argument; this
        /// class's own part of Message needs no node.
        /// </summary>
        public RemovedNodeKindException() : base((Node)null) { }
        public RemovedNodeKindException(Node node) : base(node) { }

        public override string Message
        {
            get
            {
                return base.Message + " (" + Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationRemovedNodeKindException + ")";
            }
        }
    }

    public class MissingOrBadParentNodeKindException : MinorUpdaterNodeException
    {
        public readonly Node Parent;

        public MissingOrBadParentNodeKindException(Node node, Node parent, System.Exception innerException) : base(node, innerException)
        {
            this.Parent = parent;
        }

        public MissingOrBadParentNodeKindException(Node node, Node parent) : base(node)
        {
            this.Parent = parent;
        }

        public override string Message
        {
            get
            {
                // Parent must be non-null; when its kind cannot be read in this node set, the
                // parent itself is named instead.
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.Node.NodeSet))
                {
                    // Filled by one of the two branches below before the format call.
                    string kindText;
                    // The catch takes any exception type, so a failure in GetKind or in the kind's
                    // ToString falls back to the parent text.
                    try
                    {
                        kindText = this.Parent.GetKind(transaction).ToString(transaction);
                    }
                    catch (System.Exception)
                    {
                        // This fallback sits outside the try, so an exception from the parent's
                        // own ToString leaves Message.
                        kindText = this.Parent.ToString(transaction);
                    }
                    return base.Message + " (" + string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationMissingOrBadParentNodeKindException, kindText) + ")";
                }
            }
        }
    }

    public class MissingBrotherNodeException : MinorUpdaterNodeException
    {
        /// <summary>
        /// Brother node that is missing; it is rendered the same way as Parent in
        /// MissingParentNodeException.
        /// </summary>
        public readonly Node Brother;

        public MissingBrotherNodeException(Node node, Node brother) : base(node)
        {
            this.Brother = brother;
        }

        public MissingBrotherNodeException(Node node, Node brother, System.Exception innerException) : base(node, innerException)
        {
            this.Brother = brother;
        }

        public override string Message
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.Node.NodeSet))
                    return base.Message + " (" + string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationMissingBrotherNodeException, this.Brother.ToString(transaction)) + ")";
            }
        }

    }
}
