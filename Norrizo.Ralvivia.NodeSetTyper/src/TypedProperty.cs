/*
 * Base for generated properties: writes the description as a comment, then a public property named
 * NameInSignature with a getter and, only when NeedsSetter is true, a setter.
 */
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.NodeSetTyper
{
	#region TypedProperty Abstract Class
	internal abstract class TypedProperty : TypedKindFeature
	{
		#region Constructors
		public TypedProperty(TypedKind kind, TypedKind parentKind, string dataType, string name, string plural, string description)
			: base(kind, parentKind, dataType, name, plural, description)
		{
		}
		#endregion Constructors

		#region Methods
		public override void WriteFeatureImplementation(FileWriter writer, string namespacePlusDot)
		{
			writer.WriteComment(Description);
			using (new PropertyBlock(writer, "public", DataType, NameInSignature))
			{
				// The getter is written whatever NeedsGetter returns; subclasses supply only the
				// body text.
				using (new GetterBlock(writer))
					writePropertyGetter(writer);
				if (NeedsSetter)
					using (new SetterBlock(writer))
						writePropertySetter(writer);
			}
		}

		protected abstract void writePropertyGetter(FileWriter writer);
		protected abstract void writePropertySetter(FileWriter writer);
		#endregion Methods
	}
	#endregion TypedProperty Abstract Class
}
