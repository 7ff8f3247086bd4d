namespace Norrizo.Ralvivia.WritableNodeSet
{
	/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/KeyValue/class[@name='KeyValue']/summary" />
	public class KeyValue
	{
		private Kind kind;
		private object value;
		
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/KeyValue/class[@name='KeyValue']/property[@name='Kind']/*" />
		public Kind Kind
		{
			get {return kind;}
		}
		/// <include file="WritableNodeSet.Documentation.xml" path="WritableNodeSetDoc/KeyValue/class[@name='KeyValue']/property[@name='Value']/*" />
		public object Value
		{
			get {return value;}
		}	
		
		/// <summary>
		/// Constructor of KeyValue class
		/// </summary>
		/// <param name="kind">The kind of Node</param>
		/// <param name="value">The value of the Node</param>		
		public KeyValue(Kind kind, object value)
		{
			// Both values are fixed at construction; the class has no setters, and null is
			// accepted for either.
			this.value = value;
			this.kind  = kind;
		}
	}
}
