/*
 * Declares two interfaces, each exposing only a target: a tree kind for the reader and an integer
 * field for the non-query.
 */
namespace Norrizo.Ralvivia.BusinessLogicProcessor
{
	using Norrizo.Ralvivia.Data;
	using System.Windows.Forms;
	using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;

	public interface ISqlFunctionReader
	{
        WritableNodeSet.TreeKind TargetKind { get; }
	}

	public interface ISqlFunctionNonQuery
	{
        WritableNodeSet.IntField TargetField { get; }
	}
}
