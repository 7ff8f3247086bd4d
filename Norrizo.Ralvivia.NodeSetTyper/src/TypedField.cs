/*
 * Describes a generated property backed by a node field, and maps a field node's kind to the C#
 * type name used in generated code. Its getter and setter text index the kind's writable node by
 * the field's Structure entry; the setter also passes the service's RoleNode.
 */
using System;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.NodeSetTyper
{
	#region TypedField Class
	internal class TypedField : TypedProperty
	{
		#region Fields
		public readonly bool IsRank;
		#endregion Fields

		#region Constructors
		/// <summary>
		/// Field properties have no parent kind, so null goes to the base.
		/// </summary>
		public TypedField(TypedKind kind, string dataType, bool isRank, string name, string plural, string description)
			: base(kind, null, dataType, name, plural, description)
		{
			this.IsRank = isRank;
		}
		#endregion Constructors

		#region Methods
		/// <summary>
		/// Checks field kinds in a fixed order and keeps the first match: rank and int both give
		/// int, icon and image give byte[], and an unmatched kind leaves "ERROR".
		/// </summary>
		public static string GetFieldTypeAsString(Node field, bool returnNullableValueIfNecessary, WritableRuleSet ruleSet)
		{
			string type = "ERROR";
			if (field.Is(ruleSet.StringField))
				type = "string";
			else
				if (field.Is(ruleSet.RankField))
					type = "int";
				else
					if (field.Is(ruleSet.BoolField))
						type = "bool";
					else
						if (field.Is(ruleSet.DateTimeField))
							type = "DateTime";
						else
							if (field.Is(ruleSet.IntField))
								type = "int";
							else
								if (field.Is(ruleSet.IconField) || field.Is(ruleSet.ImageField))
									type = "byte[]";
								else
									if (field.Is(ruleSet.DoubleField))
										type = "double";
									else
										if (field.Is(ruleSet.DecimalField))
											type = "decimal";

			// String and byte[] types never get "?". Others get it when AllowNull is set, or, if
			// the caller asks, when a default value exists or the field is a rank; e.g. a non-null
			// int with default 0 gives "int?" only when returnNullableValueIfNecessary is true.
			if (!field.Is(ruleSet.StringField) && !field.Is(ruleSet.IconField) && !field.Is(ruleSet.ImageField))
				if (field[ruleSet.Attribute.AllowNull_Field])
					type += "?";
				else
					if (returnNullableValueIfNecessary)
						if (field[ruleSet.Attribute.DefaultValue_Field] != null || field.Is(ruleSet.RankField)) // all the field without default value are not nullable, while all the others (with default value) are nullable
							type += "?"; // the returned types are nullabe

			return type;
		}

		protected override void writePropertyGetter(FileWriter writer)
		{
			writer.WriteLine("return this." + Kind.GetWritableNodeClass(false) + "[this." + Kind.ServiceVariable + ".Structure." + NameInStructure + "];");
		}

		protected override void writePropertySetter(FileWriter writer)
		{
			writer.WriteLine("this." + Kind.GetWritableNodeClass(false) + "[this." + Kind.ServiceVariable + ".Structure." + NameInStructure + ", this." + Kind.ServiceVariable + ".RoleNode] = value;");
		}

		public override bool NeedsGetter { get { return true; } }

		public override bool NeedsSetter { get { return true; } }

		public override string Suffix
		{
			get { return "Field"; }
		}
		#endregion Methods
	}
	#endregion TypedField Class
}
