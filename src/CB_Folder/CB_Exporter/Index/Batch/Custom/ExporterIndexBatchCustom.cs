/*
 * Writes one text index file per batch, built from three user-set templates: a header, a content
 * block per document, and a footer. The extension, encoding and templates are edited in a setup
 * dialog and stored with a versioned serializer. StartBatch must run first: it opens the output
 * document and resets the per-batch state. Document then adds the evaluated content block for each
 * document, and on the first document it also evaluates the header and footer. EndBatch adds the
 * saved footer and closes the file.
 */
using System;
using System.Collections.Generic;
using GALRANIA.Common;

namespace CB_Folder.CB_Exporter.Index.Batch.Custom
{
    class ExporterIndexBatchCustom : ICBExporterIndexBatch
    {
        public string StringId { get { return "IndexBatchCustom"; } }

        /// <summary>
        /// The Guid is built from a fixed string on each read, so every call returns an equal
        /// value.
        /// </summary>
        public Guid Id { get { return new Guid("{2A0E7949-9E3E-4c49-B86E-87982635BBDB}"); } }

        public override string ToString() { return "Custom"; }

        public DataType DataType { get { return DataType.Index; } }

        /// <summary>
        /// Stays null until settings are deserialized or accepted in the setup dialog.
        /// </summary>
        public string DefaultExtension { get { return m_FileExtension; } }

        private string m_FileExtension;

        public bool IsCustomizable { get { return true; } }

        private TxtCustomDoc.Encoding m_Encoding;
        private string m_Header;
        private string m_Content;
        private string m_Footer;

        /// <summary>
        /// Any read failure, including an unknown version, is caught here, and every setting is
        /// reset to its default instead of the exception passing to the caller.
        /// </summary>
        public void DeserializeSettings(System.IO.Stream input)
        {
            using (GALRANIA.Common.Deserializer des = new GALRANIA.Common.Deserializer(input))
            {
                try
                {
                    int version = des.ReadInt32();

                    // Fields must be read in the same order that SerializeSettings writes them.
                    if (version == 0)
                    {
                        m_FileExtension = des.ReadString();
                        m_Encoding = (TxtCustomDoc.Encoding)des.ReadInt32();
                        m_Header = des.ReadString();
                        m_Content = des.ReadString();
                        m_Footer = des.ReadString();
                    }
                    else
                    {
                        throw new Exception(StringId + ": Deserialization: Unexpected version.");
                    }
                }
                catch (Exception)
                {
                    // The defaults are a ".TXT" extension, UTF8 encoding and empty header, content
                    // and footer templates.
                    m_FileExtension = ".TXT";
                    m_Encoding = TxtCustomDoc.Encoding.UTF8;
                    m_Header = string.Empty;
                    m_Content = string.Empty;
                    m_Footer = string.Empty;
                }
            }
        }

        public void SerializeSettings(System.IO.Stream output)
        {
            using (GALRANIA.Common.Serializer ser = new GALRANIA.Common.Serializer(output))
            {
                // The version is written first so that DeserializeSettings can reject any other
                // layout.
                int version = 0;
                ser.Write(version);
                ser.Write(m_FileExtension);
                ser.Write((int)m_Encoding);
                ser.Write(m_Header);
                ser.Write(m_Content);
                ser.Write(m_Footer);
            }
        }

        public void Setup(IList<Kofax.Eclipse.Base.IExporter> exporters, Kofax.Eclipse.Base.IJob job, System.Collections.ICollection indexFieldNames, IDictionary<string, string> releaseData, Kofax.Eclipse.Base.IApplication licenseData,
            CB_Folder_3._3.FolderSettings.ImageLevel imageLevel)
        {
            SetupDialog dialog = new SetupDialog(indexFieldNames);
            dialog.Extension = m_FileExtension;
            dialog.Encoding = m_Encoding;
            dialog.Header = m_Header;
            dialog.Content = m_Content;
            dialog.Footer = m_Footer;

            // If the dialog is cancelled, the earlier settings stay unchanged.
            if (System.Windows.Forms.DialogResult.OK == dialog.ShowDialog())
            {
                m_FileExtension = dialog.Extension;
                m_Encoding = dialog.Encoding;
                m_Header = dialog.Header;
                m_Content = dialog.Content;
                m_Footer = dialog.Footer;
            }
        }

        private Kofax.Eclipse.Base.IBatch m_Batch;
        private int m_BatchPageCount;
        private int m_BatchSheetCount;
        private DateTime m_ExportStart;

        private TxtCustomDoc m_Doc;
        private bool m_HeaderWritten;
        private string m_FooterValue;

        public void StartBatch(Kofax.Eclipse.Base.IBatch batch, IDictionary<string, string> releaseData, Kofax.Eclipse.Base.IApplication licenseData, DateTime exportStart, string exportPath, string indexFileName)
        {
            m_Batch = batch;
            // These counts are computed once per batch and reused for both the header and the
            // footer.
            m_BatchPageCount = GALRANIA.Common.Utilities.BatchPageCount(batch);
            m_BatchSheetCount = GALRANIA.Common.Utilities.BatchSheetCount(batch);
            m_ExportStart = exportStart;

            // The encoding is taken when the batch starts, so a later settings change does not
            // affect a document that is already open.
            m_Doc = new TxtCustomDoc(indexFileName, m_Encoding);

            // Clearing these lets each new batch write its own header and footer.
            m_HeaderWritten = false;
            m_FooterValue = null;
        }

        public void Document(Kofax.Eclipse.Base.IDocument document, string localImageFileName, string remoteImageFileName)
        {
            // Holds one value per batch index field, in field order, and is passed to every
            // evaluator.
            List<string> dataValues = new List<string>();

            for (int i = 0; i < m_Batch.IndexFieldCount; ++i)
            {
                dataValues.Add(document.GetIndexDataValue(i));
            }

            // The header and footer are both evaluated on the first document, so they use that
            // document's index values and image name. The footer is kept until EndBatch.
            if (!m_HeaderWritten)
            {
                m_HeaderWritten = true;

                string header = CB_Folder_3._3.EvaluateBatchHeader.Instance.Evaluate(m_Header, remoteImageFileName, m_Batch.Name, m_Batch.DocumentCount, m_BatchPageCount, m_BatchSheetCount, m_ExportStart, dataValues);

                m_FooterValue = CB_Folder_3._3.EvaluateBatchHeader.Instance.Evaluate(m_Footer, remoteImageFileName, m_Batch.Name, m_Batch.DocumentCount, m_BatchPageCount, m_BatchSheetCount, m_ExportStart, dataValues);

                m_Doc.Append(header);
            }

            // The content is evaluated for every document, the first one included, and follows the
            // header in the file.
            string content = CB_Folder_3._3.EvaluateDocumentContent.Instance.Evaluate(m_Content, m_Batch.Name, m_ExportStart, remoteImageFileName
                , localImageFileName
                , document.Number, document.PageCount, dataValues);

            m_Doc.Append(content);
        }

        public void EndBatch(Kofax.Eclipse.Base.ReleaseResult result)
        {
            // Skipped when StartBatch never ran. If no document was processed, m_FooterValue is
            // still null when it is appended.
            if (m_Doc != null)
            {
                m_Doc.Append(m_FooterValue);
                m_Doc.Close();
            }
        }
    }
}
