using System;

namespace CB_Folder.CB_Exporter.Index.Document.Custom
{
    /// <summary>
    /// The custom batch file (header, content, footer) written for one document, with the same
    /// settings format and setup dialog.
    /// </summary>
    class ExporterIndexDocumentCustom : ExporterIndexDocument
    {
        public ExporterIndexDocumentCustom() : base(new Batch.Custom.ExporterIndexBatchCustom()) { }

        public override string StringId { get { return "IndexDocumentCustom"; } }

        public override Guid Id { get { return new Guid("{5967BB67-0B1B-4260-B118-98ADDD7F968E}"); } }

        public override string ToString() { return "Custom"; }
    }
}
