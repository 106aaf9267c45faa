/*
 * Adapts a batch index exporter so that it writes one index file for a single document. The
 * wrapped batch exporter handles the settings, extension, customizability and setup directly.
 * Document runs that exporter as a one-document batch by calling StartBatch, Document and EndBatch
 * in that order.
 */
using System;
using System.Collections.Generic;

namespace CB_Folder.CB_Exporter.Index.Document
{
    /// <summary>
    /// A document index file is the batch index file of the same format written for that one
    /// document: the batch exporter is run over it, and its settings and setup are used as they
    /// are.
    /// </summary>
    abstract class ExporterIndexDocument : ICBExporterIndexDocument
    {
        /// <summary>
        /// The wrapped batch exporter. Each subclass chooses it in its constructor, and every
        /// member below hands its work on to it.
        /// </summary>
        private readonly ICBExporterIndexBatch m_File;

        protected ExporterIndexDocument(ICBExporterIndexBatch file)
        {
            m_File = file;
        }

        public abstract string StringId { get; }

        public abstract Guid Id { get; }

        public DataType DataType { get { return DataType.Index; } }

        public string DefaultExtension { get { return m_File.DefaultExtension; } }

        public bool IsCustomizable { get { return m_File.IsCustomizable; } }

        public void DeserializeSettings(System.IO.Stream input)
        {
            m_File.DeserializeSettings(input);
        }

        public void SerializeSettings(System.IO.Stream output)
        {
            m_File.SerializeSettings(output);
        }

        public void Setup(IList<Kofax.Eclipse.Base.IExporter> exporters, Kofax.Eclipse.Base.IJob job, System.Collections.ICollection indexFieldNames, IDictionary<string, string> releaseData, Kofax.Eclipse.Base.IApplication licenseData,
            CB_Folder_3._3.FolderSettings.ImageLevel imageLevel)
        {
            m_File.Setup(exporters, job, indexFieldNames, releaseData, licenseData, imageLevel);
        }

        public void Document(Kofax.Eclipse.Base.IBatch batch, Kofax.Eclipse.Base.IDocument document, DateTime exportStart, string indexFileName, string localImageFileName, string remoteImageFileName)
        {
            // Each call is one whole batch. The index file's folder is passed as the batch folder,
            // and EndBatch reports OK once Document returns.
            m_File.StartBatch(batch, null, null, exportStart, System.IO.Path.GetDirectoryName(indexFileName), indexFileName);
            m_File.Document(document, localImageFileName, remoteImageFileName);
            m_File.EndBatch(Kofax.Eclipse.Base.ReleaseResult.OK);
        }
    }
}
