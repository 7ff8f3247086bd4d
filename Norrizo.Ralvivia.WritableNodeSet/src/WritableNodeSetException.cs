using System;

namespace Norrizo.Ralvivia.WritableNodeSet
{
	/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/WritableNodeSetException/class[@name='WritableNodeSetException']/summary" />
	public class WritableNodeSetException  : System.ApplicationException
	{
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/WritableNodeSetException/class[@name='WritableNodeSetException']/constructor[@name='WritableNodeSetException'][1]/summary" />
		public WritableNodeSetException(string message) : base(message)
		{
		}
	}
}
