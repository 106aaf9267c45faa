using System;
using System.IO;

using GALRANIA.Common.PdfLib;

namespace CB_Folder.CB_Exporter.Image.PDF {

	/// <summary>
	/// Built-in converter that writes the page images into a plain PDF.
	/// </summary>
	internal class ExporterImageImageOnlyPdf : ExporterImageImageOnly {

		/// <summary>
		/// This parameterless form has its own settings and is also used just to read Id.
		/// </summary>
		internal ExporterImageImageOnlyPdf() : base(new PdfSettings()) {
		}

		internal ExporterImageImageOnlyPdf(PdfSettings settings) : base(settings) {
		}

		protected override PdfWriter.Compliance WriteCompliance {
			get { return PdfWriter.Compliance.Pdf; }
		}

		public override Guid Id {
			get { return new Guid("{5B0C7A43-2E1D-4F6B-9C84-1A7E3D52F0B6}"); }
		}

		public override string Name {
			get { return "PDF - Image Only"; }
		}

		/// <summary>
		/// No settings of its own: the shared PdfSettings are stored by the image exporter.
		/// </summary>
		public override void SerializeSettings(Stream output) {
		}

		public override void DeserializeSettings(Stream input) {
		}
	}
}
