/*
 * Writes a document's page images into a PDF using a PdfWriter built from PdfSettings, which holds
 * the user and owner passwords and the permission flags. Settings persist as a version 0 record of
 * two passwords and an integer permission mask, and Setup edits them in ProtectedDialog.
 * ExporterImagePdf creates this converter with its own PdfSettings and calls the Convert overload
 * that takes index fields and bookmarks directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using GALRANIA.Common.PdfLib;
using Kofax.Eclipse.Base;

namespace CB_Folder.CB_Exporter.Image.PDF {

	internal class ExporterImageProtectedPdf : IDocumentOutputConverter, IExporterEx {

// INTERNAL -----------------------------------------------------------------------------------

		internal PdfSettings m_Settings;

// IExporter ----------------------------------------------------------------------------------

		public Guid Id {
			get { return new Guid("{E838E715-F70D-42de-8ADF-117F608882D8}"); }
		}

		public string Name {
			get { return "PDF - Password Protected"; }
		}

		public string Description {
			get { return "PDF - Password Protected"; }
		}
		
		public string DefaultExtension {
			get { return ".PDF"; }
		}

		public bool IsCustomizable {
			get { return true; }
		}

		/// <summary>
		/// The parameterless form gets default settings; ExporterImagePdf uses it only to read Id
		/// when matching a Flavour.
		/// </summary>
		internal ExporterImageProtectedPdf() {
			m_Settings = new PdfSettings();
		}

		internal ExporterImageProtectedPdf(PdfSettings settings) {
			m_Settings = settings;
		}

// Exporter Settings --------------------------------------------------------------------------

		internal string UserPassword {
			get { return m_Settings.UserPassword; }
			set { m_Settings.UserPassword = value; }
		}

		internal string OwnerPassword {
			get { return m_Settings.OwnerPassword; }
			set { m_Settings.OwnerPassword = value; }
		}

		internal PdfSettings.Permissions Allowed {
			get { return m_Settings.Allowed; }
			set { m_Settings.Allowed = value; }
		}

		/// <summary>
		/// Reads what SerializeSettings wrote; an empty or unreadable stream gives the defaults.
		/// </summary>
		public void DeserializeSettings(Stream input) {
			using (GALRANIA.Common.Deserializer des= new GALRANIA.Common.Deserializer(input)) {
				try {
					// A version other than 0, or any read that throws, falls to the catch, which
					// restores all three defaults together.
					int version= des.ReadInt32();
					if (0 != version) {
						throw new Exception("Deserialization: Unexpected version.");
					}
					UserPassword= des.ReadPassword();
					OwnerPassword= des.ReadPassword();
					Allowed= (PdfSettings.Permissions) des.ReadInt32();
				} catch (Exception) {
					PdfSettings defaults= new PdfSettings();
					UserPassword= defaults.UserPassword;
					OwnerPassword= defaults.OwnerPassword;
					Allowed= defaults.Allowed;
				}
			}
		}

		public void SerializeSettings(Stream output) {
			using (GALRANIA.Common.Serializer ser= new GALRANIA.Common.Serializer(output)) {
				// Field order here must match DeserializeSettings: version, user password, owner
				// password, permission mask.
				ser.Write(0);
				ser.WritePassword(UserPassword);
				ser.WritePassword(OwnerPassword);
				ser.Write((int) Allowed);
			}
		}

		/// <summary>
		/// The dialog needs no documents, so they are ignored.
		/// </summary>
		public void Setup(IDictionary<string, string> releaseData, List<IDocument> documents) {
			Setup(releaseData);
		}

		public void Setup(IDictionary<string, string> releaseData) {
			ProtectedDialog dlg= new ProtectedDialog();
			dlg.UserPassword = UserPassword;
			dlg.OwnerPassword = OwnerPassword;
			dlg.Allowed = Allowed;
			// Cancelling leaves the stored settings unchanged.
			if (DialogResult.OK == dlg.ShowDialog()) {
				UserPassword= dlg.UserPassword;
				OwnerPassword= dlg.OwnerPassword;
				Allowed= dlg.Allowed;
			}
		}

// IDocumentOutputConverter -------------------------------------------------------------------

		public void Convert(IDocument document, string outputFileName) {
			// Without index fields or bookmarks, an empty dictionary and an empty list are passed.
			Convert(document, outputFileName, new Dictionary<string, string>(), new List<Bookmark>());
		}

		public void Convert(IDocument document, string outputFileName, IDictionary<string, string> indexFields, List<Bookmark> bookmarks) {
			// FileMode.Create overwrites an existing file; the writer receives the total page
			// count before any page is written.
			using (PdfWriter pdf= new PdfWriter(new FileStream(outputFileName, FileMode.Create), PdfWriter.Compliance.Pdf, m_Settings, indexFields, bookmarks, document.PageCount)) {
				// Pages are numbered from 1 to PageCount, and each page's output file is added as
				// a TIFF image.
				for (int page= 1; page <= document.PageCount; page++) {
					pdf.WriteTiff(document.GetPage(page).OutputFileName);
				}
			}
		}

	}
}
