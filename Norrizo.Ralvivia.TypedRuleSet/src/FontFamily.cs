/*
 * Wraps a font family node from the rule set's node tree in a typed object that answers which
 * named family its key holds and lists the themes and text styles whose links point at it.
 * Instances come through New, which checks the node kind against typedRuleSet.Structure.FontFamily
 * before calling the protected constructor. The family checks read the key string inside a short
 * read transaction on the rule set's node set, while Code reads and updates the key directly. Each
 * list property takes this node's children of one link kind, converts them through a private
 * helper, and wraps the result in a collection built with the same typedRuleSet.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using ReadableUsableTransaction = Norrizo.Ralvivia.Data.ReadableUsableTransaction;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet
{
    /// <summary>
    /// Typed view of a font family node, whose key string names the family and whose children link
    /// it to themes and text styles.
    /// </summary>
    public class FontFamily : __TypedRuleSetObject
    {
        /// <summary>
        /// Exposes the base Node as a TreeNode; the constructor only accepts a TreeNode and hands
        /// it to the base, so this cast matches the node the object was built with.
        /// </summary>
        public TreeNode TreeNode
        {
            get { return (TreeNode)Node; }
        }

        /// <summary>
        /// Protected so outside code has to go through New and its kind check; a derived class
        /// calling this directly skips that check.
        /// </summary>
        protected FontFamily(TypedRuleSet typedRuleSet, TreeNode fontFamilyTreeNode) : base(typedRuleSet, fontFamilyTreeNode)
        {
        }

        /// <summary>
        /// Returns null for a null node so optional links can be read without checks; any node not
        /// of kind FontFamily is rejected with ArgumentException.
        /// </summary>
        internal static FontFamily New(TypedRuleSet typedRuleSet, TreeNode fontFamilyTreeNode)
        {
            // The null test must come before the kind test, because calling Is on a null node
            // would throw instead of returning null.
            if (fontFamilyTreeNode == null)
            {
                return null;
            }
            if (fontFamilyTreeNode.Is(typedRuleSet.Structure.FontFamily))
            {
                return new FontFamily(typedRuleSet, fontFamilyTreeNode);
            }
            // Reached for any non-null node whose kind is not FontFamily, for example a node
            // picked up through the wrong link kind.
            throw new ArgumentException("Unexpected type of TreeNode.");
        }

        /// <summary>
        /// Each Is* property opens its own read transaction and compares the node's key string
        /// exactly, so reading several of them costs one transaction each; the names use
        /// underscores where spaces would appear.
        /// </summary>
        public System.Boolean IsFranklin_Gothic_Medium
        {
            get
            {
                // The transaction is disposed before returning, so the result reflects one
                // consistent read but may be stale right after.
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    // The == comparison is ordinal and case-sensitive, so a key of
                    // "times_new_roman" or "Times New Roman" with spaces leaves IsTimes_New_Roman
                    // false.
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Franklin_Gothic_Medium";
                }
            }
        }

        /// <summary>
        /// Every Is* check follows this same pattern; a key that matches none of the listed names,
        /// such as an empty string, makes all of them return false, so they do not cover every
        /// possible key.
        /// </summary>
        public System.Boolean IsArial_Black
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Arial_Black";
                }
            }
        }

        public System.Boolean IsVerdana
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Verdana";
                }
            }
        }

        public System.Boolean IsComic_Sans_MS
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Comic_Sans_MS";
                }
            }
        }

        public System.Boolean IsArial
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Arial";
                }
            }
        }

        public System.Boolean IsPalatino_Linotype
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Palatino_Linotype";
                }
            }
        }

        public System.Boolean IsLucida_Console
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Lucida_Console";
                }
            }
        }

        public System.Boolean IsCourier_New
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Courier_New";
                }
            }
        }

        public System.Boolean IsImpact
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Impact";
                }
            }
        }

        public System.Boolean IsTahoma
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Tahoma";
                }
            }
        }

        public System.Boolean IsSylfaen
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Sylfaen";
                }
            }
        }

        public System.Boolean IsTrebuchet_MS
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Trebuchet_MS";
                }
            }
        }

        public System.Boolean IsLucida_Sans_Unicode
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Lucida_Sans_Unicode";
                }
            }
        }

        public System.Boolean IsGeorgia
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Georgia";
                }
            }
        }

        public System.Boolean IsArial_Narrow
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Arial_Narrow";
                }
            }
        }

        public System.Boolean IsCentury_Gothic
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Century_Gothic";
                }
            }
        }

        public System.Boolean IsBookman_Old_Style
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Bookman_Old_Style";
                }
            }
        }

        public System.Boolean IsBook_Antiqua
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Book_Antiqua";
                }
            }
        }

        public System.Boolean IsTimes_New_Roman
        {
            get
            {
                using (ReadableUsableTransaction readableUsableTransaction = new ReadableUsableTransaction(typedRuleSet.WritableNodeSet.NodeSet))
                {
                    return Node.GetStringFromKeys(readableUsableTransaction) == "Times_New_Roman";
                }
            }
        }

        /// <summary>
        /// Unlike the Is* checks, this reads and writes the key directly without opening a
        /// transaction; changing it changes which Is* property returns true.
        /// </summary>
        public System.String Code
        {
            get
            {
                // The key is cast to string, so a key holding an object of another type throws
                // InvalidCastException here, while a null key is returned as null.
                return (System.String)TreeNode.Key;
            }
            set
            {
                // The value is passed on unchecked; setting "Arial Black" with a space stores that
                // key, but IsArial_Black stays false because it expects an underscore.
                TreeNode.UpdateKey(value);
            }
        }

        public Root Root
        {
            get
            {
                // Taken from the rule set rather than from this node's parents, so every
                // FontFamily built with the same typedRuleSet returns the same Root.
                return typedRuleSet.Root;
            }
        }

        /// <summary>
        /// Builds a fresh Themes list on every read, so edits to the returned list do not change
        /// the tree and repeated reads allocate again.
        /// </summary>
        public Themes Themes_By_TreeView
        {
            get
            {
                // Reads this node's children of kind Theme__TreeViewFontFamily and turns each into
                // a Theme before wrapping them in a Themes collection.
                return new Themes(typedRuleSet, Themes_By_TreeView_Convert(Node.Children(typedRuleSet.Structure.Theme__TreeViewFontFamily)));
            }
        }
        /// <summary>
        /// Each child is cast to TreeNode before wrapping; a child of the wrong kind makes
        /// Theme.New throw, and the whole read fails.
        /// </summary>
        private List<Theme> Themes_By_TreeView_Convert(IEnumerable<Node> kindNodes)
        {
            // A new list per call; when the node has no children of this kind the result is an
            // empty Themes collection, not null.
            List<Theme> @typedList = new List<Theme>();
            foreach (Node node in kindNodes)
            {
                // The (TreeNode) cast throws InvalidCastException before Theme.New runs if a child
                // is some other Node subtype, so no partial list is returned.
                @typedList.Add(Theme.New(typedRuleSet, (TreeNode)node));
            }
            // The list keeps the order in which Node.Children yields the children.
            return @typedList;
        }

        /// <summary>
        /// Same as Themes_By_TreeView but follows the property grid link kind, so one theme can
        /// appear in either list or both.
        /// </summary>
        public Themes Themes_By_PropertyGrid
        {
            get
            {
                // Uses the Theme__PropertyGridFontFamily child kind, so this list is independent
                // of Themes_By_TreeView even when both hold the same theme.
                return new Themes(typedRuleSet, Themes_By_PropertyGrid_Convert(Node.Children(typedRuleSet.Structure.Theme__PropertyGridFontFamily)));
            }
        }
        /// <summary>
        /// Same conversion as Themes_By_TreeView_Convert, kept as a separate method, so changing
        /// one conversion leaves the other property unaffected.
        /// </summary>
        private List<Theme> Themes_By_PropertyGrid_Convert(IEnumerable<Node> kindNodes)
        {
            List<Theme> @typedList = new List<Theme>();
            foreach (Node node in kindNodes)
            {
                // Same cast rule as the tree view conversion: a non-TreeNode child stops the whole
                // read with an exception.
                @typedList.Add(Theme.New(typedRuleSet, (TreeNode)node));
            }
            return @typedList;
        }

        /// <summary>
        /// Lists the text styles linked to this family through TextStyle__FontFamily, rebuilt on
        /// each read.
        /// </summary>
        public TextStyles TextStyles
        {
            get
            {
                // Reads children of kind TextStyle__FontFamily; a family with no such children
                // yields an empty TextStyles collection.
                return new TextStyles(typedRuleSet, TextStyles_Convert(Node.Children(typedRuleSet.Structure.TextStyle__FontFamily)));
            }
        }
        /// <summary>
        /// Builds TextStyle wrappers instead of Theme wrappers, but otherwise matches the two theme
        /// conversions step for step.
        /// </summary>
        private List<TextStyle> TextStyles_Convert(IEnumerable<Node> kindNodes)
        {
            List<TextStyle> @typedList = new List<TextStyle>();
            foreach (Node node in kindNodes)
            {
                // TextStyle.New gets the casted node, so a child that casts to TreeNode but has
                // the wrong kind is rejected there rather than here.
                @typedList.Add(TextStyle.New(typedRuleSet, (TreeNode)node));
            }
            // The returned list is new on every call, so callers can change it without touching
            // the tree or other readers' results.
            return @typedList;
        }
    }
}
