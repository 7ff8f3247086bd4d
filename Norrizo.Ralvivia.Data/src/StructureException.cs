using System;
using System.Runtime.Serialization;
using System.Resources;
using System.Runtime.InteropServices;
using Norrizo.Ralvivia.Multithreading;

namespace Norrizo.Ralvivia.Data
{
	/// <summary>
	/// Represent a metamodel inconsistency that has been detected.
	/// </summary>
	/// 
	/// <remarks>
	/// These inconsistencies are about the metamodel, and in the structure of
	/// the tree of kinds.
	/// </remarks>
	/// 
	/// <example>
	/// An example of a kind of inconsistency is a StructureException raised as
	/// the result of the following code sample:
	/// <code>
	/// FieldKind fieldKind = new FieldKind(kind, StringField.Instance, "fieldCode", transaction);
	/// fieldKind.IsMandatory = true;
	/// fieldKind.DefaultValue = "defaultvalue"; // <--- the inconsistency occurs here, since the field is mandatory, no defaultvalue may be specified.
	/// </code>
	/// </example>
	/// 
	/// <see cref="Node.Inspect"/>
	/// <seealso cref="FieldKind"/>
	[System.Serializable]
	[ComVisible (true)]
	[System.CLSCompliant (true)]
	public class StructureException: ApplicationErrorException
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public StructureException ()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="messageKey">Key informative message</param>
		public StructureException (string messageKey)
			: base (messageKey)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="messageKey">Key message</param>
		/// <param name="args">message's parameters</param>
		public StructureException (string messageKey, params Object[] args)
			: base (messageKey, args)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="messageKey">Key message</param>
		/// <param name="innerException">The exception thrown without restriction on this type of exception</param>
		public StructureException (string messageKey, Exception innerException)
			: base (messageKey, innerException)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="context">StreamingContext</param>
		public StructureException (SerializationInfo info, StreamingContext context)
			: base (info, context)
		{
		}
		
	}
}
