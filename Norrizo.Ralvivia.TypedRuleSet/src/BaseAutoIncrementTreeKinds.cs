/*
 * Wraps a list of BaseAutoIncrementTreeKind items tied to one TypedRuleSet and provides bulk
 * operations over the whole list. Projection properties walk the items in enumeration order and
 * gather one value per item. Scalar values go into a plain List of strings or bools. Object values
 * go into a typed collection bound to the same rule set. The Set...AcrossList methods write one
 * value into every item inside a single TypedRuleSetBuffer that is sent once after the loop. The
 * SortBy... methods pass a string.Compare comparison to the inherited Sort. The remaining
 * properties follow each item's Node to its child nodes of a given structure kind and wrap each
 * node they find.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {
	/// <summary>
	/// Holds no fields of its own; it reads the items and the typedRuleSet field from its base.
	/// Every collection and wrapper created below receives this same typedRuleSet, so results stay
	/// attached to the rule set this list belongs to.
	/// </summary>
	public class BaseAutoIncrementTreeKinds : __TypedRuleSetObjectList<BaseAutoIncrementTreeKind> {

		/// <summary>
		/// Both constructors are internal, so only code in this assembly can build the list. This
		/// one takes the items as a UniqueLinkedList and hands it to the base constructor as is.
		/// </summary>
		internal BaseAutoIncrementTreeKinds(TypedRuleSet typedRuleSet, Norrizo.Tools.Common.UniqueLinkedList<BaseAutoIncrementTreeKind> enumerator) : base(typedRuleSet, enumerator) { }

		/// <summary>
		/// Overload for a generic List source. The two constructors differ only in the collection
		/// type given to the base.
		/// </summary>
		internal BaseAutoIncrementTreeKinds(TypedRuleSet typedRuleSet, System.Collections.Generic.List<BaseAutoIncrementTreeKind> enumerator) : base(typedRuleSet, enumerator) { }

		public Configs Configs {
			get {
				// Each item's Config is added in item order with no null check. The list is then
				// wrapped in a Configs that shares this rule set.
				Norrizo.Tools.Common.UniqueLinkedList<Config> list = new Norrizo.Tools.Common.UniqueLinkedList<Config>();
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					list.Add(baseAutoIncrementTreeKind.Config);
				}
				return new Configs(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Builds a new List on every read, with one entry per item in enumeration order.
		/// Duplicates and nulls are kept, so items coded "B", "A", "B" give ["B", "A", "B"].
		/// Editing the returned list does not change the items.
		/// </summary>
		public System.Collections.Generic.List<string> Codes {
			get {
				System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					list.Add(baseAutoIncrementTreeKind.Code);
				}
				return list;
			}
		}

		/// <summary>
		/// Gives the inherited Sort a comparison on Code and casts the result back to this type.
		/// The cast throws InvalidCastException if Sort returns some other list type.
		/// </summary>
		public BaseAutoIncrementTreeKinds SortByCode() {
			return (BaseAutoIncrementTreeKinds)this.Sort(
				(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind1, BaseAutoIncrementTreeKind baseAutoIncrementTreeKind2) =>
				{
					// string.Compare is culture-sensitive and ranks null below any string, so
					// codes "b", null, "a" compare as null < "a" < "b".
					return string.Compare(baseAutoIncrementTreeKind1.Code, baseAutoIncrementTreeKind2.Code);
				}
				);
		}

		/// <summary>
		/// Same projection shape as Codes, reading KeyFormat. The result has exactly as many
		/// entries as there are items.
		/// </summary>
		public System.Collections.Generic.List<string> KeyFormats {
			get {
				System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					list.Add(baseAutoIncrementTreeKind.KeyFormat);
				}
				return list;
			}
		}

		/// <summary>
		/// Assigns the same KeyFormat to every item. A single buffer wraps the whole loop, so all
		/// the writes are sent by one Send call.
		/// </summary>
		public void SetKeyFormatAcrossList(string value) {
			// The using block disposes the buffer even if a setter throws partway through. In that
			// case Send is never reached, and items already assigned keep their new value on the
			// objects.
			using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet)) {
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					baseAutoIncrementTreeKind.KeyFormat = value;
				}
				// Send runs only after the last assignment. Moving it inside the loop would send
				// once per item instead of once for the batch.
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Compares KeyFormat the same way SortByCode compares Code. Two items with equal formats
		/// compare as 0, so their relative order is left to Sort.
		/// </summary>
		public BaseAutoIncrementTreeKinds SortByKeyFormat() {
			return (BaseAutoIncrementTreeKinds)this.Sort(
				(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind1, BaseAutoIncrementTreeKind baseAutoIncrementTreeKind2) =>
				{
					return string.Compare(baseAutoIncrementTreeKind1.KeyFormat, baseAutoIncrementTreeKind2.KeyFormat);
				}
				);
		}

		/// <summary>
		/// One KeyCode per item, in order, including null or repeated values.
		/// </summary>
		public System.Collections.Generic.List<string> KeyCodes {
			get {
				System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					list.Add(baseAutoIncrementTreeKind.KeyCode);
				}
				return list;
			}
		}

		/// <summary>
		/// On an empty list the buffer is still created and Send is still called, even though no
		/// item changed.
		/// </summary>
		public void SetKeyCodeAcrossList(string value) {
			using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet)) {
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					baseAutoIncrementTreeKind.KeyCode = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Orders by KeyCode using the culture-sensitive rules of string.Compare, so the outcome
		/// can depend on the current culture.
		/// </summary>
		public BaseAutoIncrementTreeKinds SortByKeyCode() {
			return (BaseAutoIncrementTreeKinds)this.Sort(
				(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind1, BaseAutoIncrementTreeKind baseAutoIncrementTreeKind2) =>
				{
					return string.Compare(baseAutoIncrementTreeKind1.KeyCode, baseAutoIncrementTreeKind2.KeyCode);
				}
				);
		}

		/// <summary>
		/// Projects KeyName in item order into a new list.
		/// </summary>
		public System.Collections.Generic.List<string> KeyNames {
			get {
				System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					list.Add(baseAutoIncrementTreeKind.KeyName);
				}
				return list;
			}
		}

		/// <summary>
		/// Every item ends up with the identical KeyName value. Nothing here stops several items
		/// from sharing it.
		/// </summary>
		public void SetKeyNameAcrossList(string value) {
			using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet)) {
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					baseAutoIncrementTreeKind.KeyName = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Sorts on KeyName. A null KeyName compares below any non-null name, including the empty
		/// string.
		/// </summary>
		public BaseAutoIncrementTreeKinds SortByKeyName() {
			return (BaseAutoIncrementTreeKinds)this.Sort(
				(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind1, BaseAutoIncrementTreeKind baseAutoIncrementTreeKind2) =>
				{
					return string.Compare(baseAutoIncrementTreeKind1.KeyName, baseAutoIncrementTreeKind2.KeyName);
				}
				);
		}

		/// <summary>
		/// Projects KeyHeader. The returned list's count matches the number of items.
		/// </summary>
		public System.Collections.Generic.List<string> KeyHeaders {
			get {
				System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					list.Add(baseAutoIncrementTreeKind.KeyHeader);
				}
				return list;
			}
		}

		/// <summary>
		/// Writes KeyHeader on each item inside one buffered batch, sent after the loop.
		/// </summary>
		public void SetKeyHeaderAcrossList(string value) {
			using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet)) {
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					baseAutoIncrementTreeKind.KeyHeader = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// KeyHeader ordering. Headers "Beta" and "Alpha" compare as "Alpha" first.
		/// </summary>
		public BaseAutoIncrementTreeKinds SortByKeyHeader() {
			return (BaseAutoIncrementTreeKinds)this.Sort(
				(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind1, BaseAutoIncrementTreeKind baseAutoIncrementTreeKind2) =>
				{
					return string.Compare(baseAutoIncrementTreeKind1.KeyHeader, baseAutoIncrementTreeKind2.KeyHeader);
				}
				);
		}

		/// <summary>
		/// Projects KeyDescription, one value per item, in enumeration order.
		/// </summary>
		public System.Collections.Generic.List<string> KeyDescriptions {
			get {
				System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					list.Add(baseAutoIncrementTreeKind.KeyDescription);
				}
				return list;
			}
		}

		/// <summary>
		/// Bulk assignment of KeyDescription. Passing null sets null on every item, since the value
		/// goes through unchecked.
		/// </summary>
		public void SetKeyDescriptionAcrossList(string value) {
			using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet)) {
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					baseAutoIncrementTreeKind.KeyDescription = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Sorts on KeyDescription using the same comparison shape as the other string sorts.
		/// </summary>
		public BaseAutoIncrementTreeKinds SortByKeyDescription() {
			return (BaseAutoIncrementTreeKinds)this.Sort(
				(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind1, BaseAutoIncrementTreeKind baseAutoIncrementTreeKind2) =>
				{
					return string.Compare(baseAutoIncrementTreeKind1.KeyDescription, baseAutoIncrementTreeKind2.KeyDescription);
				}
				);
		}

		/// <summary>
		/// Boolean projection of CanBeFrozen. Three items with true, false, true give [true, false,
		/// true].
		/// </summary>
		public System.Collections.Generic.List<bool> CanBeFrozens {
			get {
				System.Collections.Generic.List<bool> list = new System.Collections.Generic.List<bool>();
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					list.Add(baseAutoIncrementTreeKind.CanBeFrozen);
				}
				return list;
			}
		}

		/// <summary>
		/// Sets CanBeFrozen on all items in one buffer. Bool fields have no matching SortBy method
		/// in this class.
		/// </summary>
		public void SetCanBeFrozenAcrossList(bool value) {
			using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet)) {
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					baseAutoIncrementTreeKind.CanBeFrozen = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Boolean projection of AreTypedConstantsGenerated, with one entry per item.
		/// </summary>
		public System.Collections.Generic.List<bool> AreTypedConstantsGenerateds {
			get {
				System.Collections.Generic.List<bool> list = new System.Collections.Generic.List<bool>();
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					list.Add(baseAutoIncrementTreeKind.AreTypedConstantsGenerated);
				}
				return list;
			}
		}

		/// <summary>
		/// Writes the same AreTypedConstantsGenerated flag to every item, then sends the buffer
		/// once.
		/// </summary>
		public void SetAreTypedConstantsGeneratedAcrossList(bool value) {
			using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet)) {
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					baseAutoIncrementTreeKind.AreTypedConstantsGenerated = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Projects Name in item order. Duplicates stay as separate entries.
		/// </summary>
		public System.Collections.Generic.List<string> Names {
			get {
				System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					list.Add(baseAutoIncrementTreeKind.Name);
				}
				return list;
			}
		}

		/// <summary>
		/// Gives every item the same Name. If a setter throws, the items before it keep the new
		/// name and the buffer is disposed without Send.
		/// </summary>
		public void SetNameAcrossList(string value) {
			using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet)) {
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					baseAutoIncrementTreeKind.Name = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Sorts on Name. Names "b" and "B" are ordered by culture rules rather than by raw
		/// character codes.
		/// </summary>
		public BaseAutoIncrementTreeKinds SortByName() {
			return (BaseAutoIncrementTreeKinds)this.Sort(
				(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind1, BaseAutoIncrementTreeKind baseAutoIncrementTreeKind2) =>
				{
					return string.Compare(baseAutoIncrementTreeKind1.Name, baseAutoIncrementTreeKind2.Name);
				}
				);
		}

		/// <summary>
		/// Projects NodeNameFormula strings as stored, without evaluating them.
		/// </summary>
		public System.Collections.Generic.List<string> NodeNameFormulas {
			get {
				System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					list.Add(baseAutoIncrementTreeKind.NodeNameFormula);
				}
				return list;
			}
		}

		/// <summary>
		/// Copies one NodeNameFormula to every item within a single buffered batch.
		/// </summary>
		public void SetNodeNameFormulaAcrossList(string value) {
			using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet)) {
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					baseAutoIncrementTreeKind.NodeNameFormula = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Orders items by the text of NodeNameFormula, not by any evaluated result.
		/// </summary>
		public BaseAutoIncrementTreeKinds SortByNodeNameFormula() {
			return (BaseAutoIncrementTreeKinds)this.Sort(
				(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind1, BaseAutoIncrementTreeKind baseAutoIncrementTreeKind2) =>
				{
					return string.Compare(baseAutoIncrementTreeKind1.NodeNameFormula, baseAutoIncrementTreeKind2.NodeNameFormula);
				}
				);
		}

		/// <summary>
		/// Projects Header, which is read separately from KeyHeader.
		/// </summary>
		public System.Collections.Generic.List<string> Headers {
			get {
				System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					list.Add(baseAutoIncrementTreeKind.Header);
				}
				return list;
			}
		}

		/// <summary>
		/// Bulk write of Header. KeyHeader on each item is not touched here.
		/// </summary>
		public void SetHeaderAcrossList(string value) {
			using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet)) {
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					baseAutoIncrementTreeKind.Header = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Sorts by Header. Equal headers compare as 0, and Sort decides their final order.
		/// </summary>
		public BaseAutoIncrementTreeKinds SortByHeader() {
			return (BaseAutoIncrementTreeKinds)this.Sort(
				(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind1, BaseAutoIncrementTreeKind baseAutoIncrementTreeKind2) =>
				{
					return string.Compare(baseAutoIncrementTreeKind1.Header, baseAutoIncrementTreeKind2.Header);
				}
				);
		}

		/// <summary>
		/// Projects Description, which is separate from KeyDescription.
		/// </summary>
		public System.Collections.Generic.List<string> Descriptions {
			get {
				System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					list.Add(baseAutoIncrementTreeKind.Description);
				}
				return list;
			}
		}

		/// <summary>
		/// Assigns one Description to every item and sends the changes together.
		/// </summary>
		public void SetDescriptionAcrossList(string value) {
			using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet)) {
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					baseAutoIncrementTreeKind.Description = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Sorts by Description using the same null-first, culture-sensitive comparison.
		/// </summary>
		public BaseAutoIncrementTreeKinds SortByDescription() {
			return (BaseAutoIncrementTreeKinds)this.Sort(
				(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind1, BaseAutoIncrementTreeKind baseAutoIncrementTreeKind2) =>
				{
					return string.Compare(baseAutoIncrementTreeKind1.Description, baseAutoIncrementTreeKind2.Description);
				}
				);
		}

		/// <summary>
		/// Projects NodeLabelFormula text for each item.
		/// </summary>
		public System.Collections.Generic.List<string> NodeLabelFormulas {
			get {
				System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					list.Add(baseAutoIncrementTreeKind.NodeLabelFormula);
				}
				return list;
			}
		}

		/// <summary>
		/// Writes the same NodeLabelFormula to all items in one buffer.
		/// </summary>
		public void SetNodeLabelFormulaAcrossList(string value) {
			using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet)) {
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					baseAutoIncrementTreeKind.NodeLabelFormula = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Orders by the raw NodeLabelFormula string.
		/// </summary>
		public BaseAutoIncrementTreeKinds SortByNodeLabelFormula() {
			return (BaseAutoIncrementTreeKinds)this.Sort(
				(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind1, BaseAutoIncrementTreeKind baseAutoIncrementTreeKind2) =>
				{
					return string.Compare(baseAutoIncrementTreeKind1.NodeLabelFormula, baseAutoIncrementTreeKind2.NodeLabelFormula);
				}
				);
		}

		/// <summary>
		/// Projects NodeTooltip in enumeration order.
		/// </summary>
		public System.Collections.Generic.List<string> NodeTooltips {
			get {
				System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					list.Add(baseAutoIncrementTreeKind.NodeTooltip);
				}
				return list;
			}
		}

		/// <summary>
		/// Sets one NodeTooltip across the list. On an empty list the buffer is still opened and
		/// sent.
		/// </summary>
		public void SetNodeTooltipAcrossList(string value) {
			using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet)) {
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					baseAutoIncrementTreeKind.NodeTooltip = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Sorts by NodeTooltip. A null tooltip sorts ahead of any text.
		/// </summary>
		public BaseAutoIncrementTreeKinds SortByNodeTooltip() {
			return (BaseAutoIncrementTreeKinds)this.Sort(
				(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind1, BaseAutoIncrementTreeKind baseAutoIncrementTreeKind2) =>
				{
					return string.Compare(baseAutoIncrementTreeKind1.NodeTooltip, baseAutoIncrementTreeKind2.NodeTooltip);
				}
				);
		}

		/// <summary>
		/// Projects GroupingNodeCode for each item.
		/// </summary>
		public System.Collections.Generic.List<string> GroupingNodeCodes {
			get {
				System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					list.Add(baseAutoIncrementTreeKind.GroupingNodeCode);
				}
				return list;
			}
		}

		/// <summary>
		/// Gives all items the same GroupingNodeCode. Nothing here checks the value against
		/// anything else.
		/// </summary>
		public void SetGroupingNodeCodeAcrossList(string value) {
			using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet)) {
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					baseAutoIncrementTreeKind.GroupingNodeCode = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Sorts by GroupingNodeCode using string.Compare.
		/// </summary>
		public BaseAutoIncrementTreeKinds SortByGroupingNodeCode() {
			return (BaseAutoIncrementTreeKinds)this.Sort(
				(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind1, BaseAutoIncrementTreeKind baseAutoIncrementTreeKind2) =>
				{
					return string.Compare(baseAutoIncrementTreeKind1.GroupingNodeCode, baseAutoIncrementTreeKind2.GroupingNodeCode);
				}
				);
		}

		/// <summary>
		/// Projects GroupingNodeLabel for each item.
		/// </summary>
		public System.Collections.Generic.List<string> GroupingNodeLabels {
			get {
				System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					list.Add(baseAutoIncrementTreeKind.GroupingNodeLabel);
				}
				return list;
			}
		}

		/// <summary>
		/// Writes one GroupingNodeLabel across every item, then sends once.
		/// </summary>
		public void SetGroupingNodeLabelAcrossList(string value) {
			using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet)) {
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					baseAutoIncrementTreeKind.GroupingNodeLabel = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Sorts by GroupingNodeLabel. The cast of the Sort result applies here just as in the
		/// other sorts.
		/// </summary>
		public BaseAutoIncrementTreeKinds SortByGroupingNodeLabel() {
			return (BaseAutoIncrementTreeKinds)this.Sort(
				(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind1, BaseAutoIncrementTreeKind baseAutoIncrementTreeKind2) =>
				{
					return string.Compare(baseAutoIncrementTreeKind1.GroupingNodeLabel, baseAutoIncrementTreeKind2.GroupingNodeLabel);
				}
				);
		}

		/// <summary>
		/// Boolean projection of IsReferenceData, one entry per item.
		/// </summary>
		public System.Collections.Generic.List<bool> IsReferenceDatas {
			get {
				System.Collections.Generic.List<bool> list = new System.Collections.Generic.List<bool>();
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					list.Add(baseAutoIncrementTreeKind.IsReferenceData);
				}
				return list;
			}
		}

		/// <summary>
		/// Sets IsReferenceData on every item in one buffered batch. Like the other bool fields, it
		/// has no sort method here.
		/// </summary>
		public void SetIsReferenceDataAcrossList(bool value) {
			using(TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(this.typedRuleSet)) {
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					baseAutoIncrementTreeKind.IsReferenceData = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Unlike the string projections, object values go into a UniqueLinkedList and come back as
		/// a typed TextStyles collection. Each item's style is passed to Add without a null check.
		/// </summary>
		public TextStyles NodeKeyTextStyles {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<TextStyle> list = new Norrizo.Tools.Common.UniqueLinkedList<TextStyle>();
				TextStyle textStyle;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					textStyle = baseAutoIncrementTreeKind.NodeKeyTextStyle;
					list.Add(textStyle);
				}
				return new TextStyles(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Gathers each item's NodeKeyTextAlignment into a TextAlignments bound to this rule set.
		/// </summary>
		public TextAlignments NodeKeyTextAlignments {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<TextAlignment> list = new Norrizo.Tools.Common.UniqueLinkedList<TextAlignment>();
				TextAlignment textAlignment;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					textAlignment = baseAutoIncrementTreeKind.NodeKeyTextAlignment;
					list.Add(textAlignment);
				}
				return new TextAlignments(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Gathers each item's LazyLoading setting into a LazyLoadings collection.
		/// </summary>
		public LazyLoadings LazyLoadings {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<LazyLoading> list = new Norrizo.Tools.Common.UniqueLinkedList<LazyLoading>();
				LazyLoading lazyLoading;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					lazyLoading = baseAutoIncrementTreeKind.LazyLoading;
					list.Add(lazyLoading);
				}
				return new LazyLoadings(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Gathers each item's MigrationBehaviour into a MigrationBehaviours collection, in item
		/// order.
		/// </summary>
		public MigrationBehaviours MigrationBehaviours {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<MigrationBehaviour> list = new Norrizo.Tools.Common.UniqueLinkedList<MigrationBehaviour>();
				MigrationBehaviour migrationBehaviour;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					migrationBehaviour = baseAutoIncrementTreeKind.MigrationBehaviour;
					list.Add(migrationBehaviour);
				}
				return new MigrationBehaviours(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Gathers NodeIcon values into an Icons collection. GroupingNodeIcons uses the same
		/// collection type for a different field.
		/// </summary>
		public Icons NodeIcons {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<Icon> list = new Norrizo.Tools.Common.UniqueLinkedList<Icon>();
				Icon icon;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					icon = baseAutoIncrementTreeKind.NodeIcon;
					list.Add(icon);
				}
				return new Icons(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Gathers NodeLabelTextStyle values. The result type matches NodeKeyTextStyles, but the
		/// values are read from a different field.
		/// </summary>
		public TextStyles NodeLabelTextStyles {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<TextStyle> list = new Norrizo.Tools.Common.UniqueLinkedList<TextStyle>();
				TextStyle textStyle;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					textStyle = baseAutoIncrementTreeKind.NodeLabelTextStyle;
					list.Add(textStyle);
				}
				return new TextStyles(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Gathers GroupingNodeIcon values into an Icons collection.
		/// </summary>
		public Icons GroupingNodeIcons {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<Icon> list = new Norrizo.Tools.Common.UniqueLinkedList<Icon>();
				Icon icon;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					icon = baseAutoIncrementTreeKind.GroupingNodeIcon;
					list.Add(icon);
				}
				return new Icons(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Gathers GroupingNodeLabelTextStyle values into a TextStyles collection.
		/// </summary>
		public TextStyles GroupingNodeLabelTextStyles {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<TextStyle> list = new Norrizo.Tools.Common.UniqueLinkedList<TextStyle>();
				TextStyle textStyle;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					textStyle = baseAutoIncrementTreeKind.GroupingNodeLabelTextStyle;
					list.Add(textStyle);
				}
				return new TextStyles(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Gathers each item's StorageMode into a StorageModes collection.
		/// </summary>
		public StorageModes StorageModes {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<StorageMode> list = new Norrizo.Tools.Common.UniqueLinkedList<StorageMode>();
				StorageMode storageMode;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					storageMode = baseAutoIncrementTreeKind.StorageMode;
					list.Add(storageMode);
				}
				return new StorageModes(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Gathers each item's ParentKind into a Kinds collection. The items themselves are not
		/// included.
		/// </summary>
		public Kinds ParentKinds {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<Kind> list = new Norrizo.Tools.Common.UniqueLinkedList<Kind>();
				Kind kind;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					kind = baseAutoIncrementTreeKind.ParentKind;
					list.Add(kind);
				}
				return new Kinds(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Reads child nodes instead of properties. Each item contributes at most one
		/// AutoIncrementTreeKeyProperties, taken from a single Child lookup.
		/// </summary>
		public AutoIncrementTreeKeyPropertiesList AutoIncrementTreeKeyPropertiesList {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<AutoIncrementTreeKeyProperties> list = new Norrizo.Tools.Common.UniqueLinkedList<AutoIncrementTreeKeyProperties>();
				Norrizo.Ralvivia.WritableNodeSet.OnlyNode onlyNode;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					// The child is found by the structure entry for AutoIncrementTreeKeyProperties
					// on this rule set. The result is held as an OnlyNode.
					onlyNode = baseAutoIncrementTreeKind.Node.Child(this.typedRuleSet.Structure.AutoIncrementTreeKeyProperties);
					// Items without such a child are skipped, so five items of which two lack it
					// give three entries.
					if(onlyNode != null) {
						list.Add(AutoIncrementTreeKeyProperties.New(this.typedRuleSet, onlyNode));
					}
				}
				return new AutoIncrementTreeKeyPropertiesList(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Same single-child pattern, looking up the KeyUpdatingIncomingEvent child and skipping
		/// items that have none.
		/// </summary>
		public KeyUpdatingIncomingEvents KeyUpdatingIncomingEvents {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<KeyUpdatingIncomingEvent> list = new Norrizo.Tools.Common.UniqueLinkedList<KeyUpdatingIncomingEvent>();
				Norrizo.Ralvivia.WritableNodeSet.OnlyNode onlyNode;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					onlyNode = baseAutoIncrementTreeKind.Node.Child(this.typedRuleSet.Structure.KeyUpdatingIncomingEvent);
					if(onlyNode != null) {
						list.Add(KeyUpdatingIncomingEvent.New(this.typedRuleSet, onlyNode));
					}
				}
				return new KeyUpdatingIncomingEvents(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Uses Children rather than Child, so one item can contribute several vertices. Three
		/// items with 2, 0 and 1 matching children give 3 entries, in the order each node
		/// enumerates them.
		/// </summary>
		public TreeWayVertices TreeWayVertices {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<TreeWayVertex> list = new Norrizo.Tools.Common.UniqueLinkedList<TreeWayVertex>();
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					// The enumerated children are typed as Node and must be narrowed before they
					// are wrapped.
					foreach(Norrizo.Ralvivia.WritableNodeSet.Node anon_TreeNode in baseAutoIncrementTreeKind.Node.Children(this.typedRuleSet.Structure.TreeWayVertex)) {
						// The cast assumes each child is a TreeNode and throws
						// InvalidCastException for any other node kind.
						treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)anon_TreeNode;
						list.Add(TreeWayVertex.New(this.typedRuleSet, treeNode));
					}
				}
				return new TreeWayVertices(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Same multi-child pattern for TreeGuiVertex children, each wrapped through
		/// TreeGuiVertex.New.
		/// </summary>
		public TreeGuiVertices TreeGuiVertices {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<TreeGuiVertex> list = new Norrizo.Tools.Common.UniqueLinkedList<TreeGuiVertex>();
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					foreach(Norrizo.Ralvivia.WritableNodeSet.Node anon_TreeNode in baseAutoIncrementTreeKind.Node.Children(this.typedRuleSet.Structure.TreeGuiVertex)) {
						treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)anon_TreeNode;
						list.Add(TreeGuiVertex.New(this.typedRuleSet, treeNode));
					}
				}
				return new TreeGuiVertices(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Walks TreeVertex children, but builds each wrapper through _InterfaceManager.VertexNew
		/// instead of a type-specific New.
		/// </summary>
		public TreeVertices TreeVertices {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<TreeVertex> list = new Norrizo.Tools.Common.UniqueLinkedList<TreeVertex>();
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					foreach(Norrizo.Ralvivia.WritableNodeSet.Node anon_TreeNode in baseAutoIncrementTreeKind.Node.Children(this.typedRuleSet.Structure.TreeVertex)) {
						treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)anon_TreeNode;
						// VertexNew returns a general vertex. The cast to TreeVertex throws if the
						// object built for this node is of another vertex type.
						list.Add((TreeVertex)_InterfaceManager.VertexNew(this.typedRuleSet, treeNode));
					}
				}
				return new TreeVertices(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Walks MonoParentWayVertex children and casts each VertexNew result to that type.
		/// </summary>
		public MonoParentWayVertices MonoParentWayVertices {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<MonoParentWayVertex> list = new Norrizo.Tools.Common.UniqueLinkedList<MonoParentWayVertex>();
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					foreach(Norrizo.Ralvivia.WritableNodeSet.Node anon_TreeNode in baseAutoIncrementTreeKind.Node.Children(this.typedRuleSet.Structure.MonoParentWayVertex)) {
						treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)anon_TreeNode;
						list.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, treeNode));
					}
				}
				return new MonoParentWayVertices(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Walks MonoParentGuiVertex children, using the same VertexNew-and-cast step.
		/// </summary>
		public MonoParentGuiVertices MonoParentGuiVertices {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<MonoParentGuiVertex> list = new Norrizo.Tools.Common.UniqueLinkedList<MonoParentGuiVertex>();
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					foreach(Norrizo.Ralvivia.WritableNodeSet.Node anon_TreeNode in baseAutoIncrementTreeKind.Node.Children(this.typedRuleSet.Structure.MonoParentGuiVertex)) {
						treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)anon_TreeNode;
						list.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, treeNode));
					}
				}
				return new MonoParentGuiVertices(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Walks MonoParentVertex children. A failed cast on any child aborts the whole read.
		/// </summary>
		public MonoParentVertices MonoParentVertices {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<MonoParentVertex> list = new Norrizo.Tools.Common.UniqueLinkedList<MonoParentVertex>();
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					foreach(Norrizo.Ralvivia.WritableNodeSet.Node anon_TreeNode in baseAutoIncrementTreeKind.Node.Children(this.typedRuleSet.Structure.MonoParentVertex)) {
						treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)anon_TreeNode;
						list.Add((MonoParentVertex)_InterfaceManager.VertexNew(this.typedRuleSet, treeNode));
					}
				}
				return new MonoParentVertices(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Single-child lookup whose result is held as a HeapNode rather than an OnlyNode.
		/// </summary>
		public DsetaClasses DsetaClasses {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<DsetaClass> list = new Norrizo.Tools.Common.UniqueLinkedList<DsetaClass>();
				Norrizo.Ralvivia.WritableNodeSet.HeapNode heapNode;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					// Child is called with the DsetaClass structure entry, and the returned node
					// is kept only if it is not null.
					heapNode = baseAutoIncrementTreeKind.Node.Child(this.typedRuleSet.Structure.DsetaClass);
					if(heapNode != null) {
						list.Add(DsetaClass.New(this.typedRuleSet, heapNode));
					}
				}
				return new DsetaClasses(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Collects every ConditionalNodeIcon child of every item, so one item may add several
		/// entries.
		/// </summary>
		public ConditionalNodeIcons ConditionalNodeIcons {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<ConditionalNodeIcon> list = new Norrizo.Tools.Common.UniqueLinkedList<ConditionalNodeIcon>();
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					foreach(Norrizo.Ralvivia.WritableNodeSet.Node anon_TreeNode in baseAutoIncrementTreeKind.Node.Children(this.typedRuleSet.Structure.ConditionalNodeIcon)) {
						treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)anon_TreeNode;
						list.Add(ConditionalNodeIcon.New(this.typedRuleSet, treeNode));
					}
				}
				return new ConditionalNodeIcons(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Collects every ConditionalNodeLabelStyle child of every item, wrapping each one through
		/// ConditionalNodeLabelStyle.New.
		/// </summary>
		public ConditionalNodeLabelStyles ConditionalNodeLabelStyles {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<ConditionalNodeLabelStyle> list = new Norrizo.Tools.Common.UniqueLinkedList<ConditionalNodeLabelStyle>();
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					foreach(Norrizo.Ralvivia.WritableNodeSet.Node anon_TreeNode in baseAutoIncrementTreeKind.Node.Children(this.typedRuleSet.Structure.ConditionalNodeLabelStyle)) {
						treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)anon_TreeNode;
						list.Add(ConditionalNodeLabelStyle.New(this.typedRuleSet, treeNode));
					}
				}
				return new ConditionalNodeLabelStyles(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Walks children under the general Vertex structure entry.
		/// </summary>
		public Vertices Vertices {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<Vertex> list = new Norrizo.Tools.Common.UniqueLinkedList<Vertex>();
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					foreach(Norrizo.Ralvivia.WritableNodeSet.Node anon_TreeNode in baseAutoIncrementTreeKind.Node.Children(this.typedRuleSet.Structure.Vertex)) {
						treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)anon_TreeNode;
						// No narrowing cast is needed, since the list holds the base Vertex type
						// and accepts whatever VertexNew returns.
						list.Add(_InterfaceManager.VertexNew(this.typedRuleSet, treeNode));
					}
				}
				return new Vertices(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Walks WayVertex children and casts each VertexNew result to WayVertex.
		/// </summary>
		public WayVertices WayVertices {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<WayVertex> list = new Norrizo.Tools.Common.UniqueLinkedList<WayVertex>();
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					foreach(Norrizo.Ralvivia.WritableNodeSet.Node anon_TreeNode in baseAutoIncrementTreeKind.Node.Children(this.typedRuleSet.Structure.WayVertex)) {
						treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)anon_TreeNode;
						list.Add((WayVertex)_InterfaceManager.VertexNew(this.typedRuleSet, treeNode));
					}
				}
				return new WayVertices(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Walks GuiVertex children and casts each VertexNew result to GuiVertex.
		/// </summary>
		public GuiVertices GuiVertices {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<GuiVertex> list = new Norrizo.Tools.Common.UniqueLinkedList<GuiVertex>();
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					foreach(Norrizo.Ralvivia.WritableNodeSet.Node anon_TreeNode in baseAutoIncrementTreeKind.Node.Children(this.typedRuleSet.Structure.GuiVertex)) {
						treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)anon_TreeNode;
						list.Add((GuiVertex)_InterfaceManager.VertexNew(this.typedRuleSet, treeNode));
					}
				}
				return new GuiVertices(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Single optional child per item. Items with no InsertingIncomingEvent child add nothing.
		/// </summary>
		public InsertingIncomingEvents InsertingIncomingEvents {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<InsertingIncomingEvent> list = new Norrizo.Tools.Common.UniqueLinkedList<InsertingIncomingEvent>();
				Norrizo.Ralvivia.WritableNodeSet.OnlyNode onlyNode;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					onlyNode = baseAutoIncrementTreeKind.Node.Child(this.typedRuleSet.Structure.InsertingIncomingEvent);
					if(onlyNode != null) {
						list.Add(InsertingIncomingEvent.New(this.typedRuleSet, onlyNode));
					}
				}
				return new InsertingIncomingEvents(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Same optional-child lookup for DeletingIncomingEvent.
		/// </summary>
		public DeletingIncomingEvents DeletingIncomingEvents {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<DeletingIncomingEvent> list = new Norrizo.Tools.Common.UniqueLinkedList<DeletingIncomingEvent>();
				Norrizo.Ralvivia.WritableNodeSet.OnlyNode onlyNode;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					onlyNode = baseAutoIncrementTreeKind.Node.Child(this.typedRuleSet.Structure.DeletingIncomingEvent);
					if(onlyNode != null) {
						list.Add(DeletingIncomingEvent.New(this.typedRuleSet, onlyNode));
					}
				}
				return new DeletingIncomingEvents(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Same optional-child lookup for UpdatingIncomingEvent.
		/// </summary>
		public UpdatingIncomingEvents UpdatingIncomingEvents {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<UpdatingIncomingEvent> list = new Norrizo.Tools.Common.UniqueLinkedList<UpdatingIncomingEvent>();
				Norrizo.Ralvivia.WritableNodeSet.OnlyNode onlyNode;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					onlyNode = baseAutoIncrementTreeKind.Node.Child(this.typedRuleSet.Structure.UpdatingIncomingEvent);
					if(onlyNode != null) {
						list.Add(UpdatingIncomingEvent.New(this.typedRuleSet, onlyNode));
					}
				}
				return new UpdatingIncomingEvents(this.typedRuleSet, list);
			}
		}

		/// <summary>
		/// Collects all Printing children across the items. An empty list, or items with no such
		/// children, give an empty Printings.
		/// </summary>
		public Printings Printings {
			get {
				Norrizo.Tools.Common.UniqueLinkedList<Printing> list = new Norrizo.Tools.Common.UniqueLinkedList<Printing>();
				Norrizo.Ralvivia.WritableNodeSet.TreeNode treeNode;
				foreach(BaseAutoIncrementTreeKind baseAutoIncrementTreeKind in this) {
					foreach(Norrizo.Ralvivia.WritableNodeSet.Node anon_TreeNode in baseAutoIncrementTreeKind.Node.Children(this.typedRuleSet.Structure.Printing)) {
						treeNode = (Norrizo.Ralvivia.WritableNodeSet.TreeNode)anon_TreeNode;
						list.Add(Printing.New(this.typedRuleSet, treeNode));
					}
				}
				return new Printings(this.typedRuleSet, list);
			}
		}
	}
}
