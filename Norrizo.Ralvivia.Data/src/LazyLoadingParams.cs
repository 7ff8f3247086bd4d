namespace Norrizo.Ralvivia.Data
{
	using System;
	using System.IO;
	using System.Xml;
	using System.Globalization;
	using Norrizo.Ralvivia.Internationalization;

	#region LazyLoadingParams [serializable]
	/// <summary>
	/// The parameters used by DictionarySet.LazyLoadingParams to deal with
	/// lazy loading. a LazyLoadingParams can be saved and also loded.
	/// </summary>
	[Serializable]
	public class LazyLoadingParams
	{
		#region Private members
		private const string cstRootElement = "LazyLoadingParams";
		private const string cstLazyLoadingMode = "LazyLoadingMode";
		private const string cstAutomatic = "Automatic";
		private const string cstLowThreshold = "LowThreshold";
		private const string cstHighThreshold = "HighThreshold";
		private const string cstThresholdType = "ThresholdType";
		#endregion

		/// <summary>
		/// Specifies the DictionarySet lazy loading mode
		/// </summary>
		public LazyLoadingMode LazyLoadingMode;
		/// <summary>
		/// Specifies if the DictionarySet automatically unload and reload data to reduce its size
		/// </summary>
		public bool Automatic;
		/// <summary>
		/// Specifies the low size (in percentage of nodes) that will trigger automatic lazy loading
		/// </summary>
		public int LowThreshold;
		/// <summary>
		/// Specifies the high size (in percentage of nodes) that will trigger automatic lazy loading
		/// </summary>
		public int HighThreshold;
		/// <summary>
		/// Specifies the way ni which the thresholds are calculated
		/// </summary>
		public LazyLoadingThresholdType ThresholdType;

		// Default constructor
		public LazyLoadingParams()
		{
		}
		// Initializing constructor
		public LazyLoadingParams(XmlReader reader)
		{
			// Fields keep their zero defaults if the reader is not positioned on a
			// LazyLoadingParams element, because ReadXml then sets nothing.
			this.ReadXml(reader);
		}
		// Initializing constructor
		public LazyLoadingParams(LazyLoadingMode lazyLoadingMode, bool automatic, int lowThreshold, int highThreshold, LazyLoadingThresholdType thresholdType)
		{
			this.LazyLoadingMode = lazyLoadingMode;
			this.Automatic = automatic;
			this.LowThreshold = lowThreshold;
			this.HighThreshold = highThreshold;
			this.ThresholdType = thresholdType;
		}

		/// <summary>
		/// Static Default constructor for initializing to the default dictionary lazy loading params
		/// </summary>
		public static LazyLoadingParams Default
		{
			get
			{
				// A new instance is built on every call, so a caller that changes the returned
				// object does not change the defaults seen by later callers. The defaults are mode
				// Off, automatic, with thresholds of 40 to 90 megabytes.
				return new LazyLoadingParams(LazyLoadingMode.Off, true, 40, 90, LazyLoadingThresholdType.Megabytes);
			}
		}

		#region ReadXml
		/// <summary>
		/// Update content based on the specified XML reader.
		/// </summary>
		/// <param name="reader">
		/// The XML reader containing information on this
		/// LazyLoadingParams.
		/// </param>
		public void ReadXml(XmlReader reader)
		{
			//---------------------------------------------------------
			// Set up the root element
			//---------------------------------------------------------
			if(reader.MoveToContent() == XmlNodeType.Element && reader.LocalName == cstRootElement)
			{
				//-------------------------------------------------------
				// Set content based on root element attributes
				//-------------------------------------------------------
				this.LazyLoadingMode	= (LazyLoadingMode)Enum.Parse(typeof(LazyLoadingMode), reader[cstLazyLoadingMode]);
				// Every attribute is expected to be present. A missing attribute gives null here.
				// Convert.ToBoolean turns a null string into false, while Enum.Parse and
				// Int32.Parse throw on null.
				this.Automatic			= Convert.ToBoolean(reader[cstAutomatic]);
				this.LowThreshold		= Int32.Parse(reader[cstLowThreshold], CultureInfo.InvariantCulture);
				this.HighThreshold		= Int32.Parse(reader[cstHighThreshold], CultureInfo.InvariantCulture);
				// Enum.Parse here is case-sensitive, so it accepts the enum names exactly as
				// WriteXml writes them with ToString.
				this.ThresholdType		= (LazyLoadingThresholdType)Enum.Parse(typeof(LazyLoadingThresholdType), reader[cstThresholdType]);
			}
		}
		/// <summary>
		/// Write this LazyLoadingParams to the specified XML writer.
		/// </summary>
		/// <param name="writer">The XML writer.</param>
		public void WriteXml(XmlWriter writer)
		{
			//---------------------------------------------------------
			// Set up the root element.
			//---------------------------------------------------------
			writer.WriteStartElement(cstRootElement);

			//---------------------------------------------------------
			// Set the root element attributes.
			//---------------------------------------------------------
			writer.WriteAttributeString(cstLazyLoadingMode, this.LazyLoadingMode.ToString());
			writer.WriteAttributeString(cstAutomatic, this.Automatic.ToString());
			writer.WriteAttributeString(cstLowThreshold, this.LowThreshold.ToString());
			writer.WriteAttributeString(cstHighThreshold, this.HighThreshold.ToString());
			writer.WriteAttributeString(cstThresholdType, this.ThresholdType.ToString());

			writer.WriteEndElement();
		}
		#endregion

		#region Save/Load
		/// <summary>
		/// Save the content of a LazyLoadingParams in a XML file
		/// </summary>
		/// <param name="fileName">Specifies the name and the path of the XML file</param>
		public void Save(string fileName)
		{
			// Remove file if exists
			if (File.Exists(fileName))
				File.Delete(fileName);

			// This writer owns the file handle until Close. The finally block releases it even
			// when WriteXml throws.
			XmlTextWriter Writer = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
			try
			{
				WriteXml(Writer);
			}
			finally
			{
				Writer.Close();
			}
		}

		/// <summary>
		/// Load a LazyLoadingParams froma XML file
		/// </summary>
		/// <param name="fileName">Specifies the name and the path of the XML file</param>
		public static LazyLoadingParams Load(string fileName)
		{
			XmlTextReader Reader = new XmlTextReader(fileName);
			// With no resolver set, external DTDs and entities referenced by the file are not
			// fetched while reading.
			Reader.XmlResolver = null;
			try
			{
				LazyLoadingParams Params = new LazyLoadingParams();
				// If the file's root element is not LazyLoadingParams, the caller gets a
				// default-constructed object with zero values, not Default, and no error is
				// raised.
				Params.ReadXml(Reader);

				return Params;
			}
			finally
			{
				Reader.Close();
			}
		}
		#endregion

		#region ToString
		public override string ToString()
		{
			string s = "[LazyLoading:";
			// When the mode is Off, only "Off" is shown and the thresholds are ignored. Automatic
			// mode shows only the localized automatic text. Otherwise the output looks like
			// "[LazyLoading:40 - 90 <unit>]".
			if(this.LazyLoadingMode == LazyLoadingMode.Off)
				s = s + "Off";
			else
				if(this.Automatic)
				s = s + Norrizo.Ralvivia.Internationalization.Properties.Resources.LazyLoadingAutomatic;
			else
			{
				// A threshold type not listed in the switch leaves the unit text empty.
				string type = "";
				switch (this.ThresholdType)
				{
					case LazyLoadingThresholdType.Nodes:
						type = Norrizo.Ralvivia.Internationalization.Properties.Resources.LazyLoadingThresholdTypeNodes;
						break;
					case LazyLoadingThresholdType.Kilobytes:
						type = Norrizo.Ralvivia.Internationalization.Properties.Resources.LazyLoadingThresholdTypeKilobytes;
						break;
					case LazyLoadingThresholdType.Megabytes:
						type = Norrizo.Ralvivia.Internationalization.Properties.Resources.LazyLoadingThresholdTypeMegabytes;
						break;
				}
				s = s + this.LowThreshold + " - " + this.HighThreshold + " " + type;
			}
			s = s + "]";

			return s;;
		}
		#endregion
	}
	#endregion
}
