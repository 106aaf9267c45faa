using System;

namespace CB_Folder.CB_Exporter.Index.Document.XML
{
    /// <summary>
    /// The batch XML file holding just one Document element.
    /// </summary>
    class ExporterIndexDocumentXml : ExporterIndexDocument
    {
        public ExporterIndexDocumentXml() : base(new Batch.XML.ExporterIndexBatchXml()) { }

        public override string StringId { get { return "IndexDocumentXML"; } }

        public override Guid Id { get { return new Guid("{296EAD24-9493-4E1E-8C2A-CAE5EC488BCA}"); } }

        public override string ToString() { return "XML - Extensible Markup Language"; }
    }
}
