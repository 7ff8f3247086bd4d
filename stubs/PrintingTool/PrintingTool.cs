// Stand-in for the Word automation behind the client's printing (PrintingTool): Word, the host
// program that fills a template with the XML data, can't run here. The template is copied to the
// target and the data is written beside it as XML; the schema of a sample is inferred for real.
using System;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace Norrizo.Ralvivia.ClientMainForm
{
    public class PrintingTool : IDisposable
    {
        /// <summary>Copies the template to the target and saves the data beside it (target + ".xml").</summary>
        public void PopulateWordTemplate(XmlDocument data, string templatePath, string targetPath)
        {
            File.Copy(templatePath, targetPath, true);
            data.Save(targetPath + ".xml");
        }

        /// <summary>Writes the schema inferred from the sample XML file to the schema path.</summary>
        public void InferSchema(string xmlPath, string schemaPath)
        {
            XmlSchemaSet schemas;
            using (XmlReader reader = XmlReader.Create(xmlPath))
            {
                schemas = new XmlSchemaInference().InferSchema(reader);
            }
            using (Stream stream = File.Create(schemaPath))
            {
                foreach (XmlSchema schema in schemas.Schemas())
                {
                    schema.Write(stream);
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
