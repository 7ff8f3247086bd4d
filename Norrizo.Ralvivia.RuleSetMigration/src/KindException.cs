/*
 * Exceptions raised during rule set migration when a kind's parent, state, contributor, key or
 * core kind is missing or bad, or when a kind holds a property with a repeated name. Each keeps
 * the related kind or property and builds its Message only when read. It opens a
 * ReadableUsableTransaction on the failing kind's node set, renders the related item with
 * ToString(transaction), formats it into a localized resource string and appends that in
 * parentheses to the base message. The three subclasses of MissingOrBadParentKindException call
 * its Message first, so their text carries two parenthesized parts: the parent part, then their
 * own.
 */
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.RuleSetMigration
{
    public class MissingOrBadParentKindException : MinorUpdaterKindException
    {
        /// <summary>
        /// Kind the failing kind depends on. It is rendered through a transaction opened on Kind's
        /// node set, so Message needs it to be non-null.
        /// </summary>
        public readonly Kind Parent;

        public MissingOrBadParentKindException(Kind kind, Kind parent) : base(kind)
        {
            this.Parent = parent;
        }

        public override string Message
        {
            get
            {
                // The transaction lives only while the string is built and is disposed right
                // after, so each read of Message opens a fresh one.
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.Kind.NodeSet))
                    return base.Message + " (" + string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationMissingOrBadParentKindException, this.Parent.ToString(transaction)) + ")";
            }
        }
    }

    public class MissingOrBadStateKindException : MissingOrBadParentKindException
    {
        public MissingOrBadStateKindException(Kind kind, Kind parent) : base(kind, parent)
        {
        }

        public override string Message
        {
            get
            {
                // base.Message already carries the parent part. For a parent P the result reads as
                // base text (parent text for P) (state text for P).
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.Kind.NodeSet))
                    return base.Message + " (" + string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationMissingOrBadStateKindException, this.Parent.ToString(transaction)) + ")";
            }
        }
    }

    public class MissingOrBadContributorKindException : MissingOrBadParentKindException
    {
        public MissingOrBadContributorKindException(Kind kind, Kind parent) : base(kind, parent)
        {
        }

        public override string Message
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.Kind.NodeSet))
                    return base.Message + " (" + string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationMissingOrBadContributorKindException, this.Parent.ToString(transaction)) + ")";
            }
        }
    }

    public class MissingOrBadKeyKindException : MissingOrBadParentKindException
    {
        /// <summary>
        /// Version text, which Message joins to the parent text with no separator.
        /// </summary>
        public readonly string Version;

        public MissingOrBadKeyKindException(Kind kind, Kind parent, string version) : base(kind, parent)
        {
            this.Version = version;
        }

        public override string Message
        {
            get
            {
                // Version and parent text go in as one format argument. With Version "2" and
                // parent text "K", the placeholder gets "2K".
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.Kind.NodeSet))
                    return base.Message + " (" + string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationMissingOrBadKeyKindException, this.Version + this.Parent.ToString(transaction)) + ")";
            }
        }
    }

    public class MissingOrBadCoreKindException : MinorUpdaterKindException
    {
        /// <summary>
        /// Core kind the failing kind needs. This class derives straight from
        /// MinorUpdaterKindException, so its Message has a single added part.
        /// </summary>
        public readonly Kind Core;

        public MissingOrBadCoreKindException(Kind kind, Kind core) : base(kind)
        {
            this.Core = core;
        }

        public override string Message
        {
            get
            {
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.Kind.NodeSet))
                    return base.Message + " (" + string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationMissingOrBadCoreKindException, this.Core.ToString(transaction)) + ")";
            }
        }
    }
    

    public class PropertyWithSameNameException : MinorUpdaterKindException
    {
        public readonly Property Property;

        public PropertyWithSameNameException(Kind kind, Property property) : base(kind)
        {
            this.Property = property;
        }

        public override string Message
        {
            get
            {
                // The clashing property's own ToString output fills the resource placeholder, read
                // through the same kind's node set.
                using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(this.Kind.NodeSet))
                    return base.Message + " (" + string.Format(Norrizo.Ralvivia.Internationalization.Properties.Resources.MigrationPropertyWithSameNameException, this.Property.ToString(transaction)) + ")";
            }
        }
    }
}
