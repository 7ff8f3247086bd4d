using System;

namespace Norrizo.Ralvivia.Multithreading {

	public class DataSource {
		#region Members
		/// <summary>
		/// Use the Description to identify a DataSource while debugging.
		/// </summary>
		public readonly string Description;

		#endregion

		#region Constructor

		public DataSource(string description) {
			this.Description = description;
		}

		#endregion

		/// <summary>
		/// A null or empty Description yields the bare type name, so nothing depends on Description
		/// being set.
		/// </summary>
		public override string ToString() {
			if (!String.IsNullOrEmpty(Description))
				return String.Format("Multithreading.DataSource ({0})", Description);
			else
				return "Multithreading.DataSource";
		}
	}
}
