/*
 * Exports batch images as PDF, either one file per document or one file for the whole batch.
 * StartBatch picks an IDocumentOutputConverter from the saved Flavour. That converter is either
 * one of three built-in converters created here or a host exporter from the exporters list. When
 * StartBatch receives an empty image file name, Document converts and moves each document straight
 * away; otherwise Document only appends pages and bookmarks to m_WholeBatch, and EndBatch writes
 * the single file. StartBatch must run before Document and EndBatch, since it resets every
 * per-batch field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

using GALRANIA.Common;
using GALRANIA.Common.PdfLib;
using CB_Folder_3._3;
using DevExpress.XtraBars;
using Kofax.Eclipse.Base;

namespace CB_Folder.CB_Exporter.Image.PDF {

	internal class ExporterImagePdf : ICBExporterImage {

		/// <summary>
		/// Final batch file name; null or empty switches the exporter to per-document output.
		/// </summary>
		private string m_ImageFileName;
		private string m_ImageTempFileName;
		/// <summary>
		/// Must be loaded by DeserializeSettings before StartBatch, which reads its Flavour.
		/// </summary>
		private PdfSettings m_Settings;
		private IDocumentOutputConverter m_DocumentConverter;
		/// <summary>
		/// Assigned in StartBatch only when none of the built-in flavours matched; it is true when
		/// the version check and the first hard-coded Flavour GUID both hold, and it is forwarded
		/// to Pdf.Patch.
		/// </summary>
		private bool m_PdfKxp32;
		/// <summary>
		/// Holds the pages of every non-empty document in batch mode; bookmark page indexes are
		/// taken from its page count.
		/// </summary>
		private BatchDocument m_WholeBatch;
		private List<Bookmark> m_Bookmarks;
		/// <summary>
		/// Index fields of the first document seen in the batch, used for the whole-batch file.
		/// </summary>
		private IDictionary<string, string> m_IndexFields;
		/// <summary>
		/// True when the host converter's PDFACompliance setting reads PCM_Pdfa_1b; forwarded to
		/// Pdf.Patch.
		/// </summary>
		private bool m_PdfA1b;

		#region ICBExporter Members

		public string StringId {
			get { return "ImagePDF"; }
		}

		public Guid Id {
			get { return new Guid("{C54A0141-B5B4-4b8f-A31B-3885473ABD94}"); }
		}

		public override string ToString() {
			return "PDF - Portable Document Format";
		}

		public DataType DataType {
			get { return DataType.Image;  }
		}

		public string DefaultExtension {
			get { return ".PDF"; }
		}

		public bool IsCustomizable {
			get { return true; }
		}

		public void DeserializeSettings(Stream input) {
			m_Settings= Settings.Deserialize(input);
		}

		public void SerializeSettings(Stream output) {
			Settings.Serialize(output, m_Settings);
		}

		public void Setup(IList<IExporter> exporters, IJob job, ICollection indexFieldNames, IDictionary<string, string> releaseData, IApplication licenseData, FolderSettings.ImageLevel imageLevel) {
			Settings.Setup(m_Settings, exporters, job, indexFieldNames, releaseData, imageLevel);
		}
			
		public void StartBatch(IBatch batch, IList<IExporter> exporters, IDictionary<string, string> releaseData, IApplication licenseData, DateTime exportStart, string exportPath, string imageFileName, string imageTempFileName) {

			m_ImageFileName= imageFileName;
			m_ImageTempFileName= imageTempFileName;
			m_WholeBatch= new BatchDocument();
			m_Bookmarks= new List<Bookmark>();
			m_IndexFields= null;
			m_PdfA1b= false;
			
			// Built-in flavours are matched by creating a throwaway instance to read its Id; each
			// gets the current settings and needs no host exporter.
			if (new ExporterImageImageOnlyPdf().Id.Equals(m_Settings.Flavour)) {
				m_DocumentConverter= new ExporterImageImageOnlyPdf(m_Settings);
				return;
			}

			if (new ExporterImageImageOnlyPdfA().Id.Equals(m_Settings.Flavour)) {
				m_DocumentConverter= new ExporterImageImageOnlyPdfA(m_Settings);
				return;
			}
			
			if (new ExporterImageProtectedPdf().Id.Equals(m_Settings.Flavour)) {
				m_DocumentConverter= new ExporterImageProtectedPdf(m_Settings);
				return;
			}

			// This branch runs when ExpressVer is not "3.1" and the Flavour is the first
			// hard-coded GUID; it then needs both that exporter and the exporter with the second
			// hard-coded GUID from the list.
			m_PdfKxp32= "3.1" != Utilities.ExpressVer() && m_Settings.Flavour.Equals(new Guid("{2b1f36cb-d295-45c4-85cb-11d743dfdbe4}"));
			if (m_PdfKxp32) {
				IDocumentOutputConverter pdfa1b= null, pdfa1a= null;
				foreach (IExporter exporter in exporters) {
					if (exporter.Id.Equals(m_Settings.Flavour)) {
						if (exporter is IDocumentOutputConverter) {
							pdfa1b= exporter as IDocumentOutputConverter;
						}
					} else if (exporter.Id.Equals(new Guid("{b8ed3080-72c5-4f2b-976d-3629dd70cd48}"))) {
						if (exporter is IDocumentOutputConverter) {
							pdfa1a= exporter as IDocumentOutputConverter;
						}
					}
				}
				// Both converters are required: the settings come from the first and the output is
				// written by the second.
				if (null == pdfa1b || null == pdfa1a) {
					throw new Exception("Unable to find image converter.");
				}

				// The first converter's settings reach the second through their XML form with
				// PDFACompliance forced to PCM_Pdfa_1a, so the second converter carries every
				// other setting of the first.
				byte[] data= Utilities.SerializeExporter(pdfa1b);
				string xml= Encoding.UTF8.GetString(data);
				System.Xml.XmlDocument doc= new System.Xml.XmlDocument();
				doc.LoadXml(xml);
				System.Xml.XmlNode pdfA= doc.DocumentElement.SelectSingleNode("PDFACompliance");
				pdfA.InnerText= "PCM_Pdfa_1a";

				data= Encoding.UTF8.GetBytes(doc.OuterXml);
				Utilities.DeserializeExporter(pdfa1a, data);
				m_DocumentConverter= pdfa1a;

				return;
			}

			// Otherwise the first listed exporter whose Id equals the Flavour and that implements
			// IDocumentOutputConverter is used as it is.
			foreach (IExporter pdf in exporters) {
				if (pdf.Id.Equals(m_Settings.Flavour) && pdf is IDocumentOutputConverter) {
					m_DocumentConverter= pdf as IDocumentOutputConverter;

					// For the second hard-coded GUID the converter's XML is only read, to set
					// m_PdfA1b; a missing PDFACompliance node leaves it false.
					if ("3.1" != Utilities.ExpressVer() && m_Settings.Flavour.Equals(new Guid("{b8ed3080-72c5-4f2b-976d-3629dd70cd48}"))) {
						byte[] data= Utilities.SerializeExporter(m_DocumentConverter);
						string xml= Encoding.UTF8.GetString(data);
						System.Xml.XmlDocument doc= new System.Xml.XmlDocument();
						doc.LoadXml(xml);
						System.Xml.XmlNode pdfA= doc.DocumentElement.SelectSingleNode("PDFACompliance");
						m_PdfA1b= (null != pdfA &&  "PCM_Pdfa_1b" == pdfA.InnerText);
					}

					return;
				}
			}
			// No match, including an empty exporter list, fails the batch start.
			throw new Exception("PDF converter not found.");
		}

		public void Document(IDocument document, IDictionary<string, string> indexFields, string imageFileName, string imageTempFileName) {

			// Per-document mode: each document goes to imageTempFileName and then replaces
			// imageFileName, with no bookmarks.
			if (String.IsNullOrEmpty(m_ImageFileName)) {
				ExporterImageImageOnlyPdf pdfImageOnly= m_DocumentConverter as ExporterImageImageOnlyPdf;
				ExporterImageImageOnlyPdfA pdfImageOnlyA= m_DocumentConverter as ExporterImageImageOnlyPdfA;
				ExporterImageProtectedPdf pdfProtected= m_DocumentConverter as ExporterImageProtectedPdf;
				// Built-in converters take index fields and bookmarks directly; host converters
				// write the file, and Pdf.Patch then applies the settings, index fields and both
				// flags to it.
				if (null != pdfImageOnly) {
					pdfImageOnly.Convert(document, imageTempFileName, indexFields, new List<Bookmark>());
				} else if (null != pdfImageOnlyA) {
					pdfImageOnlyA.Convert(document, imageTempFileName, indexFields, new List<Bookmark>());
				} else if (null != pdfProtected) {
					pdfProtected.Convert(document, imageTempFileName, indexFields, new List<Bookmark>());
				} else {
					m_DocumentConverter.Convert(document, imageTempFileName);
					Pdf.Patch(imageTempFileName, m_Settings, indexFields, new List<Bookmark>(), m_PdfKxp32, m_PdfA1b);
				}

				// File.Move fails if the target exists, so any earlier file is deleted first; when
				// both names are equal the converted file is already in place.
				if (imageTempFileName != imageFileName) {
					File.Delete(imageFileName);
					File.Move(imageTempFileName, imageFileName);
				}
			} else {
				// Empty documents add no pages and no bookmark. A bookmark points at the batch
				// page count before appending; for example, after a 3-page first document the next
				// document's bookmark gets 3.
				if (0 < document.PageCount) {
					// The bookmark text is the value of the index field named by
					// m_Settings.Bookmarks; documents lacking that field get no bookmark.
					if (indexFields.ContainsKey(m_Settings.Bookmarks)) {
						string bookmark= indexFields[m_Settings.Bookmarks];
						m_Bookmarks.Add(new Bookmark(m_WholeBatch.PageCount, bookmark));
					}
					m_WholeBatch.Append(document);
				}
				// Only the first document's index fields are kept, even if later documents differ.
				if (null == m_IndexFields) {
					m_IndexFields= indexFields;
				}
			}
		}

		public void EndBatch(ReleaseResult result) {
			// Nothing is written if the release failed, in per-document mode, or when no pages
			// were collected.
			if (ReleaseResult.OK == result && !String.IsNullOrEmpty(m_ImageFileName) && 0 < m_WholeBatch.PageCount) {
				// Certify runs on the complete batch before any converter reads it.
				m_WholeBatch.Certify();
				ExporterImageImageOnlyPdf pdfImageOnly= m_DocumentConverter as ExporterImageImageOnlyPdf;
				ExporterImageImageOnlyPdfA pdfImageOnlyA= m_DocumentConverter as ExporterImageImageOnlyPdfA;
				ExporterImageProtectedPdf pdfProtected= m_DocumentConverter as ExporterImageProtectedPdf;
				if (null != pdfImageOnly) {
					pdfImageOnly.Convert(m_WholeBatch, m_ImageTempFileName, m_IndexFields, m_Bookmarks);
				} else if (null != pdfImageOnlyA) {
					pdfImageOnlyA.Convert(m_WholeBatch, m_ImageTempFileName, m_IndexFields, m_Bookmarks);
				} else if (null != pdfProtected) {
					pdfProtected.Convert(m_WholeBatch, m_ImageTempFileName, m_IndexFields, m_Bookmarks);
				} else {
					m_DocumentConverter.Convert(m_WholeBatch, m_ImageTempFileName);
					Pdf.Patch(m_ImageTempFileName, m_Settings, m_IndexFields, m_Bookmarks, m_PdfKxp32, m_PdfA1b);
				}
				if (m_ImageTempFileName != m_ImageFileName) {
					File.Delete(m_ImageFileName);
					File.Move(m_ImageTempFileName, m_ImageFileName);
				}
			}
		}
		#endregion

	}
}
