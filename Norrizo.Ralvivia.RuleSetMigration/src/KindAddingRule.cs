using System;
using Norrizo.Ralvivia.Data;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Internationalization;

namespace Norrizo.Ralvivia.RuleSetMigration
{
	/// <summary>
	/// The rule forcing the nodes of a kind to be added to the migration data when update takes place.
	/// </summary>
	[System.Serializable]
	public class KindAddingRule :	UpdatingRule
	{
		
		#region Public attributes

		/// <summary>
		/// The kind code
		/// </summary>
		public string Code;

		#endregion

		#region Constructors

		/// <summary>
		/// The standard constructor.
		/// </summary>
		public KindAddingRule()
			: this("")
		{
		}

		/// <summary>
		/// The parameterized constructor
		/// </summary>
		/// <param name="code"></param>
		public KindAddingRule(string code)
		{
			// The code is stored as given. The empty string from the default constructor exists
			// for serialization and designers.
			Code = code; 		
		}

		#endregion

		#region Public methods
 
		/// <summary>
		/// Gets the string value of this object
		/// </summary>
		/// <returns>The string representation of this object</returns>
		public override string ToString()
		{
			// This text is what identifies the rule in rule lists.
			return "[ADDED] Kind " + Code;
		}

		#endregion

		#region Cloneable Members
		
		/// <summary>
		/// Clones this rule.
		/// </summary>
		/// <returns>The cloned rule</returns>
		public override object Clone()
		{
			// The clone copies only the code.
			return new KindAddingRule(Code);
		}

		#endregion
	}
}
