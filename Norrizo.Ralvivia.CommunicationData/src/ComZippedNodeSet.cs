/*
 * Holds a ComNodeSet as a gzip-compressed XML byte array. The constructor writes the set as
 * indented XML through a GZipOutputStream into memory and keeps the resulting bytes.
 * ExtractComNodeSet reverses this by parsing the XML back out through a GZipInputStream.
 */
using System;
using System.IO;
using Norrizo.Ralvivia.Data;
using System.Xml;
using Norrizo.Tools.Common;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.CommunicationData;
using System.Linq;
using ICSharpCode.SharpZipLib.GZip;

namespace Norrizo.Ralvivia.CommunicationData
{
    [Serializable]
    public class ComZippedNodeSet
    {
        const int defaultCompressionLevel = 4;
        public byte[] zippedComNodeSet;

        public ComZippedNodeSet(ComNodeSet comNodeSet, bool includeStringIds)
        {
            MemoryStream strComNodeSet = new MemoryStream();
            GZipOutputStream gzipped = new GZipOutputStream(strComNodeSet);
            gzipped.SetLevel(defaultCompressionLevel);

            PerfWatcher pw = new PerfWatcher();
            try
            {
                System.Xml.XmlWriterSettings settings = new System.Xml.XmlWriterSettings();
                settings.Indent = true;
                settings.IndentChars = ("\t");
                settings.NewLineChars = Environment.NewLine;

                using (XmlWriter writer = XmlWriter.Create(gzipped, settings))
                {
                    comNodeSet.WriteXml(writer, includeStringIds);
                }
                pw.TraceAndLog("ComZippedNodeSet_ctor() -- #ZipLib GZip [level='" + defaultCompressionLevel + "'][size = '" + strComNodeSet.Length + "']");
            }
            finally
            {
                // Closing the gzip stream writes its last compressed block and trailer, so the
                // bytes are copied only afterwards; MemoryStream.ToArray still works once the
                // stream is closed.
                gzipped.Close();
            }
            this.zippedComNodeSet = strComNodeSet.ToArray();
            pw.TraceAndLog("ComZippedNodeSet_ctor()");
        }

        public ComNodeSet ExtractComNodeSet(bool includeStringIds)
        {
            MemoryStream stm = new MemoryStream(zippedComNodeSet);
            GZipInputStream gstm = new GZipInputStream(stm);

            try
            {
                XmlTextReader textReader = new XmlTextReader(gstm);
                // A null resolver stops the reader from fetching any external DTD or entity the
                // XML refers to.
                textReader.XmlResolver = null;
                XmlReader reader = textReader;
                // The ComNodeSet constructor must read everything it needs from the reader here,
                // because the finally block closes the gzip and memory streams as soon as it
                // returns.
                return new ComNodeSet(reader, includeStringIds);
            }
            finally
            {
                gstm.Close();
            }
        }

        public ComZippedNodeSet()
        {
        }
    }
}
