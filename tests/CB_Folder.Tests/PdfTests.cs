/*
 * Checks the PDF side: a password-protected export, patching settings into an existing PDF/A file,
 * and the settings round trip of the protected exporter. Each instance works in its own temporary
 * folder, which Dispose deletes. TwoPages builds a two-page document from single-frame TIFFs 80
 * and 160 pixels wide, and DeclaredPdfA searches the raw bytes for the PDF/A-1 part marker.
 * Results are read back with PdfSharp to check pages, info, outlines and catalog entries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using CB_Folder.CB_Exporter.Image.PDF;
using GALRANIA.Common.PdfLib;
using Kofax.Eclipse.Base;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace CB_Folder.Tests
{
	public class PdfTests : IDisposable
	{
		private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "PdfTests-" + Guid.NewGuid().ToString("N"));

		public PdfTests() { Directory.CreateDirectory(m_Dir); }

		public void Dispose() { Directory.Delete(m_Dir, true); }

		// A document of two single-frame TIFF pages (System.Drawing under Mono writes no multi-page TIFF).
		private Document TwoPages()
		{
			Document document = new Document(1);
			for (int page = 1; page <= 2; page++)
			{
				string file = Path.Combine(m_Dir, page + ".tif");
				// Page 1 is 80 pixels wide and page 2 is 160.
				using (Bitmap bitmap = new Bitmap(80 * page, 40))
				{
					bitmap.Save(file, ImageFormat.Tiff);
				}
				document.Pages.Add(new Page(file));
			}
			return document;
		}

		private static bool DeclaredPdfA(string file)
		{
			return Encoding.ASCII.GetString(File.ReadAllBytes(file)).Contains("<pdfaid:part>1</pdfaid:part>");
		}

		[Fact]
		public void ProtectedPdfOpensOnlyWithItsUserPassword()
		{
			PdfSettings settings = new PdfSettings { Title = "Batch 7", UserPassword = "user", OwnerPassword = "owner" };
			string file = Path.Combine(m_Dir, "protected.pdf");

			// The bookmark's page 1 resolves to pdf.Pages[1], the second page, so bookmark pages
			// count from zero.
			new ExporterImageProtectedPdf(settings).Convert(TwoPages(), file, new Dictionary<string, string>(), new List<Bookmark> { new Bookmark(1, "Invoice 2") });

			// Opening without a password must fail.
			Assert.ThrowsAny<Exception>(() => PdfReader.Open(file, PdfDocumentOpenMode.Import));
			using (PdfDocument pdf = PdfReader.Open(file, "user", PdfDocumentOpenMode.Import))
			{
				Assert.Equal(2, pdf.PageCount);
				Assert.Equal("Batch 7", pdf.Info.Title);
				Assert.Equal("Invoice 2", pdf.Outlines[0].Title);
				Assert.Same(pdf.Pages[1], pdf.Outlines[0].DestinationPage);
			}
		}

		[Fact]
		public void PatchAppliesTheSettingsToAHostPdf()
		{
			// StartPage 2 becomes an OpenAction on pdf.Pages[1], so the start page counts from
			// one; ShowToolBars false becomes HideToolbar true.
			PdfSettings settings = new PdfSettings { Title = "Patched", StartPage = 2, FullScreen = true, ShowToolBars = false };
			string file = Path.Combine(m_Dir, "host.pdf");
			new PdfA1bConverter().Convert(TwoPages(), file);

			Pdf.Patch(file, settings, new Dictionary<string, string>(), new List<Bookmark> { new Bookmark(1, "Second") }, true, false);

			// Patching keeps the PDF/A marker that the converter wrote.
			Assert.True(DeclaredPdfA(file));
			using (PdfDocument pdf = PdfReader.Open(file, PdfDocumentOpenMode.Import))
			{
				Assert.Equal("Patched", pdf.Info.Title);
				Assert.Equal(PdfPageMode.FullScreen, pdf.PageMode);
				Assert.Equal("Second", pdf.Outlines[0].Title);
				Assert.True(pdf.Internals.Catalog.Elements.GetDictionary("/ViewerPreferences").Elements.GetBoolean("/HideToolbar"));
				// The first element of the OpenAction array is the page reference itself.
				Assert.Same(pdf.Pages[1].Reference, pdf.Internals.Catalog.Elements.GetArray("/OpenAction").Elements[0]);
			}
		}

		[Fact]
		public void ProtectedSettingsRoundTripAndEmptyGivesDefaults()
		{
			ExporterImageProtectedPdf written = new ExporterImageProtectedPdf { UserPassword = "u1", OwnerPassword = "o1", Allowed = PdfSettings.Permissions.Copy };
			MemoryStream stream = new MemoryStream();
			written.SerializeSettings(stream);
			ExporterImageProtectedPdf read = new ExporterImageProtectedPdf();

			// A new stream over a copy of the bytes starts reading at position zero.
			read.DeserializeSettings(new MemoryStream(stream.ToArray()));
			Assert.Equal(new[] { "u1", "o1" }, new[] { read.UserPassword, read.OwnerPassword });
			Assert.Equal(PdfSettings.Permissions.Copy, read.Allowed);

			// An empty stream resets to the defaults instead of keeping the values read before.
			read.DeserializeSettings(new MemoryStream());
			Assert.Equal("", read.UserPassword);
			Assert.Equal(new PdfSettings().Allowed, read.Allowed);
		}
	}
}
