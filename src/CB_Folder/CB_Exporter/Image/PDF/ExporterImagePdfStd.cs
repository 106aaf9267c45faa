/*
 * Performs the same PDF export as ExporterImagePdf, but reads and sets up its settings through
 * SettingsStd and offers fewer flavours. StartBatch chooses the converter: the image-only or PDF/A
 * image-only converter built here, or the first matching host exporter. An empty image file name
 * means each document is written and moved in Document. Otherwise Document gathers pages and
 * bookmarks, and EndBatch writes one file for the batch.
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

	internal class ExporterImagePdfStd : ICBExporterImage {

		private string m_ImageFileName;
		private string m_ImageTempFileName;
		private PdfSettings m_Settings;
		private IDocumentOutputConverter m_DocumentConverter;
		/// <summary>
		/// m_PdfKxp32 and m_PdfA1b are never set to true in this class, so Pdf.Patch always
		/// receives false for both.
		/// </summary>
		private bool m_PdfKxp32;
		private bool m_PdfA1b;
		private BatchDocument m_WholeBatch;
		private List<Bookmark> m_Bookmarks;
		private IDictionary<string, string> m_IndexFields;

		#region ICBExporter Members

		public string StringId {
			get { return "ImagePDF"; }
		}

		public Guid Id {
			get { return new Guid("{DC47C4E9-08E9-484A-BF7F-525DEAAC88EB}"); }
		}

		public override string ToString() {
			return "PDF - Portable Document Format (Kofax Express)";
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
			m_Settings= SettingsStd.Deserialize(input);
		}

		public void SerializeSettings(Stream output) {
			SettingsStd.Serialize(output, m_Settings);
		}

		public void Setup(IList<IExporter> exporters, IJob job, ICollection indexFieldNames, IDictionary<string, string> releaseData, IApplication licenseData, FolderSettings.ImageLevel imageLevel) {
			SettingsStd.Setup(m_Settings, exporters, job, indexFieldNames, releaseData, imageLevel);
		}
			
		public void StartBatch(IBatch batch, IList<IExporter> exporters, IDictionary<string, string> releaseData, IApplication licenseData, DateTime exportStart, string exportPath, string imageFileName, string imageTempFileName) {
			m_ImageFileName= imageFileName;
			m_ImageTempFileName= imageTempFileName;
			m_WholeBatch= new BatchDocument();
			m_Bookmarks= new List<Bookmark>();
			m_IndexFields= null;
			m_PdfA1b= false;

			if (new ExporterImageImageOnlyPdf().Id.Equals(m_Settings.Flavour)) {
				m_DocumentConverter= new ExporterImageImageOnlyPdf(m_Settings);
				return;
			}

			if (new ExporterImageImageOnlyPdfA().Id.Equals(m_Settings.Flavour)) {
				// The PDF/A image-only converter also takes its compliance level from the
				// settings, set after construction.
				m_DocumentConverter= new ExporterImageImageOnlyPdfA(m_Settings) { Compliance= m_Settings.Compliance };
				return;
			}

			// Any other Flavour must match a host exporter that implements
			// IDocumentOutputConverter; the first match wins.
			foreach (IExporter pdf in exporters) {
				if (pdf.Id.Equals(m_Settings.Flavour) && pdf is IDocumentOutputConverter) {
					m_DocumentConverter= pdf as IDocumentOutputConverter;
					return;
				}
			}
			// Thrown when no listed exporter matches the Flavour.
			throw new Exception("PDF converter not found.");
		}

		public void Document(IDocument document, IDictionary<string, string> indexFields, string imageFileName, string imageTempFileName) {

			if (String.IsNullOrEmpty(m_ImageFileName)) {
				ExporterImageImageOnlyPdf pdfImageOnly= m_DocumentConverter as ExporterImageImageOnlyPdf;
				ExporterImageImageOnlyPdfA pdfImageOnlyA= m_DocumentConverter as ExporterImageImageOnlyPdfA;
				if (null != pdfImageOnly) {
					pdfImageOnly.Convert(document, imageTempFileName, indexFields, new List<Bookmark>());
				} else if (null != pdfImageOnlyA) {
					pdfImageOnlyA.Convert(document, imageTempFileName, indexFields, new List<Bookmark>());
				} else {
					// In per-document mode the host converter's output is not passed through
					// Pdf.Patch, unlike the whole-batch path in EndBatch.
					m_DocumentConverter.Convert(document, imageTempFileName);
				}

				// Deleting first lets File.Move replace an existing output; equal names mean the
				// file is already final.
				if (imageTempFileName != imageFileName) {
					File.Delete(imageFileName);
					File.Move(imageTempFileName, imageFileName);
				}
			} else {
				// The bookmark page index is the batch page count before the append: documents of
				// 2 and 4 pages give bookmarks at 0 and 2.
				if (0 < document.PageCount) {
					if (indexFields.ContainsKey(m_Settings.Bookmarks)) {
						string bookmark= indexFields[m_Settings.Bookmarks];
						m_Bookmarks.Add(new Bookmark(m_WholeBatch.PageCount, bookmark));
					}
					m_WholeBatch.Append(document);
				}
				// The first document's index fields stand for the whole batch.
				if (null == m_IndexFields) {
					m_IndexFields= indexFields;
				}
			}
		}

		public void EndBatch(ReleaseResult result) {
			// Writes only after a successful release in batch mode with at least one page
			// collected.
			if (ReleaseResult.OK == result && !String.IsNullOrEmpty(m_ImageFileName) && 0 < m_WholeBatch.PageCount) {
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
					// Host converters write the raw file; Pdf.Patch then adds the settings, index
					// fields and bookmarks.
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
