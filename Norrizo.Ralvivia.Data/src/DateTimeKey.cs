namespace Norrizo.Ralvivia.Data
{
using System;
using Norrizo.Ralvivia.Multithreading;
using System.Data;
using ConstraintException = Norrizo.Ralvivia.ConstraintException;

	/// <summary>
	/// Key of type DateTime for a tree.
	/// </summary>
	public class DateTimeKey:Key
	{
		#region Constructors
      /// <summary>
      /// Defaults cover the whole field range, so no date is rejected until the bounds are
      /// narrowed, and values are stored in UTC.
      /// </summary>
      public DateTimeKey(TreeKind ownerKind, BaseTransaction transaction) : base(ownerKind, typeof(DateTime), transaction)
		{
         SetCode ("Date", transaction);
         // Bounds come from DateTimeField, not DateTime, so the default range is the range that
         // field allows.
         SetMinValue (DateTimeField.MinValue, transaction);
         SetMaxValue (DateTimeField.MaxValue, transaction);
         SetTimeZoneInvariant (true, transaction);
		}
		#endregion

		#region Public methods
      /// <summary>
      /// Gets the minimal value allowed for this date key instance.
      /// </summary>
      /// <param name="transaction">Transaction instance.</param>
      public DateTime GetMinValue(BaseTransaction transaction)
      {
         return getReadableContent(transaction).dateTimeKey_minValue;
      }

      /// <summary>
      /// Sets the minimal value allowed for this date key instance.
      /// </summary>
      /// <param name="value">New <see cref="DateTime"/> value.</param>
      /// <param name="transaction">Transaction instance.</param>
      public void SetMinValue(DateTime value, BaseTransaction transaction)
      {
         getEditableContent(transaction).dateTimeKey_minValue = value;
      }

      /// <summary>
      /// Gets the maximal value allowed for this date key instance.
      /// </summary>
      /// <param name="transaction">Transaction instance.</param>
      public DateTime GetMaxValue(BaseTransaction transaction)
      {
         return getReadableContent(transaction).dateTimeKey_maxValue;
      }

      /// <summary>
      /// Sets the maximal value allowed for this date key instance.
      /// </summary>
      /// <param name="value">New <see cref="DateTime"/> value.</param>
      /// <param name="transaction">Transaction instance.</param>
      public void SetMaxValue(DateTime value, BaseTransaction transaction)
      {
         getEditableContent(transaction).dateTimeKey_maxValue = value;
      }

      /// <summary>
      /// Gets the time zone invariant value for this date key instance.
      /// </summary>
      /// <param name="transaction">Transaction instance.</param>
      /// <returns>
      /// If <c>true</c>, all values will be stored using UTC time zone. Otherwise, date time key values are stored
      /// using client time zone.
      /// </returns>
      public bool GetTimeZoneInvariant(BaseTransaction transaction)
      {
         return getReadableContent(transaction).dateTimeKey_timeZoneInvariant;
      }

      /// <summary>
      /// Sets the time zone invariant value for this date key instance.
      /// </summary>
      /// <param name="value">If <c>true</c>, all values will be stored using UTC time zone. Otherwise, date time key 
      /// values are stored using client time zone.</param>
      /// <param name="transaction">Transaction instance.</param>
      public void SetTimeZoneInvariant(bool value, BaseTransaction transaction)
      {
         getEditableContent(transaction).dateTimeKey_timeZoneInvariant = value;
      }

      /// <summary>
      /// Gets the accuracy for this date key instance.
      /// </summary>
      /// <param name="transaction">Transaction instance.</param>
      /// <returns>A value of <see cref="DateTimeKeyAccuracy"/> enum.</returns>
      public DateTimeKeyAccuracy GetAccuracy(BaseTransaction transaction)
      {
         return getReadableContent(transaction).dateTimeKey_accuracy;
      }

      /// <summary>
      /// Sets the accuracy for this date key instance.
      /// </summary>
      /// <param name="value">New <see cref="DateTimeKeyAccuracy"/> value.</param>
      /// <param name="transaction">Transaction instance.</param>
      public void SetAccuracy(DateTimeKeyAccuracy value, BaseTransaction transaction)
      {
         getEditableContent(transaction).dateTimeKey_accuracy = value;
      }

      /// <exclude />
      public override void CheckConstraintsAfterTransaction(TreeNode node, BaseTransaction transaction)
      {
         base.CheckConstraintsAfterTransaction(node, transaction);

         // Cast assumes the node key is a boxed DateTime; a null or other type throws here instead
         // of a constraint error.
         DateTime dateTime = (DateTime)node.GetKey(transaction);

         // Both bounds are inclusive: a value equal to the min or max passes.
         if (dateTime < GetMinValue(transaction))
            throw new ConstraintException("ConstraintDateTimeKeyTooLow", dateTime, node, GetMinValue(transaction));

         if (dateTime > GetMaxValue(transaction))
            throw new ConstraintException("ConstraintDateTimeKeyTooHigh", dateTime, node, GetMaxValue(transaction));
      }

      /// <exclude />
      public override void CheckConstraintsAfterTransaction(BaseTransaction transaction)
      {
         // Checks the key definition itself, so a min above max is an application error, not a
         // per-node constraint error. Equal bounds are allowed and admit a single instant.
         if (GetMinValue((Transaction)transaction) > GetMaxValue((Transaction)transaction))
            throw new ApplicationErrorException("ConstraintMinValueLowerMaxValue");
      }

      /// <exclude />
      public override string ToString(BaseTransaction transaction)
      {
         // Reads ".IntKey" although this is a date key; any code parsing this text sees that
         // suffix.
         return GetTreeKind(transaction) + ".IntKey";
      }
		#endregion
	}
}
