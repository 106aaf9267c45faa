using System;

namespace CB_Folder.CB_Exporter.Index.Document.TXT
{
    /// <summary>
    /// The batch TXT line of one document, in its own file.
    /// </summary>
    class ExporterIndexDocumentTxt : ExporterIndexDocument
    {
        public ExporterIndexDocumentTxt() : base(new Batch.TXT.ExporterIndexBatchTxt()) { }

        public override string StringId { get { return "IndexDocumentTXT"; } }

        public override Guid Id { get { return new Guid("{AD8A2464-20AB-45EF-9A3C-C72AAFC5B059}"); } }

        public override string ToString() { return "TXT - Text file"; }
    }
}
