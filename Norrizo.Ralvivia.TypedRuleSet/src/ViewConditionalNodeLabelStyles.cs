/*
 * Holds a list of ViewConditionalNodeLabelStyle wrappers. It projects each style's view,
 * evaluation order, condition, font style and foreground colour across the list.
 * SetConditionAcrossList batches its writes in one TypedRuleSetBuffer, and SortByCondition
 * reorders the list in place.
 */
using System.Collections.Generic;
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	public class ViewConditionalNodeLabelStyles : __TypedRuleSetObjectList<ViewConditionalNodeLabelStyle>
	{
		internal ViewConditionalNodeLabelStyles(TypedRuleSet typedRuleSet, UniqueLinkedList<ViewConditionalNodeLabelStyle> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		internal ViewConditionalNodeLabelStyles(TypedRuleSet typedRuleSet, List<ViewConditionalNodeLabelStyle> enumerator)
			: base(typedRuleSet, enumerator)
		{
		}

		public Views Views { get { UniqueLinkedList<View> returnValue = new UniqueLinkedList<View>(); foreach (ViewConditionalNodeLabelStyle viewConditionalNodeLabelStyle in this) { returnValue.Add(viewConditionalNodeLabelStyle.View); } return new Views(typedRuleSet, returnValue); } }
		/// <summary>
		/// Entries line up by index with this list, in its current order, which SortByCondition can
		/// change.
		/// </summary>
		public List<int> EvaluationOrders { get { List<int> returnValue = new List<int>(); foreach (ViewConditionalNodeLabelStyle viewConditionalNodeLabelStyle in this) { returnValue.Add(viewConditionalNodeLabelStyle.EvaluationOrder); } return returnValue; } }
		public List<string> Conditions { get { List<string> returnValue = new List<string>(); foreach (ViewConditionalNodeLabelStyle viewConditionalNodeLabelStyle in this) { returnValue.Add(viewConditionalNodeLabelStyle.Condition); } return returnValue; } }

		/// <summary>
		/// Every condition is set inside one buffer that is sent once after the loop. An exception
		/// part-way through skips Send.
		/// </summary>
		public void SetConditionAcrossList(string value)
		{
			using (TypedRuleSetBuffer typedRuleSetBuffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach (ViewConditionalNodeLabelStyle viewConditionalNodeLabelStyle in this)
				{
					viewConditionalNodeLabelStyle.Condition = value;
				}
				typedRuleSetBuffer.Send();
			}
		}

		/// <summary>
		/// Orders by Condition text, not by EvaluationOrder. string.Compare is culture-sensitive
		/// and puts null conditions first. The list itself is reordered and returned, so the cast
		/// holds.
		/// </summary>
		public ViewConditionalNodeLabelStyles SortByCondition() { return (ViewConditionalNodeLabelStyles)Sort((ViewConditionalNodeLabelStyle viewConditionalNodeLabelStyle1, ViewConditionalNodeLabelStyle viewConditionalNodeLabelStyle2) => string.Compare(viewConditionalNodeLabelStyle1.Condition, viewConditionalNodeLabelStyle2.Condition)); }
		/// <summary>
		/// Font styles and colours are gathered into UniqueLinkedLists and then wrapped in their
		/// typed list classes.
		/// </summary>
		public FontStyles FontStyles { get { UniqueLinkedList<FontStyle> returnValue = new UniqueLinkedList<FontStyle>(); foreach (ViewConditionalNodeLabelStyle viewConditionalNodeLabelStyle in this) { FontStyle fontStyle = viewConditionalNodeLabelStyle.FontStyle; returnValue.Add(fontStyle); } return new FontStyles(typedRuleSet, returnValue); } }
		public Colors ForegroundColors { get { UniqueLinkedList<Color> returnValue = new UniqueLinkedList<Color>(); foreach (ViewConditionalNodeLabelStyle viewConditionalNodeLabelStyle in this) { Color color = viewConditionalNodeLabelStyle.ForegroundColor; returnValue.Add(color); } return new Colors(typedRuleSet, returnValue); } }
	}
}
