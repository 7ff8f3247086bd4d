using System;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.Expression.Functions
{
	/// <summary>
	/// Static type of an expression: a scalar, a node or a node list of a kind (null kind = any
	/// kind), or a kind itself (IsType, e.g. "Kind" in "Kind.GetAllNodes").
	/// </summary>
	public class DataType
	{
		public readonly string Name;
		public readonly Kind Kind;
		public readonly bool IsType;
		public readonly Type ClrType;

		public static readonly DataType Bool = new DataType("Bool", typeof(bool));
		public static readonly DataType Int = new DataType("Int", typeof(int));
		public static readonly DataType Double = new DataType("Double", typeof(double));
		public static readonly DataType Decimal = new DataType("Decimal", typeof(decimal));
		public static readonly DataType String = new DataType("String", typeof(string));
		public static readonly DataType DateTime = new DataType("DateTime", typeof(System.DateTime));
		public static readonly DataType Object = new DataType("Object", typeof(object));
		public static readonly DataType Null = new DataType("Null", typeof(object));
		public static readonly DataType Node = new DataType("Node", typeof(Node));
		public static readonly DataType NodeList = new DataType("NodeList", typeof(NodeList));

		DataType(string name, Type clrType) { Name = name; ClrType = clrType; }
		DataType(string name, Type clrType, Kind kind, bool isType) : this(name, clrType) { Kind = kind; IsType = isType; }

		public bool IsNode { get { return Name == "Node"; } }
		public bool IsNodeList { get { return Name == "NodeList"; } }
		public bool IsNumber { get { return this == Int || this == Double || this == Decimal; } }

		public static DataType GetNodeDataType(Kind kind, ExpressionParser parser) { return new DataType("Node", typeof(Node), kind, false); }
		public static DataType GetNodeListDataType(Kind kind, ExpressionParser parser) { return new DataType("NodeList", typeof(NodeList), kind, false); }
		internal static DataType GetKindType(Kind kind) { return new DataType("Kind", typeof(Kind), kind, true); }

		/// <summary>
		/// The type of a field's values (nullable forms give the same type).
		/// </summary>
		public static DataType GetDataType(Type type)
		{
			type = Nullable.GetUnderlyingType(type) ?? type;
			if (type == typeof(bool)) return Bool;
			if (type == typeof(int) || type == typeof(long) || type == typeof(short)) return Int;
			if (type == typeof(double) || type == typeof(float)) return Double;
			if (type == typeof(decimal)) return Decimal;
			if (type == typeof(string)) return String;
			if (type == typeof(System.DateTime)) return DateTime;
			return Object;
		}

		/// <summary>
		/// Whether a value of this type may stand where the other type is expected: same type,
		/// a node of a kind that is the expected kind, an int as a double/decimal, null as any
		/// reference, anything as Object.
		/// </summary>
		public bool CanBeCastAs(DataType other)
		{
			if (other == Object || this == Object) return true;
			if (this == Null) return !other.IsType;
			if (IsType || other.IsType) return IsType && other.IsType;
			if (Name != other.Name)
				return this == Int && (other == Double || other == Decimal) || this == Double && other == Decimal || this == Decimal && other == Double;
			if (Kind == null || other.Kind == null) return true;
			return Kind.Is(other.Kind);
		}

		public override bool Equals(object obj)
		{
			DataType other = obj as DataType;
			return other != null && other.Name == Name && other.IsType == IsType && Equals(other.Kind, Kind);
		}

		public override int GetHashCode() { return Name.GetHashCode(); }

		public override string ToString()
		{
			return Kind == null ? Name : (IsType ? "Kind " : Name + " of ") + Kind.Code;
		}
	}
}
