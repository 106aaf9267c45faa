/*
 * Wraps an exporter under a display label and forwards the IExporter members to it, so flavours
 * can be listed and sorted by label. The constructor gathers the current batch's documents and a
 * small release-data dictionary for the exporter's setup dialog. Setup(bool) then runs that
 * dialog. For the hard-coded PDF/A exporter GUID, it resets any compliance other than 1a or 1b to
 * 1a.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Kofax.Eclipse.Base;
using GALRANIA.Common;
using GALRANIA.Common.PdfLib;

namespace CB_Folder.CB_Exporter.Image.PDF {

	class Flavour: IExporterEx, IExporter, IComparable {

		private readonly String m_Label;
		private readonly IExporterEx m_Exporter;
		private readonly IDictionary<String, String> m_ReleaseData;
		private readonly List<IDocument> m_Documents;

		/// <summary>
		/// Only an ExporterImageImageOnlyPdfA has a compliance level; for other exporters the
		/// getter reports Pdf and the setter does nothing.
		/// </summary>
		internal PdfWriter.Compliance Compliance {
			get { ExporterImageImageOnlyPdfA pdfImageOnlyA= m_Exporter as ExporterImageImageOnlyPdfA; return null == pdfImageOnlyA ? PdfWriter.Compliance.Pdf : pdfImageOnlyA.Compliance; }
			set { ExporterImageImageOnlyPdfA pdfImageOnlyA= m_Exporter as ExporterImageImageOnlyPdfA; if (null != pdfImageOnlyA) { pdfImageOnlyA.Compliance= value; } }
		}

		internal Flavour(String label, IExporterEx exporter, IJob job, IDictionary<String, String> releaseData) {
			m_Label= label;
			m_Exporter= exporter;
			m_ReleaseData= new Dictionary<String, String>();
			m_Documents= new List<IDocument>();

			// Documents and release data are filled only when the current batch exists and has
			// documents; otherwise setup gets empty collections.
			if (releaseData.ContainsKey("CurrentBatchName")) {
				IBatch batch= job.GetBatch(releaseData["CurrentBatchName"]);
				if (null != batch && 0 < batch.DocumentCount) {
					// Documents are fetched by their 1-based number.
					for (int documentNumber= 1; documentNumber <= batch.DocumentCount; documentNumber++) {
						m_Documents.Add(batch.GetDocument(documentNumber));
					}
					// Host release keys are copied under the keys that the wrapped exporter's
					// setup receives; missing ones are skipped.
					m_ReleaseData.Add("document_name_format", "Document {0}");
					if (releaseData.ContainsKey("CurrentDocumentNumber")) {
						m_ReleaseData.Add("current_document_number", releaseData["CurrentDocumentNumber"]);
					}
					if (releaseData.ContainsKey("CurrentPageNumber")) {
						m_ReleaseData.Add("current_page_number", releaseData["CurrentPageNumber"]);
					}
				}
			}
		}

		/// <summary>
		/// Passing false skips the PDF/A compliance check after the dialog.
		/// </summary>
		internal void Setup(bool pdf1aOrB= true) {
			m_Exporter.Setup(m_ReleaseData, m_Documents);
			if (pdf1aOrB) {
				if (((IExporter)m_Exporter).Id.Equals(new Guid("{b8ed3080-72c5-4f2b-976d-3629dd70cd48}"))) {
					byte[] data= Utilities.SerializeExporter((IExporter)m_Exporter);
					string xml= Encoding.UTF8.GetString(data);
					System.Xml.XmlDocument doc= new System.Xml.XmlDocument();
					doc.LoadXml(xml);
					System.Xml.XmlNode pdfA= doc.DocumentElement.SelectSingleNode("PDFACompliance");
					// Levels are checked on the XML form of the exporter's settings; a missing
					// PDFACompliance node is left alone.
					if (null != pdfA && "PCM_Pdfa_1a" != pdfA.InnerText && "PCM_Pdfa_1b" != pdfA.InnerText) {
						// Substring(9) drops the "PCM_Pdfa_" prefix, so PCM_Pdfa_2b is shown as
						// PDF/A-2b.
						DevExpress.XtraEditors.XtraMessageBox.Show(String.Format("With this version of the Secure File Transfer connector,\r\nonly PDF/A-1a and PDF/A-1b are supported but {0} was selected.\r\n\r\nThis setting has been reset to PDF/A-1a.", "PDF/A-" + pdfA.InnerText.Substring(9)), "PDF/A - Setup");
						pdfA.InnerText = "PCM_Pdfa_1a";
						data= Encoding.UTF8.GetBytes(doc.OuterXml);
						// Writing the edited XML back makes the reset part of the exporter's
						// stored settings.
						Utilities.DeserializeExporter(((IExporter)m_Exporter), data);
					}
				}
			}
		}

// IExporter ----------------------------------------------------------------------------------

		public Guid Id {
			get { return ((IExporter)m_Exporter).Id; }
		}

		public string Name {
			get { return ((IExporter)m_Exporter).Name; }
		}

		public string Description {
			get { return ((IExporter)m_Exporter).Description; }
		}
		
		public string DefaultExtension {
			get { return ((IExporter)m_Exporter).DefaultExtension; }
		}

		public bool IsCustomizable {
			get { return ((IExporter)m_Exporter).IsCustomizable; }
		}

// Exporter Settings --------------------------------------------------------------------------

		public void DeserializeSettings(System.IO.Stream input) {
			((IExporter)m_Exporter).DeserializeSettings(input);
		}

		public void SerializeSettings(System.IO.Stream output) {
			((IExporter)m_Exporter).SerializeSettings(output);
		}

		/// <summary>
		/// This overload reuses the documents collected by the constructor.
		/// </summary>
		public void Setup(IDictionary<string, string> releaseData) {
			m_Exporter.Setup(releaseData, m_Documents);
		}

		public void Setup(IDictionary<string, string> releaseData, List<IDocument> documents) {
			m_Exporter.Setup(releaseData, documents);
		}

// Object Overrides ---------------------------------------------------------------------------

		public override String ToString() {
			return m_Label;
		}

		/// <summary>
		/// Compares by label text with string.CompareTo, which is culture-sensitive; obj must not
		/// be null.
		/// </summary>
		public int CompareTo(Object obj) {
			return (ToString().CompareTo(obj.ToString()));
		}

	}
}
