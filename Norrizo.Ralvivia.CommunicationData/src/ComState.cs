#region imports - keep minimal
using System;
using System.Xml.Serialization;
#endregion

namespace Norrizo.Ralvivia.CommunicationData
{
	/// <summary>
	/// Compound class for referencing a state that is defined by a State class 
	/// in Dseta except for the fact that the StateKind and StateVersion have 
	/// been transformed to names and version names respectively
	/// </summary>
	[Serializable]
	public class ComState
	{
		/// <summary>
		/// Name of the StateKind
		/// </summary>
		[XmlAttribute]
		public string StateKind;

		/// <summary>
		/// Version name of the version of the state
		/// </summary>
		[XmlAttribute]
		public string Version;

		/// <summary>
		/// Default constructor
		/// </summary>
		internal ComState()
		{
		}

        /// <summary>
        /// Constructor with the state kind name and the version name
        /// </summary>
        internal ComState(string stateKindName, string version)
		{
            // Names are stored instead of object references so the state can be written as XML
            // attributes and resolved again on the receiving side by kind name and version name.
            StateKind = stateKindName;
            Version = version;
        }
	}
}
