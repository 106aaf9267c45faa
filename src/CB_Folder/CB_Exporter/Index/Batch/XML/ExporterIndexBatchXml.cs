/*
 * Writes a batch index as an indented UTF-8 XML file with no byte order mark. Open creates the
 * writer and starts a Batch element that carries the batch name. Each Record call adds one
 * Document element inside it. Close ends Batch and closes the file. All three share the one writer
 * field, so Open must run before any Record, and Close must run last.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace CB_Folder.CB_Exporter.Index.Batch.XML
{
    /// <summary>
    /// A Batch element holding one Document element per document: its number, remote image file
    /// name and index values.
    /// </summary>
    class ExporterIndexBatchXml : ExporterIndexBatchRecords
    {
        public override string StringId { get { return "IndexBatchXML"; } }

        public override Guid Id { get { return new Guid("{29BC1F35-459A-45A9-8C09-E332D95B6CE1}"); } }

        public override string ToString() { return "XML - Extensible Markup Language"; }

        public override string DefaultExtension { get { return ".XML"; } }

        private XmlWriter m_Writer;

        protected override void Open(Kofax.Eclipse.Base.IBatch batch, string indexFileName)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);

            // Creating the writer from a file name replaces any file already at that path.
            m_Writer = XmlWriter.Create(indexFileName, settings);
            m_Writer.WriteStartElement("Batch");
            m_Writer.WriteAttributeString("Name", batch.Name);
        }

        protected override void Record(Kofax.Eclipse.Base.IDocument document, string remoteImageFileName, List<string> dataValues)
        {
            m_Writer.WriteStartElement("Document");
            m_Writer.WriteAttributeString("Number", document.Number.ToString());
            // ImageFile comes first, then one IndexValue element per value in list order. An empty
            // list gives a Document that holds only ImageFile.
            m_Writer.WriteElementString("ImageFile", remoteImageFileName);
            foreach (string value in dataValues)
            {
                m_Writer.WriteElementString("IndexValue", value);
            }
            // Ends this Document, so the next Record starts a sibling rather than a child.
            m_Writer.WriteEndElement();
        }

        protected override void Close()
        {
            // Ends the Batch element left open by Open, then flushes and releases the file.
            m_Writer.WriteEndElement();
            m_Writer.Close();
        }
    }
}
