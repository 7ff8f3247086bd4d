/*
 * Defines a DateTime field with optional minimum and maximum bounds and date-only, hour-only,
 * time-zone and format settings. These settings live in per-transaction content, read through
 * getReadableContent and written through getEditableContent, and each setter writes only when the
 * value really changes. Bounds are checked twice. checkConstraintsOnSet checks one incoming value,
 * and CheckConstraintsAfterTransaction rechecks every node of the kind, because a bound changed
 * during the transaction can leave stored values outside it. Both paths go through checkBounds,
 * which chooses a time-of-day, calendar-day or full comparison from the hour-only and date-only
 * flags.
 */
namespace Norrizo.Ralvivia.Data
{
	using System;
	using System.Data.SqlTypes;
	using Norrizo.Ralvivia.Multithreading;
	using Norrizo.Tools.Common;
	
	public class DateTimeField : Field
	{
		public static DateTime DefaultDate = new DateTime(2000, 1, 1);
		/// <summary>
		/// SQL Server datetime range limits; GetTrueMinValue and GetTrueMaxValue fall back to them
		/// and clamp stored bounds into them.
		/// </summary>
		public static readonly DateTime MinValue = SqlDateTime.MinValue.Value;
		public static readonly DateTime MaxValue = SqlDateTime.MaxValue.Value;
		/// <summary>
		/// Initial settings are no bounds, full date and time, and time-zone invariant.
		/// </summary>
		public DateTimeField(Kind ownerKind, BaseTransaction transaction, string name): base(ownerKind, transaction, name, typeof(DateTime))
		{
			SetMinValue(null, transaction);
			SetMaxValue(null, transaction);
			SetDateOnly(false, transaction);
			SetHourOnly(false, transaction);
			SetTimeZoneInvariant(true, transaction);
		}
		public DateTime? GetMinValue(BaseTransaction transaction)
		{
			return getReadableContent(transaction).dateTime_minValue;
		}
		public void SetMinValue(DateTime? value, BaseTransaction transaction)
		{
			// Writes only on a real change: when both values are null, or the new value equals the
			// stored one, no editable content is requested.
			if ((value != null || GetMinValue(transaction) != null) && (value == null || !value.Equals(GetMinValue(transaction))))
				getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).dateTime_minValue = value;
		}
		public DateTime? GetMaxValue(BaseTransaction transaction) {return getReadableContent(transaction).dateTime_maxValue;}
		public void SetMaxValue(DateTime? value, BaseTransaction transaction)
		{
			if ((value != null || GetMaxValue(transaction) != null) && (value == null || !value.Equals(GetMaxValue(transaction))))
				getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).dateTime_maxValue = value;
		}
		/// <summary>
		/// The effective lower bound is MinValue when the stored minimum is null or earlier than
		/// it, so the checks always have a concrete bound.
		/// </summary>
		public DateTime GetTrueMinValue(BaseTransaction transaction) {DateTime? minValue = getReadableContent(transaction).dateTime_minValue; return minValue != null && minValue.Value > MinValue ? minValue.Value : MinValue;}
		public DateTime GetTrueMaxValue(BaseTransaction transaction) {DateTime? maxValue = getReadableContent(transaction).dateTime_maxValue; return maxValue != null && maxValue.Value < MaxValue ? maxValue.Value : MaxValue;}
		public bool GetDateOnly(BaseTransaction transaction) {return getReadableContent(transaction).dateOnly;}
		public void SetDateOnly(bool value, BaseTransaction transaction) {if (value != GetDateOnly(transaction)) getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).dateOnly = value;}
		public bool GetHourOnly(BaseTransaction transaction) {return getReadableContent(transaction).hourOnly;}
		public void SetHourOnly(bool value, BaseTransaction transaction) {if (value != GetHourOnly(transaction)) getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).hourOnly = value;}
		public bool GetTimeZoneInvariant(BaseTransaction transaction) {return getReadableContent(transaction).timeZoneInvariant;}
		
		public void SetTimeZoneInvariant(bool value, BaseTransaction transaction) {if (value != GetTimeZoneInvariant(transaction)) getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).timeZoneInvariant = value;}
		public string GetFormat(BaseTransaction transaction) {return getReadableContent(transaction).dateTime_format;}
		public void SetFormat(string value, BaseTransaction transaction) {if (value != GetFormat(transaction)) getEditableContent(transaction, ChangesLevel.KindAndAllNodesInvalidated).dateTime_format = value;}
		/// <summary>
		/// Runs the base checks first. A null value then passes, and any other value is unboxed as
		/// DateTime and bounds-checked.
		/// </summary>
		protected internal override void checkConstraintsOnSet(Node node, object newValue, BaseTransaction transaction)
		{
			base.checkConstraintsOnSet(node, newValue, transaction);
			if (newValue == null) return;
			DateTime newDate = (DateTime)newValue;
			checkBounds(node, newDate, transaction);
		}
		public override void CheckConstraintsAfterTransaction(BaseTransaction transaction)
		{
			if (!GetIsDeleted(transaction))
			{
				base.CheckConstraintsAfterTransaction(transaction);
				// A minimum later than the maximum is a settings error; if either bound is null,
				// this check is skipped.
				if (GetMinValue(transaction) != null && GetMaxValue(transaction) != null && GetMinValue(transaction).Value > GetMaxValue(transaction).Value) throw new ApplicationErrorException("ConstraintMinValueLowerMaxValue");
				// Every stored non-null value is checked against the bounds as they stand at the
				// end of the transaction.
				foreach (Node node in Kind.GetAllNodes(transaction))
				{
					DateTime? nodeValue = (DateTime?)node.GetValue(this, transaction);
					if (nodeValue != null) checkBounds(node, nodeValue.Value , transaction);
				}
			}
		}
		/// <summary>
		/// Throws the low or high bound exception when the value falls outside the bounds, compared
		/// in the mode the flags select; hour-only takes precedence over date-only.
		/// </summary>
		void checkBounds(Node node, DateTime dateTimeValue, BaseTransaction transaction)
		{
			DateTime minValue = GetTrueMinValue(transaction);
			DateTime maxValue = GetTrueMaxValue(transaction);
			if (GetHourOnly(transaction))
			{
				// Hour-only mode uses the raw bounds rather than the clamped ones and keeps only
				// their time of day, so a null bound leaves that side open.
				DateTime? min = GetMinValue(transaction);
				DateTime? max = GetMaxValue(transaction);
				TimeSpan? minHour = null;
				TimeSpan? maxHour = null;
				if (min != null) minHour = new TimeSpan(0, min.Value.Hour, min.Value.Minute, min.Value.Second, min.Value.Millisecond);
				if (max != null) maxHour = new TimeSpan(0, max.Value.Hour, max.Value.Minute, max.Value.Second, max.Value.Millisecond);
				TimeSpan h = new TimeSpan(0, dateTimeValue.Hour, dateTimeValue.Minute, dateTimeValue.Second, dateTimeValue.Millisecond);
				// Ordinary window: when the minimum is before the maximum, or one side is missing,
				// each side is checked on its own.
				if (minHour == null || maxHour == null || minHour.Value < maxHour.Value)
				{
					if (minHour != null && h < minHour.Value) throw new OutOfBoundLowConstraintException(min.Value, "ConstraintDateTimeMinValue", h.ToString(), node, minHour.Value);
					if (maxHour != null && h > maxHour.Value) throw new OutOfBoundHighConstraintException(max.Value, "ConstraintDateTimeMaxValue", h.ToString(), node, maxHour.Value);
				}
				else if(h < minHour.Value && h > maxHour.Value) throw new OutOfBoundLowConstraintException(min.Value, "ConstraintDateTimeMinValue", h.ToString(), node, minHour.Value);
			}
			else if (GetDateOnly(transaction))
			{
				// Date-only mode compares the value against midnight of each effective bound,
				// taken via Date.
				if (dateTimeValue < minValue.Date) throw new OutOfBoundLowConstraintException(minValue, "ConstraintDateTimeMinValue", dateTimeValue.ToString(), node, minValue.Date);
				if (dateTimeValue > maxValue.Date) throw new OutOfBoundHighConstraintException(maxValue, "ConstraintDateTimeMaxValue", dateTimeValue.ToString(), node, maxValue.Date);
			}
			else
			{
				if (dateTimeValue < minValue) throw new OutOfBoundLowConstraintException(minValue, "ConstraintDateTimeMinValue", dateTimeValue.ToString(), node, minValue);
				if (dateTimeValue > maxValue) throw new OutOfBoundHighConstraintException(maxValue, "ConstraintDateTimeMaxValue", dateTimeValue.ToString(), node, maxValue);
			}
		}
	}
}
