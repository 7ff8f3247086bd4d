using System;
using System.Collections.Generic;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{

	/// <summary>
	/// <para>
	/// Collection of <see cref="ConditionalNodeLabelStyle"/>s. For more details, see the documentation of the <see cref="ConditionalNodeLabelStyle"/>
	/// class and of the <see cref="TypedRuleSet">typed rule set</see> classes.
	/// </para>
	/// <para>
	/// The following methods are also available on collections of <see cref="ConditionalNodeLabelStyle"/>:
	/// <list type="bullet">
	///       <item><see cref="Add(Norrizo.Dseta.TypedRuleSet.ConditionalNodeLabelStyle)">Add(ConditionalNodeLabelStyle target)</see></item>
	///		<item><see cref="Clear">Clear()</see></item>
	///	    <item><see cref="Contains">Contains(ConditionalNodeLabelStyle target)</see></item>
	///       <item><see cref="Copy">Copy()</see></item>
	///		<item><see cref="Count">Count</see></item>
	///		<item><see cref="Exclude(Norrizo.Dseta.TypedRuleSet.ConditionalNodeLabelStyles)">Exclude(ConditionalNodeLabelStyles objectList)</see></item>
	///       <item><see cref="FilterCommon(Norrizo.Dseta.TypedRuleSet.ConditionalNodeLabelStyles)">FilterCommon(ConditionalNodeLabelStyles objectList)</see></item>
	///       <item><see cref="Filter(Norrizo.Dseta.TypedRuleSet.Filters.ConditionalNodeLabelStyles.Filter)">Filter(ConditionalNodeLabelStyles.Filter filter)</see></item>
	///		<item><see cref="First">First</see></item>
    ///       <item><see cref="ForEach(System.Action{Norrizo.Dseta.TypedRuleSet.ConditionalNodeLabelStyle})">ForEach(Action{ConditionalNodeLabelStyle} action)</see></item>
    ///		<item><see cref="HasAtLeastTwoElements">HasAtLeastTwoElements</see></item>
	///		<item><see cref="Intersect(Norrizo.Dseta.TypedRuleSet.ConditionalNodeLabelStyles)">Intersect(ConditionalNodeLabelStyles objectList)</see></item>
	///		<item><see cref="ItemAt(int)">ItemAt(int index)</see></item>
	///		<item><see cref="Last">Last</see></item>
	///		<item><see cref="Remove(Norrizo.Dseta.TypedRuleSet.ConditionalNodeLabelStyle)">Remove(ConditionalNodeLabelStyle target)</see></item>
	///       <item><see cref="RemoveDuplicates">RemoveDuplicates()</see></item>
	///		<item><see cref="ToList">ToList()</see></item>
    ///       <item><see cref="Union(Norrizo.Dseta.TypedRuleSet.ConditionalNodeLabelStyles)">Union(ConditionalNodeLabelStyles objectList)</see></item>
	///	</list>
	/// </para>
	/// </summary>
	public class ConditionalNodeLabelStyles : __TypedRuleSetObjectList<ConditionalNodeLabelStyle>
	{
		/// <summary>
		/// This overload takes a UniqueLinkedList, the same type that every collection-valued
		/// getter in this file builds before wrapping it. Both constructors hand the source
		/// straight to the base class.
		/// </summary>
		internal ConditionalNodeLabelStyles(TypedRuleSet typedRuleSet, UniqueLinkedList<ConditionalNodeLabelStyle> enumerator) : base(typedRuleSet, enumerator) { }
        /// <summary>
        /// This overload takes a plain List, so a caller that already holds one can pass it without
        /// first building a UniqueLinkedList.
        /// </summary>
        internal ConditionalNodeLabelStyles(TypedRuleSet typedRuleSet, List<ConditionalNodeLabelStyle> enumerator) : base(typedRuleSet, enumerator) { }

		/// <summary>
		/// Retrieves all of the <see cref="Kind"/>s currently contained in the collection.
		/// </summary>
		public Kinds Kinds
		{
			get
			{
				// A new list is built on every read. Members added to or removed from this
				// collection afterwards do not change a Kinds that was already returned.
				UniqueLinkedList<Kind> kinds = new UniqueLinkedList<Kind>();

				foreach (ConditionalNodeLabelStyle element in this)
					kinds.Add(element.Kind);
                
				return new Kinds(typedRuleSet, kinds);
			}
		}

		/// <summary>
		/// Retrieves all of the evaluationOrders currently contained in the collection.
		/// </summary>
		public List<int> EvaluationOrders
		{
			get
			{
				// This list has one entry per element, in enumeration order, and duplicates are
				// kept. For example, three styles with orders 2, 2 and 5 give [2, 2, 5]. An empty
				// collection gives an empty list, never null.
				List<int> evaluationOrders = new List<int>();

				foreach (ConditionalNodeLabelStyle element in this)
					evaluationOrders.Add(element.EvaluationOrder);
                
				// The caller owns this list. Editing it changes no style, because the ints are
				// copies.
				return evaluationOrders;
			}
		}

		/// <summary>
		/// Retrieves all of the conditions currently contained in the collection.
		/// </summary>
		public List<string> Conditions
		{
			get
			{
				// Each Condition is added as it is read, so a style whose Condition is null adds a
				// null entry.
				List<string> conditions = new List<string>();

				foreach (ConditionalNodeLabelStyle element in this)
					conditions.Add(element.Condition);
                
				return conditions;
			}
		}

		/// <summary>
		/// In the collection of <see cref="ConditionalNodeLabelStyle"/>s, replaces the value of the
		/// <see cref="ConditionalNodeLabelStyle.Condition"/> field for all of the elements with the specified value.
		/// </summary>
		/// <param name="value">Overwriting value.</param>
		public void SetConditionAcrossList(string value)
		{
			// Every assignment happens while the buffer is open, and Send comes after the last
			// one. A write moved past the using block would fall outside the buffer.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ConditionalNodeLabelStyle element in this)
					element.Condition = value;

				// Send runs only if every assignment succeeded; if one throws, the buffer is
				// disposed without Send. On an empty collection, Send still runs with nothing
				// assigned.
				buffer.Send();
			}
		}

		/// <summary>
		/// Arranges the collection so that if enumerated, <see cref="ConditionalNodeLabelStyle"/> elements could
		/// be returned in ascending order determined by their <see cref="ConditionalNodeLabelStyle.Condition"/> fields.
		/// </summary>
    public ConditionalNodeLabelStyles SortByCondition()
		{
			// Casting through object always compiles, whatever Sort is declared to return. At run
			// time it throws InvalidCastException unless Sort actually returns a
			// ConditionalNodeLabelStyles.
			return (ConditionalNodeLabelStyles)(object)Sort(
				delegate(ConditionalNodeLabelStyle conditionalNodeLabelStyle1, ConditionalNodeLabelStyle conditionalNodeLabelStyle2)
				{
					// The two-argument string.Compare is culture-sensitive, not ordinal. So
					// "apple" sorts before "Banana", whereas an ordinal compare would put "Banana"
					// first. A null Condition sorts before any string, and two nulls compare
					// equal.
					return string.Compare(conditionalNodeLabelStyle1.Condition, conditionalNodeLabelStyle2.Condition);
				});
		}

		/// <summary>
		/// Retrieves all of the fontStyles currently contained in the collection.
		/// </summary>
		public FontStyles FontStyles
		{
			get
			{
				UniqueLinkedList<FontStyle> fontStyles = new UniqueLinkedList<FontStyle>();
				FontStyle fontStyle;
				foreach (ConditionalNodeLabelStyle element in this)
				{
                    fontStyle = element.FontStyle;
					fontStyles.Add(fontStyle);
				}
                
				return new FontStyles(typedRuleSet, fontStyles);
			}
		}

		/// <summary>
		/// Retrieves all of the foregroundColors currently contained in the collection.
		/// </summary>
		public Colors ForegroundColors
		{
			get
			{
				UniqueLinkedList<Color> foregroundColors = new UniqueLinkedList<Color>();
				Color foregroundColor;
				foreach (ConditionalNodeLabelStyle element in this)
				{
					foregroundColor = element.ForegroundColor;
					foregroundColors.Add(foregroundColor);
				}
                
				return new Colors(typedRuleSet, foregroundColors);
			}
		}
	}

	/// <summary>
	/// <para>
	/// Collection of <see cref="ApplyingOfInheritance"/>s. For more details, see the documentation of the <see cref="ApplyingOfInheritance"/>
	/// class and of the <see cref="TypedRuleSet">typed rule set</see> classes.
	/// </para>
	/// <para>
	/// The following methods are also available on collections of <see cref="ApplyingOfInheritance"/>:
	/// <list type="bullet">
	///       <item><see cref="Add(Norrizo.Dseta.TypedRuleSet.ApplyingOfInheritance)">Add(ApplyingOfInheritance target)</see></item>
	///		<item><see cref="Clear">Clear()</see></item>
	///	    <item><see cref="Contains">Contains(ApplyingOfInheritance target)</see></item>
	///       <item><see cref="Copy">Copy()</see></item>
	///		<item><see cref="Count">Count</see></item>
	///		<item><see cref="Exclude(Norrizo.Dseta.TypedRuleSet.ApplyingOfInheritances)">Exclude(ApplyingOfInheritances objectList)</see></item>
	///       <item><see cref="FilterCommon(Norrizo.Dseta.TypedRuleSet.ApplyingOfInheritances)">FilterCommon(ApplyingOfInheritances objectList)</see></item>
	///       <item><see cref="Filter(Norrizo.Dseta.TypedRuleSet.Filters.ApplyingOfInheritances.Filter)">Filter(ApplyingOfInheritances.Filter filter)</see></item>
	///		<item><see cref="First">First</see></item>
    ///       <item><see cref="ForEach(System.Action{Norrizo.Dseta.TypedRuleSet.ApplyingOfInheritance})">ForEach(Action{ApplyingOfInheritance} action)</see></item>
    ///		<item><see cref="HasAtLeastTwoElements">HasAtLeastTwoElements</see></item>
	///		<item><see cref="Intersect(Norrizo.Dseta.TypedRuleSet.ApplyingOfInheritances)">Intersect(ApplyingOfInheritances objectList)</see></item>
	///		<item><see cref="ItemAt(int)">ItemAt(int index)</see></item>
	///		<item><see cref="Last">Last</see></item>
	///		<item><see cref="Remove(Norrizo.Dseta.TypedRuleSet.ApplyingOfInheritance)">Remove(ApplyingOfInheritance target)</see></item>
	///       <item><see cref="RemoveDuplicates">RemoveDuplicates()</see></item>
	///		<item><see cref="ToList">ToList()</see></item>
    ///       <item><see cref="Union(Norrizo.Dseta.TypedRuleSet.ApplyingOfInheritances)">Union(ApplyingOfInheritances objectList)</see></item>
	///	</list>
	/// </para>
	/// </summary>
	public class ApplyingOfInheritances : __TypedRuleSetObjectList<ApplyingOfInheritance>
	{
		internal ApplyingOfInheritances(TypedRuleSet typedRuleSet, UniqueLinkedList<ApplyingOfInheritance> enumerator) : base(typedRuleSet, enumerator) { }
        internal ApplyingOfInheritances(TypedRuleSet typedRuleSet, List<ApplyingOfInheritance> enumerator) : base(typedRuleSet, enumerator) { }

		/// <summary>
		/// Retrieves all of the <see cref="BaseMonoParentKind"/>s currently contained in the collection.
		/// </summary>
		public BaseMonoParentKinds BaseMonoParentKinds
		{
			get
			{
				UniqueLinkedList<BaseMonoParentKind> baseMonoParentKinds = new UniqueLinkedList<BaseMonoParentKind>();

				foreach (ApplyingOfInheritance element in this)
					baseMonoParentKinds.Add(element.BaseMonoParentKind);
                
				return new BaseMonoParentKinds(typedRuleSet, baseMonoParentKinds);
			}
		}

		/// <summary>
		/// Retrieves all of the <see cref="InheritanceLayer"/>s currently contained in the collection.
		/// </summary>
		public InheritanceLayers InheritanceLayers
		{
			get
			{
				UniqueLinkedList<InheritanceLayer> inheritanceLayers = new UniqueLinkedList<InheritanceLayer>();

				foreach (ApplyingOfInheritance element in this)
					inheritanceLayers.Add(element.InheritanceLayer);
                
				return new InheritanceLayers(typedRuleSet, inheritanceLayers);
			}
		}

		/// <summary>
		/// Retrieves all of the ranks currently contained in the collection.
		/// </summary>
		public List<int> Ranks
		{
			get
			{
				// This list has one entry per element, in enumeration order, and duplicates are
				// kept. For example, ranks 1, 1 and 3 give [1, 1, 3]. The returned list belongs to
				// the caller.
				List<int> ranks = new List<int>();

				foreach (ApplyingOfInheritance element in this)
					ranks.Add(element.Rank);
                
				return ranks;
			}
		}

		/// <summary>
		/// In the collection of <see cref="ApplyingOfInheritance"/>s, replaces the value of the
		/// <see cref="ApplyingOfInheritance.Rank"/> field for all of the elements with the specified value.
		/// </summary>
		/// <param name="value">Overwriting value.</param>
		public void SetRankAcrossList(int value)
		{
			// This follows the same pattern as SetConditionAcrossList: every Rank write sits
			// inside the open buffer. Send runs only if none of the writes throws.
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ApplyingOfInheritance element in this)
					element.Rank = value;

				buffer.Send();
			}
		}

		/// <summary>
		/// Retrieves all of the modeGeneses currently in a parent-child relationship (inverted) with elements
		/// of the collection through the <see cref="Structure.TypedRuleSet.ModeGenesis__ApplyingOfInheritance">Structure.TypedRuleSet.ModeGenesis__ApplyingOfInheritance</see>
		/// kind.
		/// </summary>
		public ModeGeneses ModeGeneses
		{
			get
			{
				// Children reached from every element go into this one list. Add is called once
				// for each element that reaches a given child.
				UniqueLinkedList<ModeGenesis> modeGeneses = new UniqueLinkedList<ModeGenesis>();
				
				LinkNode linkNode;

				// The outer foreach has no braces, so the inner loop is its entire body and both
				// loops close at the same brace.
				foreach (ApplyingOfInheritance element in this)
				foreach (LinkNode childNode in element.Node
															.Children(typedRuleSet.Structure.ModeGenesis__ApplyingOfInheritance))
				{
					// A foreach that declares LinkNode already casts each child and throws
					// InvalidCastException if a child of this kind is not a LinkNode. This second
					// cast therefore never fails.
					linkNode = (LinkNode)childNode;
					// Each child link node is wrapped in a new ModeGenesis bound to this rule set.
					modeGeneses.Add(ModeGenesis.New(typedRuleSet, linkNode));
				}

				return new ModeGeneses(typedRuleSet, modeGeneses);
			}
		}
	}
}
