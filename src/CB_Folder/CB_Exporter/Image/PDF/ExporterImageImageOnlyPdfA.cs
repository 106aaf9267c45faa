using System;
using System.IO;

using GALRANIA.Common;
using GALRANIA.Common.PdfLib;

namespace CB_Folder.CB_Exporter.Image.PDF {

	/// <summary>
	/// Built-in converter that writes the page images into a PDF declared at the compliance level
	/// it carries (PDF/A-1b unless changed).
	/// </summary>
	internal class ExporterImageImageOnlyPdfA : ExporterImageImageOnly {

		internal PdfWriter.Compliance Compliance= PdfWriter.Compliance.PdfA1b;

		/// <summary>
		/// This parameterless form has its own settings and is also used just to read Id.
		/// </summary>
		internal ExporterImageImageOnlyPdfA() : base(new PdfSettings()) {
		}

		internal ExporterImageImageOnlyPdfA(PdfSettings settings) : base(settings) {
		}

		protected override PdfWriter.Compliance WriteCompliance {
			get { return Compliance; }
		}

		public override Guid Id {
			get { return new Guid("{9D3F61E8-74A2-4C0B-B5D9-6E28F1A4C37D}"); }
		}

		public override string Name {
			get { return "PDF/A - Image Only"; }
		}

		/// <summary>
		/// Writes version 0: the compliance level.
		/// </summary>
		public override void SerializeSettings(Stream output) {
			using (Serializer ser= new Serializer(output)) {
				ser.Write(0);
				ser.Write((int) Compliance);
			}
		}

		/// <summary>
		/// Any read failure, an empty stream included, keeps PDF/A-1b.
		/// </summary>
		public override void DeserializeSettings(Stream input) {
			Compliance= PdfWriter.Compliance.PdfA1b;
			using (Deserializer des= new Deserializer(input)) {
				try {
					if (0 != des.ReadInt32()) {
						throw new Exception("Deserialization: Unexpected version.");
					}
					Compliance= (PdfWriter.Compliance) des.ReadInt32();
				} catch (Exception) {
					// Ignore any deserialization error
				}
			}
		}
	}
}
