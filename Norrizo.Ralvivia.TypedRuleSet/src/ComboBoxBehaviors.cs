using System;
using System.Collections.Generic;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	/// <summary>
	/// A collection of ComboBoxBehavior's objects.
	/// </summary>
	public class ComboBoxBehaviors : __TypedRuleSetObjectList<ComboBoxBehavior>
	{
		#region Constructors

		// These constructors should not be exposed
		internal ComboBoxBehaviors(TypedRuleSet typedRuleSet, Tools.Common.UniqueLinkedList<ComboBoxBehavior> enumerator) : base(typedRuleSet, enumerator) {}
		internal ComboBoxBehaviors(TypedRuleSet typedRuleSet, List<ComboBoxBehavior> enumerator) : base(typedRuleSet, enumerator) {}

		#endregion


		#region Public Properties

		/// <summary>
		/// Gets the Root of the DSM.
		/// </summary>
		/// <value></value>
		public Root Root
		{
			get
			{
				return typedRuleSet.Root;
			}
		}
		
		/// <summary>
		/// Get all the ComboBoxBehaviors Codes of this collection
		/// </summary>
		public List<string> Codes
		{
			get
			{
				// Each call builds a fresh list in collection order, which is empty for an empty
				// collection; changing it leaves the collection untouched.
				List<string> al = new List<string>();
				foreach(ComboBoxBehavior comboBoxBehavior in this)
					al.Add(comboBoxBehavior.Code);

				return al;
			}
		}
		

		/// <summary>
		/// Sort this collection alphetically according to the ComboBoxBehavior Code.
		/// </summary>
		/// <returns>This collection of ComboBoxBehavior's objects</returns>
		public ComboBoxBehaviors SortByCode()
		{
			// The cast expects Sort to return a ComboBoxBehaviors instance and throws
			// InvalidCastException otherwise.
			return (ComboBoxBehaviors)Sort(new Comparison<ComboBoxBehavior>(comparisonCode));
		}

		/// <summary>
		/// Get all the ComboBoxBehaviors Descriptions of this collection
		/// </summary>
		public List<string> Descriptions
		{
			get
			{
				List<string> al = new List<string>();
				foreach(ComboBoxBehavior comboBoxBehavior in this)
					al.Add(comboBoxBehavior.Description);

				return al;
			}
		}
		
		/// <summary>
		/// Set all the ComboBoxBehaviors elements of this collection to the Description passed as a parameter.
		/// </summary>
		public void SetDescriptionAcrossList(string value)
		{
			using (TypedRuleSetBuffer buffer = new TypedRuleSetBuffer(typedRuleSet))
			{
				foreach(ComboBoxBehavior comboBoxBehavior in this)
					comboBoxBehavior.Description = value;

				// Send runs only after every item has its new description, so the changes go out
				// together as one buffered update; an exception partway through the loop skips
				// Send.
				buffer.Send();
			}
		}

		/// <summary>
		/// Sort this collection alphetically according to the ComboBoxBehavior Description.
		/// </summary>
		/// <returns>This collection of ComboBoxBehavior's objects</returns>
		public ComboBoxBehaviors SortByDescription()
		{
			return (ComboBoxBehaviors)Sort(new Comparison<ComboBoxBehavior>(comparisonDescription));
		}

		#endregion
		
		#region Manual Code

        // Code ->
		private static Comparison<ComboBoxBehavior> comparisonCode = delegate (ComboBoxBehavior comboBoxBehavior1, ComboBoxBehavior comboBoxBehavior2)
		{
			// String.Compare is culture-sensitive, and a null Code sorts before any string, while
			// two nulls compare equal.
			return String.Compare(comboBoxBehavior1.Code, comboBoxBehavior2.Code);
        };

		// Description ->
		private static Comparison<ComboBoxBehavior> comparisonDescription = delegate (ComboBoxBehavior comboBoxBehavior1, ComboBoxBehavior comboBoxBehavior2)
		{
			// Null descriptions sort first, as with codes.
			return String.Compare(comboBoxBehavior1.Description, comboBoxBehavior2.Description);
		};
		#endregion
	}
}
