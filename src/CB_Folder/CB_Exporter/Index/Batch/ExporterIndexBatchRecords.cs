using System;
using System.Collections.Generic;

namespace CB_Folder.CB_Exporter.Index.Batch
{
    /// <summary>
    /// A batch index file with one record per document: its remote image file name and its index
    /// values. The subclasses give the file format.
    /// </summary>
    abstract class ExporterIndexBatchRecords : ExporterWithoutSettings, ICBExporterIndexBatch
    {
        public abstract string StringId { get; }

        public abstract Guid Id { get; }

        public DataType DataType { get { return DataType.Index; } }

        public abstract string DefaultExtension { get; }

        private Kofax.Eclipse.Base.IBatch m_Batch;
        private bool m_Open;

        public void StartBatch(Kofax.Eclipse.Base.IBatch batch, IDictionary<string, string> releaseData, Kofax.Eclipse.Base.IApplication licenseData, DateTime exportStart, string exportPath, string indexFileName)
        {
            m_Batch = batch;
            Open(batch, indexFileName);
            m_Open = true;
        }

        public void Document(Kofax.Eclipse.Base.IDocument document, string localImageFileName, string remoteImageFileName)
        {
            // One value per batch index field, in field order.
            List<string> dataValues = new List<string>();
            for (int i = 0; i < m_Batch.IndexFieldCount; ++i)
            {
                dataValues.Add(document.GetIndexDataValue(i));
            }

            Record(document, remoteImageFileName, dataValues);
        }

        public void EndBatch(Kofax.Eclipse.Base.ReleaseResult result)
        {
            // Nothing to close if StartBatch never ran.
            if (m_Open)
            {
                m_Open = false;
                Close();
            }
        }

        protected abstract void Open(Kofax.Eclipse.Base.IBatch batch, string indexFileName);

        protected abstract void Record(Kofax.Eclipse.Base.IDocument document, string remoteImageFileName, List<string> dataValues);

        protected abstract void Close();
    }
}
