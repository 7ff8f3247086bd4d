/*
 * Describes a generated property exposing a state relation as a typed object: the getter reads the
 * linked node from its Structure entry and wraps it in the parent kind's generated type, and the
 * setter stores the wrapped node or null. The same writers also produce, for a constrained kind, a
 * property named by version plus that kind's code, alongside its interface declaration.
 */
using Norrizo.Tools.Common;

namespace Norrizo.Ralvivia.NodeSetTyper
{
	#region TypedState Class
	internal class TypedState : TypedProperty
	{
		#region Fields
		private readonly string version;
		private readonly string reverseVersion;
		#endregion Fields

		#region Constructors
		public TypedState(TypedKind kind, TypedKind parentKind, string name, string version, string reverseVersion, string plural, string description)
            : base(kind, parentKind, parentKind.Code, name, plural, description)
		{
			this.version = version;
			this.reverseVersion = reverseVersion;
		}
		#endregion Constructors

		#region Methods
		protected override void writePropertyGetter(FileWriter writer)
		{
			writePropertyGetter(writer, Parent);
		}

		protected override void writePropertySetter(FileWriter writer)
		{
			writePropertySetter(writer, Parent);
		}

		private void writePropertyGetter(FileWriter writer, TypedKind parentKind)
		{
			writer.WriteLine(parentKind.GetWritableNodeClassAndVariable() + " = this." + Kind.GetWritableNodeClass(false) + "[this." + Kind.ServiceVariable + ".Structure." + NameInStructure + "];");
			// Interface mode kinds go through the interface manager with a cast to the kind's
			// code, other interfaces use the manager result as is, and concrete kinds call the
			// generated New method in the namespace.
			if (parentKind.IsInterface)
				if (parentKind.IsModeKind)
					writer.WriteLine("return (" + parentKind.Code + ")" + parentKind.GetInterfaceManagerNewMethod() + "(this." + Kind.ServiceVariable + ", " + parentKind.GetWritableNodeVariable() + ");");
				else
					writer.WriteLine("return " + parentKind.GetInterfaceManagerNewMethod() + "(this." + Kind.ServiceVariable + ", " + parentKind.GetWritableNodeVariable() + ");");
			else
				writer.WriteLine("return " + Kind.NameSpace + "." + parentKind.Code + ".New(this." + Kind.ServiceVariable + ", " + parentKind.GetWritableNodeVariable() + ");");
		}

		private void writePropertySetter(FileWriter writer, TypedKind parentKind)
		{
			// Null gets its own branch because value.Node cannot be read from null; other values
			// are cast to the parent's writable node class, namespace included.
			writer.WriteLine("if (value == null)");
			using (new CodeBlock(writer))
				writer.WriteLine("this." + Kind.GetWritableNodeClass(false) + "[this." + Kind.ServiceVariable + ".Structure." + NameInStructure + ", this." + Kind.ServiceVariable + ".RoleNode] = null;");
			writer.WriteLine("else");
			using (new CodeBlock(writer))
				writer.WriteLine("this." + Kind.GetWritableNodeClass(false) + "[this." + Kind.ServiceVariable + ".Structure." + NameInStructure + ", this." + Kind.ServiceVariable + ".RoleNode] = (" + parentKind.GetWritableNodeClass(true) + ")value.Node;");
		}

		public override bool NeedsGetter { get { return true; } }

		public override bool NeedsSetter { get { return true; } }

		public override string Suffix
		{
			get { return "State"; }
		}

		public override void WriteConstrainedInInterface(FileWriter writer, TypedKind constrainedKind, string namespacePlusDot)
		{
			writer.WriteComment(Description);
			// Version "Main" and kind "Order" give "Order MainOrder { get; set;}", the same name
			// the implementation below uses.
			writer.Write(constrainedKind.Code + " " + version + constrainedKind.Code);
			writer.WriteLine(" { get; set;}");
		}

		public override void WriteConstrainedImplementation(FileWriter writer, TypedKind constrainedKind, string namespacePlusDot)
		{
			writer.WriteComment(Description);
			using (new PropertyBlock(writer, "public", constrainedKind.Code, version + constrainedKind.Code))
			{
				using (new GetterBlock(writer))
					writePropertyGetter(writer, constrainedKind);
				using (new SetterBlock(writer))
					writePropertySetter(writer, constrainedKind);
			}
		}
		#endregion Methods
	}
	#endregion TypedState Class
}
