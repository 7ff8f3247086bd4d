/*
 * Represents one entry of a filter combo box: a kind paired with a choice type, which together fix
 * the icon, the label and the identifying key of the entry. Instances are made only through the
 * static factory methods, which all end in the private kind-based constructor; the vertex-based
 * constructor chains to it with the vertex's kind and then stores the vertex. Icon and label are
 * resolved once, at construction, through the combo box's FilterManager and the given transaction.
 * All fields are readonly, so a choice never changes after creation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.RuleSetProcessor.GuiWay;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.ClientControls
{
	class ComboBoxChoice
	{
		#region ComboBoxChoice private contructors

		/// <summary>
		/// Selects how the constructor builds image and label and which key UniqueKey produces;
		/// Normal and Ignored build identical image and label, as do ExclusiveVertex and
		/// IgnoreExclusiveVertex, so only the key tells them apart.
		/// </summary>
		public enum ChoiceTypes
		{
			All,
			NoValue,
			IgnoreExclusiveVertex,
			ExclusiveVertex,
			Normal,
			Ignored
		}


		/// <summary>
		/// For ExclusiveVertexChoice and IgnoreExclusiveVertexChoice
		/// </summary>
		private ComboBoxChoice(FilterComboBox filterComboBox,
			SubVertex exclusiveVertex,
			ChoiceTypes choiceType,
			BaseTransaction transaction) : this(filterComboBox, exclusiveVertex.Kind, choiceType, transaction)
		{
			// Assigned after the chained constructor has already validated and labelled the
			// vertex's kind; for kind-based choices this field stays null.
			ExclusiveVertexValue = exclusiveVertex;
		}

		/// <summary>
		/// For NoValue, All, Ignore and Value Choice
		/// </summary>
		private ComboBoxChoice(FilterComboBox filterComboBox,
			WritableNodeSet.Kind value, 
			ChoiceTypes choiceType,
			BaseTransaction transaction)
		{
			// Both checks run before any field is assigned, so a rejected call leaves no
			// half-built instance.
			if(filterComboBox == null)
				throw new ArgumentNullException("filterComboBox", "filterComboBox should not be null");

			if(value == null)
				throw new ArgumentNullException("value", "value should not be null");

			FilterComboBox = filterComboBox;
			ChoiceType = choiceType;
			Value = value;



			if(ChoiceType == ChoiceTypes.NoValue)
			{
				// NoValue shows a fixed resource icon and a localized format string filled with
				// the kind's singular name.
				Image = Norrizo.Ralvivia.ClientControls.Properties.Resources.null_1_16;
				Label = String.Format(Internationalization.Properties.Resources.DataGridFilterNoValueText, FilterComboBox.FilterManager.KindBaptizer.GetName(Value, null, transaction));
			}

			else if(ChoiceType == ChoiceTypes.All)
			{
				Image = Norrizo.Ralvivia.ClientControls.Properties.Resources.world_16;
				// All uses the plural name of the kind in its format string, unlike NoValue.
				Label = String.Format(Internationalization.Properties.Resources.DataGridFilterAllText, FilterComboBox.FilterManager.KindBaptizer.GetPlural(Value, transaction));
			}

			else if(ChoiceType == ChoiceTypes.Normal || ChoiceType == ChoiceTypes.Ignored)
			{
				// The plural icon is converted to a bitmap because Image is typed as Image rather
				// than Icon.
				Image = FilterComboBox.FilterManager.IconManager.GetPluralIcon(Value, transaction).ToBitmap();
				Label = FilterComboBox.FilterManager.KindBaptizer.GetName(Value, null, transaction);
			}
			else if(ChoiceType == ChoiceTypes.ExclusiveVertex || ChoiceType == ChoiceTypes.IgnoreExclusiveVertex)
			{
				Image = FilterComboBox.FilterManager.IconManager.GetPluralIcon(Value, transaction).ToBitmap();
				Label = FilterComboBox.FilterManager.KindBaptizer.GetName(Value, null, transaction);
			}
			else
				throw new ArgumentOutOfRangeException("choiceType");
		}

		public static ComboBoxChoice CreateNoValueChoice(FilterComboBox filterComboBox, WritableNodeSet.Kind mostPreciseKind, BaseTransaction transaction)
		{
			return new ComboBoxChoice(filterComboBox, mostPreciseKind, ChoiceTypes.NoValue, transaction);
		}

		public static ComboBoxChoice CreateAllChoice(FilterComboBox filterComboBox, WritableNodeSet.Kind mostPreciseKind, BaseTransaction transaction)
		{
			return new ComboBoxChoice(filterComboBox, mostPreciseKind, ChoiceTypes.All, transaction);
		}

		/// <summary>
		/// Internal, unlike the other factories, so it is callable only from within this assembly.
		/// </summary>
		internal static ComboBoxChoice CreateIgnoreChoice(FilterComboBox filterComboBox, WritableNodeSet.Kind mostPreciseCoreKind, BaseTransaction transaction)
		{
			return new ComboBoxChoice(filterComboBox, mostPreciseCoreKind, ChoiceTypes.Ignored, transaction);
		}

		public static ComboBoxChoice CreateExclusiveVertexChoice(FilterComboBox filterComboBox, SubVertex exclusiveVertex, BaseTransaction transaction)
		{
			return new ComboBoxChoice(filterComboBox, exclusiveVertex, ChoiceTypes.ExclusiveVertex, transaction);
		}

		public static ComboBoxChoice CreateIgnoreExclusiveVertexChoice(FilterComboBox filterComboBox, SubVertex exclusiveVertex, BaseTransaction transaction)
		{
			return new ComboBoxChoice(filterComboBox, exclusiveVertex, ChoiceTypes.IgnoreExclusiveVertex, transaction);
		}

		public static ComboBoxChoice CreateChoice(FilterComboBox filterComboBox, WritableNodeSet.Kind value, BaseTransaction transaction)
		{
			return new ComboBoxChoice(filterComboBox, value, ChoiceTypes.Normal, transaction);
		}
		#endregion

		public readonly FilterComboBox FilterComboBox;

		public readonly Image Image;
		public readonly WritableNodeSet.Kind Value;
		public readonly SubVertex ExclusiveVertexValue;
		public readonly string Label;
		public readonly ChoiceTypes ChoiceType;

		/// <summary>
		/// Worked example with combo box Kind.Code "A" and Value.Code "B": NoValue gives
		/// "A_Null[B]", All gives "A_All[B]", Ignored gives "A_Ignored[B]", ExclusiveVertex gives
		/// "ExclusiveVertex_B". A Normal choice reaches the last two branches and gives "A_B", or
		/// "Root" on a root combo box. That makes every Normal choice on a root combo box share the
		/// same key. Vertex keys use only the vertex's kind code, so two vertices of the same kind
		/// produce equal keys.
		/// </summary>
		public string UniqueKey
		{
			get
			{
				if(ChoiceType == ChoiceTypes.NoValue)
					return FilterComboBox.Kind.Code + "_Null[" + Value.Code + "]";
				else if(ChoiceType == ChoiceTypes.All)
					return FilterComboBox.Kind.Code + "_All[" + Value.Code + "]";
				else if(ChoiceType == ChoiceTypes.Ignored)
					return FilterComboBox.Kind.Code + "_Ignored[" + Value.Code + "]";
				else if(ChoiceType == ChoiceTypes.IgnoreExclusiveVertex)
					return "IgnoreExclusiveVertex_" + Value.Code;
				else if(ChoiceType == ChoiceTypes.ExclusiveVertex)
					return "ExclusiveVertex_" + Value.Code;

				else if(FilterComboBox.IsRoot)
					return "Root";
				else
					return FilterComboBox.Kind.Code + "_" + Value.Code;		
			}
		}

		public override string ToString()
		{
			// Prefixes the key with the type name so the text shows which class produced it.
			return "[ComboBoxChoice] " + UniqueKey;
		}
	}
}
