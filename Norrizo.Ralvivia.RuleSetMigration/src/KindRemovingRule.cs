using System;
using System.Windows.Forms;
using Norrizo.Ralvivia.Data;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Internationalization;

namespace Norrizo.Ralvivia.RuleSetMigration
{
	/// <summary>
	/// The kind removing rule consists in forcing the source nodes of this kind to be deleted upon migration.
	/// </summary>
	[System.Serializable]
	public class KindRemovingRule :	UpdatingRule
	{
		#region Public attributes

		/// <summary>
		/// The old kind code
		/// </summary>
		public string OldCode;

		#endregion

		#region Constructors

		/// <summary>
		/// The standard constructor
		/// </summary>
		public KindRemovingRule()
			: this("")
		{
		}

		/// <summary>
		/// The parameterized constructor
		/// </summary>
		/// <param name="oldCode">The old kind node</param>
		public KindRemovingRule(string oldCode)
		{
			// The code is stored as given. The empty string from the default constructor exists
			// for serialization and designers.
			OldCode = oldCode; 		}

		#endregion

		#region Public methods
 
		/// <summary>
		/// Gets the string value of this object
		/// </summary>
		/// <returns>The string representation of this object</returns>
		public override string ToString()
		{
			// This text is what identifies the rule in rule lists.
			return "[REMOVE] Kind " + OldCode;
		}

		#endregion

		#region Cloneable Members
		
		/// <summary>
		/// Clones this rule
		/// </summary>
		/// <returns>The cloned rule</returns>
		public override object Clone()
		{
			// The clone shares nothing mutable except the immutable code string.
			return new KindRemovingRule(OldCode);
		}

		#endregion
	}
}
