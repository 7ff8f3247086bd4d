/*
 * XML-serializable description of a published version: name and date as attributes, notes, an
 * update location, fixed bugs, files to keep and the published file with its signature. The lists
 * start empty, so AddFixedBug and AddFileToKeep never meet a null list.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Norrizo.Ralvivia.Downloader
{

	[System.Serializable]
	public class PublishedVersionInfo
	{
		public PublishedVersionInfo()
		{
		}

		[XmlAttribute("name")]
		public string Name;
		[XmlAttribute("date")]
		public System.DateTime Date;
		public string UpdateLocation;
		public string About;
		/// <summary>
		/// Each bug is written as a repeated "Bug" element inside the FixedBugs element.
		/// </summary>
		[XmlArrayItem("Bug")]
		public List<BugInfo> FixedBugs = new List<BugInfo>();
		[XmlArrayItem("FileToKeep")]
		public List<string> FilesToKeep = new List<string>();
		public PublishedFileInfo PublishedFile;

		public void AddFixedBug(string id, string description)
		{
			this.FixedBugs.Add(new BugInfo(id, description));
		}
		public void AddFileToKeep(string fileToKeep)
		{
			this.FilesToKeep.Add(fileToKeep);
		}
	}

	[System.Serializable]
	public class BugInfo
	{
		/// <summary>
		/// The ID becomes an attribute and the description becomes the element's text.
		/// </summary>
		[XmlAttribute]
		public string ID;
		[XmlText]
		public string Description;

		internal BugInfo(string id, string description)
		{
			this.ID = id;
			this.Description = description;
		}

		private BugInfo()
		{
		}
	}

	[System.Serializable]
	public class PublishedFileInfo
	{
		/// <summary>
		/// File name and signature become the "name" and "signature" attributes.
		/// </summary>
		[XmlAttribute("name")]
		public string File;
		[XmlAttribute("signature")]
		public string Signature;

		internal PublishedFileInfo(string file, string signature)
		{
			this.File = file;
			this.Signature = signature;
		}
		private PublishedFileInfo()
		{
		}
	}

}
