using System;
using System.Collections.Generic;

using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet {

	/// <summary>
	/// Typed list of Column objects; the getters read one field per column in list order, and the
	/// Set...AcrossList methods write one value to every column inside a single buffered update.
	/// </summary>
	public class Columns : __TypedRuleSetObjectList<Column> {

		// Initialization

		internal Columns(TypedRuleSet typedRuleSet, UniqueLinkedList<Column> enumerator) : base(typedRuleSet, enumerator) {}
		internal Columns(TypedRuleSet typedRuleSet, List<Column> enumerator) : base(typedRuleSet, enumerator) {}

		// Retrieves the contributors of the columns in the list as a list of generic objects.

		public IEnumerable<__TypedRuleSetObject> Contributors {
			// Lazy iterator: contributors are read when the result is enumerated, one per column,
			// duplicates kept, so changes to the list before then are seen.
			get {
				foreach (Column column in this)
					yield return column.Contributor;
			}
		}

		// Returns all the different PropertyColumn in the columns

		public PropertyColumns PropertyColumnsContributors {
			get {
				// UniqueLinkedList gathers each distinct PropertyColumn contributor once, even
				// when several columns share it; columns with other contributor types are skipped.
				UniqueLinkedList<PropertyColumn> list = new UniqueLinkedList<PropertyColumn>();
				foreach (Column column in this)
					if (column.Contributor is PropertyColumn)
						list.Add((PropertyColumn)column.Contributor);
				return new PropertyColumns(typedRuleSet, list);
			}
		}

		// Returns all the different TreeKeyColumn in the columns

		public TreeKeyColumns TreeKeyColumnsContributors {
			get {
				UniqueLinkedList<TreeKeyColumn> list = new UniqueLinkedList<TreeKeyColumn>();
				foreach (Column column in this)
					if (column.Contributor is TreeKeyColumn)
						list.Add((TreeKeyColumn)column.Contributor);
				return new TreeKeyColumns(typedRuleSet, list);
			}
		}

		// Returns all the different TreeParentNodeColumn in the columns

		public TreeParentNodeColumns TreeParentNodeColumnsContributors {
			get {
				UniqueLinkedList<TreeParentNodeColumn> list = new UniqueLinkedList<TreeParentNodeColumn>();
				foreach (Column column in this)
					if (column.Contributor is TreeParentNodeColumn)
						list.Add((TreeParentNodeColumn)column.Contributor);
				return new TreeParentNodeColumns(typedRuleSet, list);
			}
		}

		// Returns all the different OnlyParentNodeColumn in the columns

		public OnlyParentNodeColumns OnlyParentNodeColumnsContributors {
			get {
				UniqueLinkedList<OnlyParentNodeColumn> list = new UniqueLinkedList<OnlyParentNodeColumn>();
				foreach (Column column in this)
					if (column.Contributor is OnlyParentNodeColumn)
						list.Add((OnlyParentNodeColumn)column.Contributor);
				return new OnlyParentNodeColumns(typedRuleSet, list);
			}
		}

		// Returns all the different KeyParentNodeColumn in the columns

		public KeyParentNodeColumns KeyParentNodeColumnsContributors {
			get {
				UniqueLinkedList<KeyParentNodeColumn> list = new UniqueLinkedList<KeyParentNodeColumn>();
				foreach (Column column in this)
					if (column.Contributor is KeyParentNodeColumn)
						list.Add((KeyParentNodeColumn)column.Contributor);
				return new KeyParentNodeColumns(typedRuleSet, list);
			}
		}

		// Returns all the different ContributorNodeColumn in the columns

		public ContributorNodeColumns ContributorNodeColumnsContributors {
			get {
				UniqueLinkedList<ContributorNodeColumn> list = new UniqueLinkedList<ContributorNodeColumn>();
				foreach (Column column in this)
					if (column.Contributor is ContributorNodeColumn)
						list.Add((ContributorNodeColumn)column.Contributor);
				return new ContributorNodeColumns(typedRuleSet, list);
			}
		}

		// Returns all the different UniqueChildMergedViewColumn in the columns

		public UniqueChildMergedViewColumns UniqueChildMergedViewColumnsContributors {
			get {
				UniqueLinkedList<UniqueChildMergedViewColumn> list = new UniqueLinkedList<UniqueChildMergedViewColumn>();
				foreach (Column column in this)
					if (column.Contributor is UniqueChildMergedViewColumn)
						list.Add((UniqueChildMergedViewColumn)column.Contributor);
				return new UniqueChildMergedViewColumns(typedRuleSet, list);
			}
		}

		// Returns all the different ChildLinkNodesColumn in the columns

		public ChildLinkNodesColumns ChildLinkNodesColumnsContributors {
			get {
				UniqueLinkedList<ChildLinkNodesColumn> list = new UniqueLinkedList<ChildLinkNodesColumn>();
				foreach (Column column in this)
					if (column.Contributor is ChildLinkNodesColumn)
						list.Add((ChildLinkNodesColumn)column.Contributor);
				return new ChildLinkNodesColumns(typedRuleSet, list);
			}
		}

		// The different Rank used in the list of columns

		public List<int> Ranks {
			get {
				// Unlike the UniqueLinkedList getters, this list keeps one entry per column in
				// list order, duplicates included, so its indexes line up with the columns.
				List<int> list = new List<int>();
				foreach (Column column in this)
					list.Add(column.Rank);
				return list;
			}
		}

		// Sets all the different Rank used in the list of columns to the same value

		public void SetRankAcrossList(int value) {
			// The buffer groups every per-column assignment so they go out together through Send;
			// the using block disposes the buffer whether or not Send is reached.
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (Column column in this)
					column.Rank = value;
				// Send runs only after the loop finishes, so an exception thrown by one column's
				// setter leaves the loop before Send is called.
				typedRuleSetBuffer.Send();
			}
		}

		// The different AlternativeName used in the list of columns

		public List<string> AlternativeNames {
			get {
				// One entry per column in list order, duplicates and nulls kept.
				List<string> list = new List<string>();
				foreach (Column column in this)
					list.Add(column.AlternativeName);
				return list;
			}
		}

		// Sets all the different AlternativeName used in the list of columns to the same value

		public void SetAlternativeNameAcrossList(string value) {
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (Column column in this)
					column.AlternativeName = value;
				typedRuleSetBuffer.Send();
			}
		}

		// Sorts each element in the list per AlternativeName [string]

		public Columns SortByAlternativeName() {
			// String.Compare sorts a null AlternativeName before any non-null string and uses the
			// current culture; the cast assumes base.Sort returns a Columns instance.
			return (Columns)base.Sort((Column column1, Column column2) => {return String.Compare(column1.AlternativeName, column2.AlternativeName);});
		}

		// The different AlternativeHeader used in the list of columns

		public List<string> AlternativeHeaders {
			get {
				List<string> list = new List<string>();
				foreach (Column column in this)
					list.Add(column.AlternativeHeader);
				return list;
			}
		}

		// Sets all the different AlternativeHeader used in the list of columns to the same value

		public void SetAlternativeHeaderAcrossList(string value) {
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (Column column in this)
					column.AlternativeHeader = value;
				typedRuleSetBuffer.Send();
			}
		}

		// Sorts each element in the list per AlternativeHeader [string]

		public Columns SortByAlternativeHeader() {
			// Same comparison rules as SortByAlternativeName: null headers come first and the
			// current culture sets the order.
			return (Columns)base.Sort((Column column1, Column column2) => {return String.Compare(column1.AlternativeHeader, column2.AlternativeHeader);});
		}

		// The different Displayed used in the list of columns

		public List<bool> Displayeds {
			get {
				List<bool> list = new List<bool>();
				foreach (Column column in this)
					list.Add(column.Displayed);
				return list;
			}
		}

		// Sets all the different Displayed used in the list of columns to the same value

		public void SetDisplayedAcrossList(bool value) {
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (Column column in this)
					column.Displayed = value;
				typedRuleSetBuffer.Send();
			}
		}

		// The different DisplayingCondition used in the list of columns

		public List<string> DisplayingConditions {
			get {
				List<string> list = new List<string>();
				foreach (Column column in this)
					list.Add(column.DisplayingCondition);
				return list;
			}
		}

		// Sets all the different DisplayingCondition used in the list of columns to the same value

		public void SetDisplayingConditionAcrossList(string value) {
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet)) {
				foreach (Column column in this)
					column.DisplayingCondition = value;
				typedRuleSetBuffer.Send();
			}
		}

		// Sorts each element in the list per DisplayingCondition [string]

		public Columns SortByDisplayingCondition() {
			// Null conditions sort first; conditions are compared as plain text, not evaluated.
			return (Columns)base.Sort((Column column1, Column column2) => {return String.Compare(column1.DisplayingCondition, column2.DisplayingCondition);});
		}

		// Returns all the different Views

		public Views Views {
			get {
				// Columns sharing a View add it only once, so the result can be shorter than the
				// column list.
				UniqueLinkedList<View> list = new UniqueLinkedList<View>();
				View item;
				foreach (Column column in this) {
					item = column.View;
					list.Add(item);
				}
				return new Views(typedRuleSet, list);
			}
		}

		// Returns all the different TextAlignments

		public TextAlignments TextAlignments {
			get {
				UniqueLinkedList<TextAlignment> list = new UniqueLinkedList<TextAlignment>();
				TextAlignment item;
				foreach (Column column in this) {
					item = column.TextAlignment;
					list.Add(item);
				}
				return new TextAlignments(typedRuleSet, list);
			}
		}

		// Returns all the different TextStyles

		public TextStyles TextStyles {
			get {
				UniqueLinkedList<TextStyle> list = new UniqueLinkedList<TextStyle>();
				TextStyle item;
				foreach (Column column in this) {
					item = column.TextStyle;
					list.Add(item);
				}
				return new TextStyles(typedRuleSet, list);
			}
		}

		// Returns all the different UsedForHeaderAndNameTextAlignments

		public TextAlignments UsedForHeaderAndNameTextAlignments {
			get {
				// Gathers UsedForHeaderAndNameTextAlignment, a separate field from TextAlignment,
				// into its own set of distinct values.
				UniqueLinkedList<TextAlignment> list = new UniqueLinkedList<TextAlignment>();
				TextAlignment item;
				foreach (Column column in this) {
					item = column.UsedForHeaderAndNameTextAlignment;
					list.Add(item);
				}
				return new TextAlignments(typedRuleSet, list);
			}
		}

		// Returns all the different UsedForHeaderAndNameTextStyles

		public TextStyles UsedForHeaderAndNameTextStyles {
			get {
				UniqueLinkedList<TextStyle> list = new UniqueLinkedList<TextStyle>();
				TextStyle item;
				foreach (Column column in this) {
					item = column.UsedForHeaderAndNameTextStyle;
					list.Add(item);
				}
				return new TextStyles(typedRuleSet, list);
			}
		}

		// Returns all the different LabelColumnTextStyles

		public LabelColumnTextStyles LabelColumnTextStyles {
			get {
				UniqueLinkedList<LabelColumnTextStyle> list = new UniqueLinkedList<LabelColumnTextStyle>();
				WritableNodeSet.TreeNode treeNode;
				foreach (Column column in this) {
					// Only the children of the column node under the LabelColumnTextStyle
					// structure entry are gathered; each is cast to TreeNode, so a child that is
					// not a TreeNode throws InvalidCastException.
					foreach (WritableNodeSet.Node node in column.Node.Children(typedRuleSet.Structure.LabelColumnTextStyle)) {
						treeNode = (WritableNodeSet.TreeNode)node;
						// A new wrapper is built for each child node, so whether duplicates merge
						// depends on how UniqueLinkedList compares these wrappers.
						list.Add(LabelColumnTextStyle.New(typedRuleSet, treeNode));
					}
				}
				return new LabelColumnTextStyles(typedRuleSet, list);
			}
		}

		// Returns all the different ContentColumnTextStyles

		public ContentColumnTextStyles ContentColumnTextStyles {
			get {
				UniqueLinkedList<ContentColumnTextStyle> list = new UniqueLinkedList<ContentColumnTextStyle>();
				WritableNodeSet.TreeNode treeNode;
				foreach (Column column in this) {
					// Same walk as LabelColumnTextStyles, over the ContentColumnTextStyle
					// children; every child must be a TreeNode or the cast throws.
					foreach (WritableNodeSet.Node node in column.Node.Children(typedRuleSet.Structure.ContentColumnTextStyle)) {
						treeNode = (WritableNodeSet.TreeNode)node;
						list.Add(ContentColumnTextStyle.New(typedRuleSet, treeNode));
					}
				}
				return new ContentColumnTextStyles(typedRuleSet, list);
			}
		}
	}
}
