using System;
using System.Collections.Generic;
using System.IO;

using GALRANIA.Common.PdfLib;
using Kofax.Eclipse.Base;

namespace CB_Folder.CB_Exporter.Image.PDF {

	/// <summary>
	/// What the two image-only converters share: every page's TIFF written into a PDF with the
	/// shared PdfSettings, at the compliance level the subclass gives.
	/// </summary>
	internal abstract class ExporterImageImageOnly : IDocumentOutputConverter, IExporterEx {

// INTERNAL -----------------------------------------------------------------------------------

		internal PdfSettings m_Settings;

		protected ExporterImageImageOnly(PdfSettings settings) {
			m_Settings= settings;
		}

		/// <summary>
		/// The level written into the PDF.
		/// </summary>
		protected abstract PdfWriter.Compliance WriteCompliance { get; }

// IExporter ----------------------------------------------------------------------------------

		public abstract Guid Id { get; }

		public abstract string Name { get; }

		public string Description {
			get { return Name; }
		}

		public string DefaultExtension {
			get { return ".PDF"; }
		}

		public bool IsCustomizable {
			get { return false; }
		}

		public abstract void SerializeSettings(Stream output);

		public abstract void DeserializeSettings(Stream input);

// IExporterEx --------------------------------------------------------------------------------

		/// <summary>
		/// Nothing to set up.
		/// </summary>
		public void Setup(IDictionary<string, string> releaseData, List<IDocument> documents) {
		}

// IDocumentOutputConverter -------------------------------------------------------------------

		public void Convert(IDocument document, string outputFileName) {
			Convert(document, outputFileName, new Dictionary<string, string>(), new List<Bookmark>());
		}

		public void Convert(IDocument document, string outputFileName, IDictionary<string, string> indexFields, List<Bookmark> bookmarks) {
			using (PdfWriter pdf= new PdfWriter(new FileStream(outputFileName, FileMode.Create), WriteCompliance, m_Settings, indexFields, bookmarks, document.PageCount)) {
				for (int page= 1; page <= document.PageCount; page++) {
					pdf.WriteTiff(document.GetPage(page).OutputFileName);
				}
			}
		}
	}
}
