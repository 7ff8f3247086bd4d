using Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.Expression
{
	/// <summary>
	/// In which business-logic step an expression runs; it decides which nodes the expression
	/// may name (a target exists once a node is being inserted or updated).
	/// </summary>
	public enum OperationContext
	{
		Undefined,
		No,
		Full,
		Insert,
		Update,
		UpdatingNode
	}

	/// <summary>
	/// The kinds an expression field is written against, used to suggest names while typing.
	/// </summary>
	public class ExpressionContextDefinition
	{
		public OperationContext OperationContext;
		public Kind RoleKind;
		public Kind SourceKind;
		public Kind ReferenceKind;
		public Kind CandidateKind;
		public Kind TargetKind;

		/// <summary>
		/// callerKind is the role kind, rootKind the source kind and currentKind the candidate
		/// kind; null kinds are absent from the context.
		/// </summary>
		public static ExpressionContextDefinition NewFullContext(OperationContext context, Kind callerKind, Kind rootKind, Kind referenceKind, Kind currentKind, Kind targetKind)
		{
			return new ExpressionContextDefinition
			{
				OperationContext = context, RoleKind = callerKind, SourceKind = rootKind,
				ReferenceKind = referenceKind, CandidateKind = currentKind, TargetKind = targetKind
			};
		}
	}
}
