/*
 * Holds the manifest data that XmlSerializer writes and reads: a description, the published
 * versions, the published dictionaries and two critical-version strings. Save overwrites a file
 * with the serialized content. Load reads one back with DTD processing and external resolution
 * turned off. Both share a single static serializer instance.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Norrizo.Ralvivia.Downloader
{
   /// <summary>
   /// The Server Manifest is a file that references all the downloadable files.
   /// It can reference files that could be downloaded altoghether.
   /// </summary>
   [Serializable]
   public class ServerManifestContent : IDisposable
   {
      private static readonly XmlSerializer nodeSetSerializer = new XmlSerializer(typeof(ServerManifestContent));

      public string Description;

      /// <summary>
      /// Each list entry is written as a Version element, and each dictionary below as a Dictionary
      /// element.
      /// </summary>
      [XmlArrayItem("Version")]
      public List<PublishedVersionInfo> PublishedVersions = new List<PublishedVersionInfo>();
      [XmlArrayItem("Dictionary")]
      public List<PublishedDictionaryInfo> PublishedDictionaries = new List<PublishedDictionaryInfo>();

      public string CriticalVersion = null;
      public string MsiCriticalVersion = null;

      public void Save(string file)
      {
          // File.OpenWrite does not truncate an existing file, so without this delete a shorter
          // manifest would leave old bytes at the end.
          if (File.Exists(file))
          {
              File.Delete(file);
          }

         using (Stream stream = File.OpenWrite(file))
         {
            nodeSetSerializer.Serialize(stream, this);
         }
      }

      public static ServerManifestContent Load(string fileName)
      {
         using (XmlTextReader oReader = new XmlTextReader(fileName))
         {
            oReader.DtdProcessing = DtdProcessing.Prohibit;
            oReader.XmlResolver = null;
            return (ServerManifestContent)nodeSetSerializer.Deserialize(oReader);
         }
      }

      public ServerManifestContent(string description, string criticalVersion, string msiCriticalVersion)
      {
         this.Description = description;
         this.CriticalVersion = criticalVersion;
         this.MsiCriticalVersion = msiCriticalVersion;
      }

      private ServerManifestContent() { }

      public void Dispose()
      {
         // Only empties the lists, so the object can still be refilled and saved afterwards.
         PublishedVersions.Clear(); 
         PublishedDictionaries.Clear();
      }
   }
}
