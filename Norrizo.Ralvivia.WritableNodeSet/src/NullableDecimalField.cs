using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	// This class describes the structure of a DecimalField allowing for null values.
	public class NullableDecimalField:DecimalField
	{
		internal NullableDecimalField(global::Norrizo.Ralvivia.Data.DecimalField fieldDecimal_, WritableNodeSet writableNodeSet)
			:base(fieldDecimal_, writableNodeSet)
		{
		}
	}
}
