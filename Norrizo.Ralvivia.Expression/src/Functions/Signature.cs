using System.Collections.Generic;

namespace Norrizo.Ralvivia.Expression.Functions
{
	/// <summary>
	/// What a suggested word is, which decides its icon in the expression helper.
	/// </summary>
	public enum FunctionCategory
	{
		Identifier,
		Property,
		Function,
		Cast,
		Operator,
		Forbidden
	}

	/// <summary>
	/// One thing the user may type at a point of an expression: a variable, a member of a node,
	/// a function of a list, a kind for casts or an operator.
	/// </summary>
	public class Signature
	{
		public readonly string Name;
		public readonly FunctionCategory Category;
		public readonly DataType ReturnedType;
		public readonly DataType[] ArgTypes;
		public readonly string Description;

		public Signature(string name, FunctionCategory category, DataType returnedType, string description, params DataType[] argTypes)
		{
			Name = name;
			Category = category;
			ReturnedType = returnedType;
			Description = description ?? "";
			ArgTypes = argTypes;
		}

		/// <summary>
		/// The signature text cut in three around the argument of the given number (0-based): the
		/// text before it, the argument itself (shown bold) and the text after it.
		/// </summary>
		public List<string> SplittedToString(int argNumber)
		{
			string before = ReturnedType + " " + Name + (ArgTypes.Length > 0 ? "(" : "");
			string bold = "", after = "";
			for (int i = 0; i < ArgTypes.Length; i++)
			{
				string arg = ArgTypes[i] + (i < ArgTypes.Length - 1 ? ", " : "");
				if (i < argNumber) before += arg;
				else if (i == argNumber) bold = arg;
				else after += arg;
			}
			if (ArgTypes.Length > 0) after += ")";
			return new List<string> { before, bold, after };
		}

		public override string ToString()
		{
			List<string> parts = SplittedToString(-1);
			return parts[0] + parts[1] + parts[2];
		}

		public override bool Equals(object obj)
		{
			Signature other = obj as Signature;
			return other != null && other.Category == Category && other.ToString() == ToString();
		}

		public override int GetHashCode() { return ToString().GetHashCode(); }
	}
}
