/*
 * Writes a batch header as a small indented UTF-8 XML file with no byte order mark, all during
 * StartBatch: batch name, document count, page count and export start. Every value belongs to the
 * batch as a whole, so Document and EndBatch do nothing. StartBatch leaves releaseData,
 * licenseData and exportPath unused.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;

namespace CB_Folder.CB_Exporter.Index.BatchHeader.XML
{
    /// <summary>
    /// A BatchHeader element with the batch's name, document count, page count and export start,
    /// all known at StartBatch, so the file is written there.
    /// </summary>
    class ExporterIndexBatchHeaderXml : ExporterWithoutSettings, ICBExporterIndexBatch
    {
        public string StringId { get { return "IndexBatchHeaderXML"; } }

        public Guid Id { get { return new Guid("{D707F618-838A-4076-812E-87D4F009D663}"); } }

        public override string ToString() { return "XML - Extensible Markup Language"; }

        public DataType DataType { get { return DataType.Index; } }

        public string DefaultExtension { get { return ".XML"; } }

        public void StartBatch(Kofax.Eclipse.Base.IBatch batch, IDictionary<string, string> releaseData, Kofax.Eclipse.Base.IApplication licenseData, DateTime exportStart, string exportPath, string indexFileName)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.Encoding = new UTF8Encoding(false);

            // The using block closes the writer, which flushes and releases the file before
            // StartBatch returns. A second call replaces the file written by the first.
            using (XmlWriter writer = XmlWriter.Create(indexFileName, settings))
            {
                writer.WriteStartElement("BatchHeader");
                writer.WriteElementString("BatchName", batch.Name);
                writer.WriteElementString("DocumentCount", batch.DocumentCount.ToString());
                // The page count comes from the shared helper, while the document count is read
                // straight from the batch.
                writer.WriteElementString("PageCount", GALRANIA.Common.Utilities.BatchPageCount(batch).ToString());
                // ISO 8601, the same in every culture.
                writer.WriteElementString("ExportStart", exportStart.ToString("s"));
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Nothing is written per document, because the header is complete once StartBatch returns.
        /// </summary>
        public void Document(Kofax.Eclipse.Base.IDocument document, string localImageFileName, string remoteImageFileName)
        {
        }

        public void EndBatch(Kofax.Eclipse.Base.ReleaseResult result)
        {
        }
    }
}
