using System;
using System.Collections.Generic;
using System.IO;

using Kofax.Eclipse.Base;

namespace CB_Folder.CB_Exporter.Image.TIF {

	/// <summary>
	/// Image exporter that writes the released pages (TIFF files, possibly multi-page) into one
	/// multi-page TIFF per document or, when a batch file name is given at StartBatch, one for
	/// the whole batch.
	/// </summary>
	internal class ExporterImageTif : ExporterWithoutSettings, ICBExporterImage {

		private string m_ImageFileName;
		private string m_ImageTempFileName;
		private List<string> m_Pages;

		#region ICBExporter Members

		public string StringId {
			get { return "ImageTIF"; }
		}

		public Guid Id {
			get { return new Guid("{74250B07-0816-41A6-B281-9B1CE4494ABD}"); }
		}

		public override string ToString() {
			return "TIF - Tagged Image File Format";
		}

		public DataType DataType {
			get { return DataType.Image; }
		}

		public string DefaultExtension {
			get { return ".TIF"; }
		}

		public void StartBatch(IBatch batch, IList<IExporter> exporters, IDictionary<string, string> releaseData, IApplication licenseData, DateTime exportStart, string exportPath, string imageFileName, string imageTempFileName) {
			m_ImageFileName= imageFileName;
			m_ImageTempFileName= imageTempFileName;
			m_Pages= new List<string>();
		}

		/// <summary>
		/// An empty batch file name selects per-document output; otherwise the page files are
		/// gathered for one batch file.
		/// </summary>
		public void Document(IDocument document, IDictionary<string, string> indexFields, string imageFileName, string imageTempFileName) {
			List<string> pages= new List<string>();
			for (int page= 1; page <= document.PageCount; page++) {
				pages.Add(document.GetPage(page).OutputFileName);
			}

			if (String.IsNullOrEmpty(m_ImageFileName)) {
				Write(pages, imageTempFileName, imageFileName);
			} else {
				m_Pages.AddRange(pages);
			}
		}

		/// <summary>
		/// The batch file is written only for an OK result with pages collected in batch mode.
		/// </summary>
		public void EndBatch(ReleaseResult result) {
			if (ReleaseResult.OK == result && !String.IsNullOrEmpty(m_ImageFileName) && 0 < m_Pages.Count) {
				Write(m_Pages, m_ImageTempFileName, m_ImageFileName);
			}
		}
		#endregion

		/// <summary>
		/// Writes every page of the page files, in order, to the temp name and then moves it onto
		/// the target, deleting that first so that File.Move succeeds.
		/// </summary>
		private static void Write(List<string> pages, string tempFileName, string fileName) {
			MultiPageTiff.Write(pages, tempFileName);
			if (tempFileName != fileName) {
				File.Delete(fileName);
				File.Move(tempFileName, fileName);
			}
		}
	}
}
