/*
 * Wraps an ordered list of BaseStringTreeKind items tied to one TypedRuleSet and offers list-wide
 * reads, writes and sorts over their members. Scalar getters walk the list in order and return a
 * fresh List with one entry per item, while object getters gather related objects into a new typed
 * collection bound to the same typedRuleSet. Each SetXAcrossList method assigns one value to every
 * item inside a single TypedRuleSetBuffer and then calls Send, so a whole batch goes out together.
 * SortBy methods pass a comparison delegate to the inherited Sort and cast its result back to
 * BaseStringTreeKinds. The child-node getters read children of each item's Node by keys taken from
 * typedRuleSet.Structure and wrap them with New factories or _InterfaceManager.VertexNew.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;
using System.Drawing;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// Every getter here builds its result anew on each read, so callers get a snapshot of the
	/// items at that moment, not a live view.
	/// </summary>
	public class BaseStringTreeKinds: __TypedRuleSetObjectList<BaseStringTreeKind>
	{
		// Constructors ------------------------------------------------------------
		
		internal BaseStringTreeKinds(TypedRuleSet typedRuleSet, UniqueLinkedList<BaseStringTreeKind> enumerator) :
			base(typedRuleSet, enumerator) { }
		/// <summary>
		/// Accepts a plain List instead of a UniqueLinkedList; both overloads only hand the rule
		/// set and the items to the base constructor and do no work of their own.
		/// </summary>
		internal BaseStringTreeKinds(TypedRuleSet typedRuleSet, List<BaseStringTreeKind> enumerator) :
			base(typedRuleSet, enumerator) { }

		// BaseStringTreeKinds operations ----------------------------------------------

		public Configs Configs
		{
			get
			{
				// A new list is made on each read, so two reads of Configs yield two separate
				// collections even when nothing has changed.
				UniqueLinkedList<Config> configs = new UniqueLinkedList<Config>();

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					// Items are visited in list order, so the Config of the first item is added
					// first; an empty list gives an empty Configs.
					configs.Add(baseStringTreeKind.Config);
				}
				// The gathered configs are wrapped with the same typedRuleSet so the returned
				// collection stays tied to this rule set.
				return new Configs(typedRuleSet, configs);
			}
		}

		/// <summary>
		/// Keeps one Code per item in list order, so index i of the result matches the i-th item; a
		/// null Code stays in as a null entry.
		/// </summary>
		public List<string> Codes
		{
			get
			{
				List<string> codes = new List<string>();

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					codes.Add(baseStringTreeKind.Code);
				}
				return codes;
			}
		}

		/// <summary>
		/// The cast assumes the inherited Sort returns a BaseStringTreeKinds; if it returned
		/// another type the cast would throw InvalidCastException.
		/// </summary>
		public BaseStringTreeKinds SortByCode()
		{
			return (BaseStringTreeKinds)Sort(
				delegate(BaseStringTreeKind baseStringTreeKind1, BaseStringTreeKind baseStringTreeKind2)
				{
					// string.Compare without options compares culture-sensitively and orders null
					// before any non-null string, so codes "b", null, "a" come out as null, "a",
					// "b".
					return string.Compare(baseStringTreeKind1.Code, baseStringTreeKind2.Code);
				}
			);
		}

		/// <summary>
		/// One int per item in list order, matching the positions of the items, with no duplicates
		/// removed since this is a plain List.
		/// </summary>
		public List<int> KeyMinLengths
		{
			get
			{
				List<int> keyMinLengths = new List<int>();

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					keyMinLengths.Add(baseStringTreeKind.KeyMinLength);
				}
				return keyMinLengths;
			}
		}
		/// <summary>
		/// One buffer spans the whole loop, so every item's new KeyMinLength goes out in a single
		/// Send; this method does no range check of its own, for example against KeyMaxLength.
		/// </summary>
		public void SetKeyMinLengthAcrossList(int value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					baseStringTreeKind.KeyMinLength = value;
				}
				// Send runs only after all items are set; if any setter throws, Send is skipped,
				// though the using block still disposes the buffer.
				buffer.Send();
			}
		}

		/// <summary>
		/// Sorts ascending by KeyMinLength with no second key, so items of equal length keep
		/// whatever relative order the inherited Sort leaves them in.
		/// </summary>
		public BaseStringTreeKinds SortByKeyMinLength()
		{
			return (BaseStringTreeKinds)Sort(
				delegate(BaseStringTreeKind baseStringTreeKind1, BaseStringTreeKind baseStringTreeKind2)
				{
					// Returns 1 when the first KeyMinLength is larger, -1 when it is smaller and 0
					// when equal. With lengths 5 and 2 the call returns 1, so the member with 2 is
					// placed first. When both lengths are equal, for example 3 and 3, it returns
					// 0.
					return baseStringTreeKind1.KeyMinLength.CompareTo(baseStringTreeKind2.KeyMinLength);
				}
			);
		}

		/// <summary>
		/// Built the same way as KeyMinLengths, so the two lists line up by index: entry i of each
		/// belongs to the same item.
		/// </summary>
		public List<int> KeyMaxLengths
		{
			get
			{
				List<int> keyMaxLengths = new List<int>();

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					keyMaxLengths.Add(baseStringTreeKind.KeyMaxLength);
				}
				return keyMaxLengths;
			}
		}
		/// <summary>
		/// Writes the same KeyMaxLength to every item in one buffered batch; setting it below an
		/// item's KeyMinLength is not checked in this method.
		/// </summary>
		public void SetKeyMaxLengthAcrossList(int value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					baseStringTreeKind.KeyMaxLength = value;
				}
				// Called inside the using block so the batch is sent before the buffer is
				// disposed; on an empty list it still runs with nothing changed.
				buffer.Send();
			}
		}

		public BaseStringTreeKinds SortByKeyMaxLength()
		{
			return (BaseStringTreeKinds)Sort(
				delegate(BaseStringTreeKind baseStringTreeKind1, BaseStringTreeKind baseStringTreeKind2)
				{
					// Same comparison shape as SortByKeyMinLength, applied to KeyMaxLength. It
					// returns 1 when the first value is strictly greater, -1 when it is smaller
					// and 0 for equal values.
					return baseStringTreeKind1.KeyMaxLength.CompareTo(baseStringTreeKind2.KeyMaxLength);
				}
			);
		}

		/// <summary>
		/// Returns each item's Mask in list order; a null Mask is kept as a null entry, so the
		/// count always equals the number of items.
		/// </summary>
		public List<string> Masks
		{
			get
			{
				List<string> masks = new List<string>();

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					masks.Add(baseStringTreeKind.Mask);
				}
				return masks;
			}
		}
		/// <summary>
		/// The value is passed unchanged, null included, to each item's Mask setter, and all of
		/// those writes share one buffer.
		/// </summary>
		public void SetMaskAcrossList(string value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					baseStringTreeKind.Mask = value;
				}
				buffer.Send();
			}
		}

		public BaseStringTreeKinds SortByMask()
		{
			return (BaseStringTreeKinds)Sort(
				delegate(BaseStringTreeKind baseStringTreeKind1, BaseStringTreeKind baseStringTreeKind2)
				{
					// Null masks sort first; equal masks compare as 0, so their order relative to
					// each other rests on the inherited Sort.
					return string.Compare(baseStringTreeKind1.Mask, baseStringTreeKind2.Mask);
				}
			);
		}

		/// <summary>
		/// Gathers KeyCode per item in list order, parallel to Codes and KeyNames by index.
		/// </summary>
		public List<string> KeyCodes
		{
			get
			{
				List<string> keyCodes = new List<string>();

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					keyCodes.Add(baseStringTreeKind.KeyCode);
				}
				return keyCodes;
			}
		}
		/// <summary>
		/// Gives every item the same KeyCode in one batch; no uniqueness rule across items is
		/// applied here, so all items end up sharing the value.
		/// </summary>
		public void SetKeyCodeAcrossList(string value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					baseStringTreeKind.KeyCode = value;
				}
				buffer.Send();
			}
		}

		public BaseStringTreeKinds SortByKeyCode()
		{
			return (BaseStringTreeKinds)Sort(
				delegate(BaseStringTreeKind baseStringTreeKind1, BaseStringTreeKind baseStringTreeKind2)
				{
					// Culture-sensitive comparison by KeyCode; for example "a10" sorts before "a9"
					// because the digits are compared as text, not as numbers.
					return string.Compare(baseStringTreeKind1.KeyCode, baseStringTreeKind2.KeyCode);
				}
			);
		}

		/// <summary>
		/// One KeyName per item, null entries kept, so the result can be zipped with the list by
		/// index.
		/// </summary>
		public List<string> KeyNames
		{
			get
			{
				List<string> keyNames = new List<string>();

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					keyNames.Add(baseStringTreeKind.KeyName);
				}
				return keyNames;
			}
		}
		/// <summary>
		/// Same batching pattern as the other setters: all assignments happen first, then one Send
		/// pushes them together.
		/// </summary>
		public void SetKeyNameAcrossList(string value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					baseStringTreeKind.KeyName = value;
				}
				buffer.Send();
			}
		}

		public BaseStringTreeKinds SortByKeyName()
		{
			return (BaseStringTreeKinds)Sort(
				delegate(BaseStringTreeKind baseStringTreeKind1, BaseStringTreeKind baseStringTreeKind2)
				{
					// Orders by KeyName using string.Compare, with null names placed before all
					// others.
					return string.Compare(baseStringTreeKind1.KeyName, baseStringTreeKind2.KeyName);
				}
			);
		}

		/// <summary>
		/// Collects KeyHeader per item in list order; the list is new on each read and not linked
		/// to the items.
		/// </summary>
		public List<string> KeyHeaders
		{
			get
			{
				List<string> keyHeaders = new List<string>();

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					keyHeaders.Add(baseStringTreeKind.KeyHeader);
				}
				return keyHeaders;
			}
		}
		/// <summary>
		/// Sets one KeyHeader on all items within a single buffer, so the change is sent once, not
		/// once per item.
		/// </summary>
		public void SetKeyHeaderAcrossList(string value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					baseStringTreeKind.KeyHeader = value;
				}
				buffer.Send();
			}
		}

		public BaseStringTreeKinds SortByKeyHeader()
		{
			return (BaseStringTreeKinds)Sort(
				delegate(BaseStringTreeKind baseStringTreeKind1, BaseStringTreeKind baseStringTreeKind2)
				{
					// Text order of KeyHeader; equal headers give 0 and no tie-break is applied.
					return string.Compare(baseStringTreeKind1.KeyHeader, baseStringTreeKind2.KeyHeader);
				}
			);
		}

		/// <summary>
		/// Each item's KeyDescription in list order, null kept, one entry per item.
		/// </summary>
		public List<string> KeyDescriptions
		{
			get
			{
				List<string> keyDescriptions = new List<string>();

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					keyDescriptions.Add(baseStringTreeKind.KeyDescription);
				}
				return keyDescriptions;
			}
		}
		/// <summary>
		/// Every item receives the same KeyDescription; an empty list still opens a buffer and
		/// calls Send with no changes.
		/// </summary>
		public void SetKeyDescriptionAcrossList(string value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					baseStringTreeKind.KeyDescription = value;
				}
				buffer.Send();
			}
		}

		public BaseStringTreeKinds SortByKeyDescription()
		{
			return (BaseStringTreeKinds)Sort(
				delegate(BaseStringTreeKind baseStringTreeKind1, BaseStringTreeKind baseStringTreeKind2)
				{
					// Sorts by KeyDescription with culture-sensitive text comparison and nulls
					// first.
					return string.Compare(baseStringTreeKind1.KeyDescription, baseStringTreeKind2.KeyDescription);
				}
			);
		}

		/// <summary>
		/// A bool per item in list order; there is no null case since the property type is bool.
		/// </summary>
		public List<bool> CanBeFrozens
		{
			get
			{
				List<bool> canBeFrozens = new List<bool>();

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					canBeFrozens.Add(baseStringTreeKind.CanBeFrozen);
				}
				return canBeFrozens;
			}
		}
		/// <summary>
		/// Sets CanBeFrozen to the same flag on every item, with all writes collected in one buffer
		/// before Send.
		/// </summary>
		public void SetCanBeFrozenAcrossList(bool value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					baseStringTreeKind.CanBeFrozen = value;
				}
				buffer.Send();
			}
		}

		/// <summary>
		/// Gathers AreTypedConstantsGenerated per item, keeping positions aligned with the items.
		/// </summary>
		public List<bool> AreTypedConstantsGenerateds
		{
			get
			{
				List<bool> areTypedConstantsGenerateds = new List<bool>();

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					areTypedConstantsGenerateds.Add(baseStringTreeKind.AreTypedConstantsGenerated);
				}
				return areTypedConstantsGenerateds;
			}
		}
		/// <summary>
		/// Applies one AreTypedConstantsGenerated flag across the list in a single buffered batch.
		/// </summary>
		public void SetAreTypedConstantsGeneratedAcrossList(bool value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					baseStringTreeKind.AreTypedConstantsGenerated = value;
				}
				buffer.Send();
			}
		}

		/// <summary>
		/// Names are returned in list order; duplicates are kept because the result is a plain
		/// List.
		/// </summary>
		public List<string> Names
		{
			get
			{
				List<string> names = new List<string>();

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					names.Add(baseStringTreeKind.Name);
				}
				return names;
			}
		}
		/// <summary>
		/// Gives all items the same Name in one batch; nothing here prevents two or more items from
		/// then sharing a name.
		/// </summary>
		public void SetNameAcrossList(string value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					baseStringTreeKind.Name = value;
				}
				buffer.Send();
			}
		}

		public BaseStringTreeKinds SortByName()
		{
			return (BaseStringTreeKinds)Sort(
				delegate(BaseStringTreeKind baseStringTreeKind1, BaseStringTreeKind baseStringTreeKind2)
				{
					// Orders by Name; for names "beta", "Alpha", null the result is null, "Alpha",
					// "beta" under culture-sensitive comparison.
					return string.Compare(baseStringTreeKind1.Name, baseStringTreeKind2.Name);
				}
			);
		}

		/// <summary>
		/// Returns each item's NodeNameFormula text as stored; no formula is parsed or evaluated
		/// here.
		/// </summary>
		public List<string> NodeNameFormulas
		{
			get
			{
				List<string> nodeNameFormulas = new List<string>();

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					nodeNameFormulas.Add(baseStringTreeKind.NodeNameFormula);
				}
				return nodeNameFormulas;
			}
		}
		/// <summary>
		/// Writes the same formula string to every item in one buffered batch; the string is not
		/// checked in this method.
		/// </summary>
		public void SetNodeNameFormulaAcrossList(string value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					baseStringTreeKind.NodeNameFormula = value;
				}
				buffer.Send();
			}
		}

		public BaseStringTreeKinds SortByNodeNameFormula()
		{
			return (BaseStringTreeKinds)Sort(
				delegate(BaseStringTreeKind baseStringTreeKind1, BaseStringTreeKind baseStringTreeKind2)
				{
					// Sorts by the raw formula text, not by any result of evaluating it.
					return string.Compare(baseStringTreeKind1.NodeNameFormula, baseStringTreeKind2.NodeNameFormula);
				}
			);
		}

		/// <summary>
		/// One Header per item in list order, null entries kept.
		/// </summary>
		public List<string> Headers
		{
			get
			{
				List<string> headers = new List<string>();

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					headers.Add(baseStringTreeKind.Header);
				}
				return headers;
			}
		}
		/// <summary>
		/// Sets one Header on all items, with the writes grouped in one buffer and sent once at the
		/// end.
		/// </summary>
		public void SetHeaderAcrossList(string value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					baseStringTreeKind.Header = value;
				}
				buffer.Send();
			}
		}

		public BaseStringTreeKinds SortByHeader()
		{
			return (BaseStringTreeKinds)Sort(
				delegate(BaseStringTreeKind baseStringTreeKind1, BaseStringTreeKind baseStringTreeKind2)
				{
					// Culture-sensitive text order of Header, nulls first, ties left to the
					// inherited Sort.
					return string.Compare(baseStringTreeKind1.Header, baseStringTreeKind2.Header);
				}
			);
		}

		/// <summary>
		/// Collects Description per item, index-aligned with the items.
		/// </summary>
		public List<string> Descriptions
		{
			get
			{
				List<string> descriptions = new List<string>();

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					descriptions.Add(baseStringTreeKind.Description);
				}
				return descriptions;
			}
		}
		/// <summary>
		/// Same Description for every item, batched in one buffer so it is sent once.
		/// </summary>
		public void SetDescriptionAcrossList(string value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					baseStringTreeKind.Description = value;
				}
				buffer.Send();
			}
		}

		public BaseStringTreeKinds SortByDescription()
		{
			return (BaseStringTreeKinds)Sort(
				delegate(BaseStringTreeKind baseStringTreeKind1, BaseStringTreeKind baseStringTreeKind2)
				{
					// Sorts by Description text using string.Compare without options.
					return string.Compare(baseStringTreeKind1.Description, baseStringTreeKind2.Description);
				}
			);
		}

		/// <summary>
		/// Returns each item's NodeLabelFormula as raw text, in list order.
		/// </summary>
		public List<string> NodeLabelFormulas
		{
			get
			{
				List<string> nodeLabelFormulas = new List<string>();

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					nodeLabelFormulas.Add(baseStringTreeKind.NodeLabelFormula);
				}
				return nodeLabelFormulas;
			}
		}
		/// <summary>
		/// Writes one label formula to every item inside a single buffer and sends it once after
		/// the loop.
		/// </summary>
		public void SetNodeLabelFormulaAcrossList(string value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					baseStringTreeKind.NodeLabelFormula = value;
				}
				buffer.Send();
			}
		}

		public BaseStringTreeKinds SortByNodeLabelFormula()
		{
			return (BaseStringTreeKinds)Sort(
				delegate(BaseStringTreeKind baseStringTreeKind1, BaseStringTreeKind baseStringTreeKind2)
				{
					// Orders by NodeLabelFormula text, nulls before all other values.
					return string.Compare(baseStringTreeKind1.NodeLabelFormula, baseStringTreeKind2.NodeLabelFormula);
				}
			);
		}

		/// <summary>
		/// Gathers NodeTooltip per item; the result has exactly as many entries as there are items.
		/// </summary>
		public List<string> NodeTooltips
		{
			get
			{
				List<string> nodeTooltips = new List<string>();

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					nodeTooltips.Add(baseStringTreeKind.NodeTooltip);
				}
				return nodeTooltips;
			}
		}
		/// <summary>
		/// All items receive the same NodeTooltip in one buffered batch.
		/// </summary>
		public void SetNodeTooltipAcrossList(string value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					baseStringTreeKind.NodeTooltip = value;
				}
				buffer.Send();
			}
		}

		public BaseStringTreeKinds SortByNodeTooltip()
		{
			return (BaseStringTreeKinds)Sort(
				delegate(BaseStringTreeKind baseStringTreeKind1, BaseStringTreeKind baseStringTreeKind2)
				{
					// Text order of NodeTooltip with culture-sensitive comparison.
					return string.Compare(baseStringTreeKind1.NodeTooltip, baseStringTreeKind2.NodeTooltip);
				}
			);
		}

		/// <summary>
		/// Each item's GroupingNodeCode in list order, null kept.
		/// </summary>
		public List<string> GroupingNodeCodes
		{
			get
			{
				List<string> groupingNodeCodes = new List<string>();

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					groupingNodeCodes.Add(baseStringTreeKind.GroupingNodeCode);
				}
				return groupingNodeCodes;
			}
		}
		/// <summary>
		/// Sets the same GroupingNodeCode on every item, sending all writes together after the
		/// loop.
		/// </summary>
		public void SetGroupingNodeCodeAcrossList(string value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					baseStringTreeKind.GroupingNodeCode = value;
				}
				buffer.Send();
			}
		}

		public BaseStringTreeKinds SortByGroupingNodeCode()
		{
			return (BaseStringTreeKinds)Sort(
				delegate(BaseStringTreeKind baseStringTreeKind1, BaseStringTreeKind baseStringTreeKind2)
				{
					// Sorts by GroupingNodeCode; two items with equal codes compare as 0.
					return string.Compare(baseStringTreeKind1.GroupingNodeCode, baseStringTreeKind2.GroupingNodeCode);
				}
			);
		}

		/// <summary>
		/// Collects GroupingNodeLabel per item, aligned by index with GroupingNodeCodes.
		/// </summary>
		public List<string> GroupingNodeLabels
		{
			get
			{
				List<string> groupingNodeLabels = new List<string>();

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					groupingNodeLabels.Add(baseStringTreeKind.GroupingNodeLabel);
				}
				return groupingNodeLabels;
			}
		}
		/// <summary>
		/// One GroupingNodeLabel applied across the list in a single batch.
		/// </summary>
		public void SetGroupingNodeLabelAcrossList(string value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					baseStringTreeKind.GroupingNodeLabel = value;
				}
				buffer.Send();
			}
		}

		public BaseStringTreeKinds SortByGroupingNodeLabel()
		{
			return (BaseStringTreeKinds)Sort(
				delegate(BaseStringTreeKind baseStringTreeKind1, BaseStringTreeKind baseStringTreeKind2)
				{
					// Orders by GroupingNodeLabel text, nulls first.
					return string.Compare(baseStringTreeKind1.GroupingNodeLabel, baseStringTreeKind2.GroupingNodeLabel);
				}
			);
		}

		/// <summary>
		/// One bool per item in list order giving its IsReferenceData flag.
		/// </summary>
		public List<bool> IsReferenceDatas
		{
			get
			{
				List<bool> isReferenceDatas = new List<bool>();

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					isReferenceDatas.Add(baseStringTreeKind.IsReferenceData);
				}
				return isReferenceDatas;
			}
		}
		/// <summary>
		/// Sets IsReferenceData to one flag on all items in one buffer; an empty list sends an
		/// empty batch.
		/// </summary>
		public void SetIsReferenceDataAcrossList(bool value)
		{
			using(TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					baseStringTreeKind.IsReferenceData = value;
				}
				buffer.Send();
			}
		}

		/// <summary>
		/// Unlike the scalar getters, each item's style goes into a UniqueLinkedList that is
		/// wrapped in a TextStyles bound to typedRuleSet, so the count follows whatever that list's
		/// Add keeps.
		/// </summary>
		public TextStyles NodeKeyTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> textStyles = new UniqueLinkedList<TextStyle>();
				TextStyle textStyle;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					textStyle = baseStringTreeKind.NodeKeyTextStyle;
					textStyles.Add(textStyle);
				}
				return new TextStyles(typedRuleSet, textStyles);
			}
		}

		/// <summary>
		/// Gathers each item's NodeKeyTextAlignment in list order into a TextAlignments bound to
		/// the same rule set.
		/// </summary>
		public TextAlignments NodeKeyTextAlignments
		{
			get
			{
				UniqueLinkedList<TextAlignment> textAlignments = new UniqueLinkedList<TextAlignment>();
				TextAlignment textAlignment;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					textAlignment = baseStringTreeKind.NodeKeyTextAlignment;
					textAlignments.Add(textAlignment);
				}
				return new TextAlignments(typedRuleSet, textAlignments);
			}
		}

		/// <summary>
		/// Same gathering pattern for LazyLoading, one Add per item in list order.
		/// </summary>
		public LazyLoadings LazyLoadings
		{
			get
			{
				UniqueLinkedList<LazyLoading> lazyLoadings = new UniqueLinkedList<LazyLoading>();
				LazyLoading lazyLoading;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					lazyLoading = baseStringTreeKind.LazyLoading;
					lazyLoadings.Add(lazyLoading);
				}
				return new LazyLoadings(typedRuleSet, lazyLoadings);
			}
		}

		/// <summary>
		/// Collects each item's MigrationBehaviour into a new MigrationBehaviours tied to
		/// typedRuleSet.
		/// </summary>
		public MigrationBehaviours MigrationBehaviours
		{
			get
			{
				UniqueLinkedList<MigrationBehaviour> migrationBehaviours = new UniqueLinkedList<MigrationBehaviour>();
				MigrationBehaviour migrationBehaviour;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					migrationBehaviour = baseStringTreeKind.MigrationBehaviour;
					migrationBehaviours.Add(migrationBehaviour);
				}
				return new MigrationBehaviours(typedRuleSet, migrationBehaviours);
			}
		}

		/// <summary>
		/// Reads NodeIcon per item and wraps the gathered icons in an Icons collection;
		/// GroupingNodeIcons below uses the same shape for a different property.
		/// </summary>
		public Icons NodeIcons
		{
			get
			{
				UniqueLinkedList<Icon> icons = new UniqueLinkedList<Icon>();
				Icon icon;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					icon = baseStringTreeKind.NodeIcon;
					icons.Add(icon);
				}
				return new Icons(typedRuleSet, icons);
			}
		}

		/// <summary>
		/// Same as NodeKeyTextStyles but reads NodeLabelTextStyle, so the two results are separate
		/// collections even when items share a style.
		/// </summary>
		public TextStyles NodeLabelTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> textStyles = new UniqueLinkedList<TextStyle>();
				TextStyle textStyle;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					textStyle = baseStringTreeKind.NodeLabelTextStyle;
					textStyles.Add(textStyle);
				}
				return new TextStyles(typedRuleSet, textStyles);
			}
		}

		/// <summary>
		/// Collects GroupingNodeIcon per item into a new Icons bound to this rule set.
		/// </summary>
		public Icons GroupingNodeIcons
		{
			get
			{
				UniqueLinkedList<Icon> icons = new UniqueLinkedList<Icon>();
				Icon icon;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					icon = baseStringTreeKind.GroupingNodeIcon;
					icons.Add(icon);
				}
				return new Icons(typedRuleSet, icons);
			}
		}

		/// <summary>
		/// Gathers GroupingNodeLabelTextStyle per item into a TextStyles collection.
		/// </summary>
		public TextStyles GroupingNodeLabelTextStyles
		{
			get
			{
				UniqueLinkedList<TextStyle> textStyles = new UniqueLinkedList<TextStyle>();
				TextStyle textStyle;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					textStyle = baseStringTreeKind.GroupingNodeLabelTextStyle;
					textStyles.Add(textStyle);
				}
				return new TextStyles(typedRuleSet, textStyles);
			}
		}

		/// <summary>
		/// One StorageMode per item added in list order, wrapped in StorageModes.
		/// </summary>
		public StorageModes StorageModes
		{
			get
			{
				UniqueLinkedList<StorageMode> storageModes = new UniqueLinkedList<StorageMode>();
				StorageMode storageMode;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					storageMode = baseStringTreeKind.StorageMode;
					storageModes.Add(storageMode);
				}
				return new StorageModes(typedRuleSet, storageModes);
			}
		}

		/// <summary>
		/// Collects each item's ParentKind into a Kinds collection; if several items name the same
		/// parent, Add is called once per item.
		/// </summary>
		public Kinds ParentKinds
		{
			get
			{
				UniqueLinkedList<Kind> kinds = new UniqueLinkedList<Kind>();
				Kind kind;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					kind = baseStringTreeKind.ParentKind;
					kinds.Add(kind);
				}
				return new Kinds(typedRuleSet, kinds);
			}
		}

		/// <summary>
		/// Reads at most one child per item through Node.Child with the KeyUpdatingIncomingEvent
		/// key, so three items of which only one has the child give one wrapped event.
		/// </summary>
		public KeyUpdatingIncomingEvents KeyUpdatingIncomingEvents
		{
			get
			{
				UniqueLinkedList<KeyUpdatingIncomingEvent> keyUpdatingIncomingEvents = new UniqueLinkedList<KeyUpdatingIncomingEvent>();
				OnlyNode keyUpdatingIncomingEventNode;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					keyUpdatingIncomingEventNode = baseStringTreeKind.Node.Child(typedRuleSet.Structure.KeyUpdatingIncomingEvent);
					// Skips items whose Node has no such child, so New is only called with a
					// non-null node and the result can be shorter than the list.
					if(keyUpdatingIncomingEventNode != null)
					{
						keyUpdatingIncomingEvents.Add(KeyUpdatingIncomingEvent.New(typedRuleSet, keyUpdatingIncomingEventNode));
					}
				}
				return new KeyUpdatingIncomingEvents(typedRuleSet, keyUpdatingIncomingEvents);
			}
		}

		/// <summary>
		/// Flattens the TreeWayVertex children of all items: items in list order, children in the
		/// order Children yields them, so items with 2 and 3 children pass 5 nodes to
		/// TreeWayVertex.New.
		/// </summary>
		public TreeWayVertices TreeWayVertices
		{
			get
			{
				UniqueLinkedList<TreeWayVertex> treeWayVertices = new UniqueLinkedList<TreeWayVertex>();
				TreeNode treeWayVertexNode;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					// The result of Children is cast to NodeList and each element to TreeNode by
					// the foreach; a value of another type makes the cast throw
					// InvalidCastException.
					foreach (TreeNode _treeWayVertexNode in (NodeList)baseStringTreeKind.Node.Children(typedRuleSet.Structure.TreeWayVertex))
					{
						treeWayVertexNode = _treeWayVertexNode;
						treeWayVertices.Add(TreeWayVertex.New(typedRuleSet, treeWayVertexNode));
					}
				}
				return new TreeWayVertices(typedRuleSet, treeWayVertices);
			}
		}

		public TreeGuiVertices TreeGuiVertices
		{
			get
			{
				UniqueLinkedList<TreeGuiVertex> treeGuiVertices = new UniqueLinkedList<TreeGuiVertex>();
				TreeNode treeGuiVertexNode;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					// Same flattening as TreeWayVertices, reading TreeGuiVertex children and
					// wrapping each with TreeGuiVertex.New.
					foreach (TreeNode _treeGuiVertexNode in (NodeList)baseStringTreeKind.Node.Children(typedRuleSet.Structure.TreeGuiVertex))
					{
						treeGuiVertexNode = _treeGuiVertexNode;
						treeGuiVertices.Add(TreeGuiVertex.New(typedRuleSet, treeGuiVertexNode));
					}
				}
				return new TreeGuiVertices(typedRuleSet, treeGuiVertices);
			}
		}

		public TreeVertices TreeVertices
		{
			get
			{
				UniqueLinkedList<TreeVertex> treeVertices = new UniqueLinkedList<TreeVertex>();
				TreeNode treeVertexNode;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					foreach (TreeNode _treeVertexNode in (NodeList)baseStringTreeKind.Node.Children(typedRuleSet.Structure.TreeVertex))
					{
						treeVertexNode = _treeVertexNode;
						// These wrappers come from _InterfaceManager.VertexNew, and the returned
						// object is cast down to TreeVertex; one of another type makes the cast
						// throw.
						treeVertices.Add((TreeVertex)_InterfaceManager.VertexNew(typedRuleSet, treeVertexNode));
					}
				}
				return new TreeVertices(typedRuleSet, treeVertices);
			}
		}

		public MonoParentWayVertices MonoParentWayVertices
		{
			get
			{
				UniqueLinkedList<MonoParentWayVertex> monoParentWayVertices = new UniqueLinkedList<MonoParentWayVertex>();
				TreeNode monoParentWayVertexNode;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					// Reads MonoParentWayVertex children of each item and builds wrappers through
					// VertexNew, casting each to MonoParentWayVertex.
					foreach (TreeNode _monoParentWayVertexNode in (NodeList)baseStringTreeKind.Node.Children(typedRuleSet.Structure.MonoParentWayVertex))
					{
						monoParentWayVertexNode = _monoParentWayVertexNode;
						monoParentWayVertices.Add((MonoParentWayVertex)_InterfaceManager.VertexNew(typedRuleSet, monoParentWayVertexNode));
					}
				}
				return new MonoParentWayVertices(typedRuleSet, monoParentWayVertices);
			}
		}

		public MonoParentGuiVertices MonoParentGuiVertices
		{
			get
			{
				UniqueLinkedList<MonoParentGuiVertex> monoParentGuiVertices = new UniqueLinkedList<MonoParentGuiVertex>();
				TreeNode monoParentGuiVertexNode;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					// Same pattern for MonoParentGuiVertex children: VertexNew creates the wrapper
					// and the cast narrows it.
					foreach (TreeNode _monoParentGuiVertexNode in (NodeList)baseStringTreeKind.Node.Children(typedRuleSet.Structure.MonoParentGuiVertex))
					{
						monoParentGuiVertexNode = _monoParentGuiVertexNode;
						monoParentGuiVertices.Add((MonoParentGuiVertex)_InterfaceManager.VertexNew(typedRuleSet, monoParentGuiVertexNode));
					}
				}
				return new MonoParentGuiVertices(typedRuleSet, monoParentGuiVertices);
			}
		}

		public MonoParentVertices MonoParentVertices
		{
			get
			{
				UniqueLinkedList<MonoParentVertex> monoParentVertices = new UniqueLinkedList<MonoParentVertex>();
				TreeNode monoParentVertexNode;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					// Collects MonoParentVertex children of every item through VertexNew, in item
					// order and then child order.
					foreach (TreeNode _monoParentVertexNode in (NodeList)baseStringTreeKind.Node.Children(typedRuleSet.Structure.MonoParentVertex))
					{
						monoParentVertexNode = _monoParentVertexNode;
						monoParentVertices.Add((MonoParentVertex)_InterfaceManager.VertexNew(typedRuleSet, monoParentVertexNode));
					}
				}
				return new MonoParentVertices(typedRuleSet, monoParentVertices);
			}
		}

		public DsetaClasses DsetaClasses
		{
			get
			{
				UniqueLinkedList<DsetaClass> dsetaClasses = new UniqueLinkedList<DsetaClass>();
				// The single child is held as a HeapNode here, while the event lookups hold theirs
				// as OnlyNode.
				HeapNode dsetaClassNode;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					// At most one DsetaClass child is read per item; items without it are passed
					// over by the null check below.
					dsetaClassNode = baseStringTreeKind.Node.Child(typedRuleSet.Structure.DsetaClass);
					if(dsetaClassNode != null)
					{
						dsetaClasses.Add(DsetaClass.New(typedRuleSet, dsetaClassNode));
					}
				}
				return new DsetaClasses(typedRuleSet, dsetaClasses);
			}
		}

		public ConditionalNodeIcons ConditionalNodeIcons
		{
			get
			{
				UniqueLinkedList<ConditionalNodeIcon> conditionalNodeIcons = new UniqueLinkedList<ConditionalNodeIcon>();
				TreeNode conditionalNodeIconNode;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					// Flattens every ConditionalNodeIcon child of every item and wraps each with
					// ConditionalNodeIcon.New.
					foreach (TreeNode _conditionalNodeIconNode in (NodeList)baseStringTreeKind.Node.Children(typedRuleSet.Structure.ConditionalNodeIcon))
					{
						conditionalNodeIconNode = _conditionalNodeIconNode;
						conditionalNodeIcons.Add(ConditionalNodeIcon.New(typedRuleSet, conditionalNodeIconNode));
					}
				}
				return new ConditionalNodeIcons(typedRuleSet, conditionalNodeIcons);
			}
		}

		public ConditionalNodeLabelStyles ConditionalNodeLabelStyles
		{
			get
			{
				UniqueLinkedList<ConditionalNodeLabelStyle> conditionalNodeLabelStyles = new UniqueLinkedList<ConditionalNodeLabelStyle>();
				TreeNode conditionalNodeLabelStyleNode;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					// Gathers all ConditionalNodeLabelStyle children of all items, in item order
					// and then child order.
					foreach (TreeNode _conditionalNodeLabelStyleNode in (NodeList)baseStringTreeKind.Node.Children(typedRuleSet.Structure.ConditionalNodeLabelStyle))
					{
						conditionalNodeLabelStyleNode = _conditionalNodeLabelStyleNode;
						conditionalNodeLabelStyles.Add(ConditionalNodeLabelStyle.New(typedRuleSet, conditionalNodeLabelStyleNode));
					}
				}
				return new ConditionalNodeLabelStyles(typedRuleSet, conditionalNodeLabelStyles);
			}
		}

		public Vertices Vertices
		{
			get
			{
				UniqueLinkedList<Vertex> vertices = new UniqueLinkedList<Vertex>();
				TreeNode vertexNode;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					foreach (TreeNode _vertexNode in (NodeList)baseStringTreeKind.Node.Children(typedRuleSet.Structure.Vertex))
					{
						vertexNode = _vertexNode;
						// No downcast is needed here because VertexNew's result goes straight into
						// a list of Vertex.
						vertices.Add(_InterfaceManager.VertexNew(typedRuleSet, vertexNode));
					}
				}
				return new Vertices(typedRuleSet, vertices);
			}
		}

		public WayVertices WayVertices
		{
			get
			{
				UniqueLinkedList<WayVertex> wayVertices = new UniqueLinkedList<WayVertex>();
				TreeNode wayVertexNode;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					foreach (TreeNode _wayVertexNode in (NodeList)baseStringTreeKind.Node.Children(typedRuleSet.Structure.WayVertex))
					{
						wayVertexNode = _wayVertexNode;
						// Each WayVertex child becomes a wrapper through VertexNew and is then
						// cast to WayVertex.
						wayVertices.Add((WayVertex)_InterfaceManager.VertexNew(typedRuleSet, wayVertexNode));
					}
				}
				return new WayVertices(typedRuleSet, wayVertices);
			}
		}

		public GuiVertices GuiVertices
		{
			get
			{
				UniqueLinkedList<GuiVertex> guiVertices = new UniqueLinkedList<GuiVertex>();
				TreeNode guiVertexNode;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					foreach (TreeNode _guiVertexNode in (NodeList)baseStringTreeKind.Node.Children(typedRuleSet.Structure.GuiVertex))
					{
						guiVertexNode = _guiVertexNode;
						// GuiVertex children are wrapped through VertexNew and cast to GuiVertex,
						// flattened across all items.
						guiVertices.Add((GuiVertex)_InterfaceManager.VertexNew(typedRuleSet, guiVertexNode));
					}
				}
				return new GuiVertices(typedRuleSet, guiVertices);
			}
		}

		public InsertingIncomingEvents InsertingIncomingEvents
		{
			get
			{
				UniqueLinkedList<InsertingIncomingEvent> insertingIncomingEvents = new UniqueLinkedList<InsertingIncomingEvent>();
				OnlyNode insertingIncomingEventNode;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					// At most one InsertingIncomingEvent child per item; items lacking it add
					// nothing to the result.
					insertingIncomingEventNode = baseStringTreeKind.Node.Child(typedRuleSet.Structure.InsertingIncomingEvent);
					if(insertingIncomingEventNode != null)
					{
						insertingIncomingEvents.Add(InsertingIncomingEvent.New(typedRuleSet, insertingIncomingEventNode));
					}
				}
				return new InsertingIncomingEvents(typedRuleSet, insertingIncomingEvents);
			}
		}

		public DeletingIncomingEvents DeletingIncomingEvents
		{
			get
			{
				UniqueLinkedList<DeletingIncomingEvent> deletingIncomingEvents = new UniqueLinkedList<DeletingIncomingEvent>();
				OnlyNode deletingIncomingEventNode;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					// Reads the single DeletingIncomingEvent child of each item and wraps it only
					// when present.
					deletingIncomingEventNode = baseStringTreeKind.Node.Child(typedRuleSet.Structure.DeletingIncomingEvent);
					if(deletingIncomingEventNode != null)
					{
						deletingIncomingEvents.Add(DeletingIncomingEvent.New(typedRuleSet, deletingIncomingEventNode));
					}
				}
				return new DeletingIncomingEvents(typedRuleSet, deletingIncomingEvents);
			}
		}

		public UpdatingIncomingEvents UpdatingIncomingEvents
		{
			get
			{
				UniqueLinkedList<UpdatingIncomingEvent> updatingIncomingEvents = new UniqueLinkedList<UpdatingIncomingEvent>();
				OnlyNode updatingIncomingEventNode;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					// Same single-child lookup for UpdatingIncomingEvent, so the result holds one
					// event per item that has the child.
					updatingIncomingEventNode = baseStringTreeKind.Node.Child(typedRuleSet.Structure.UpdatingIncomingEvent);
					if(updatingIncomingEventNode != null)
					{
						updatingIncomingEvents.Add(UpdatingIncomingEvent.New(typedRuleSet, updatingIncomingEventNode));
					}
				}
				return new UpdatingIncomingEvents(typedRuleSet, updatingIncomingEvents);
			}
		}

		public Printings Printings
		{
			get
			{
				UniqueLinkedList<Printing> printings = new UniqueLinkedList<Printing>();
				TreeNode printingNode;

				foreach (BaseStringTreeKind baseStringTreeKind in this)
				{
					// Flattens the Printing children of all items and wraps each with Printing.New
					// into a collection bound to typedRuleSet.
					foreach (TreeNode _printingNode in (NodeList)baseStringTreeKind.Node.Children(typedRuleSet.Structure.Printing))
					{
						printingNode = _printingNode;
						printings.Add(Printing.New(typedRuleSet, printingNode));
					}
				}
				return new Printings(typedRuleSet, printings);
			}
		}
	}
}
