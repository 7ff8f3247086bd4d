/*
 * Attaches a Guid feature to one kind and reports the fixed code "Guid" whatever the transaction.
 */
namespace Norrizo.Ralvivia.Data
{
	using Norrizo.Ralvivia.Multithreading;

	public class GuidFeature : IKindFeature
	{
		readonly Kind kind = null;
		public GuidFeature(Kind kind) {this.kind = kind;}
		public Kind Kind {get {return kind;}}
		public string GetCode(BaseTransaction transaction) {return "Guid";}
	}
}
