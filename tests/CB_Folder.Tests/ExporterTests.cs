/*
 * Drives the image, index and full-text exporters directly on a batch that lives in a temporary
 * folder of its own for each test, which Dispose deletes. The constructor writes real TIFF pages
 * of different widths, so page order can be checked after export. RunBatch follows the index batch
 * sequence of StartBatch, one Document call per document and EndBatch, then returns the written
 * file. Load writes settings with Serializer and feeds them to DeserializeSettings. The tests
 * cover PDF compliance markers, the per-batch TIFF appearing only at a successful EndBatch, CSV
 * quoting, XML structure, custom templates and a custom setup round trip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using CB_Folder.CB_Exporter;
using CB_Folder.CB_Exporter.Image.PDF;
using GALRANIA.Common;
using GALRANIA.Common.PdfLib;
using Kofax.Eclipse.Base;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace CB_Folder.Tests
{
	public class ExporterTests : IDisposable
	{
		/// <summary>
		/// xunit builds a new instance for every test, so each test gets its own GUID-named folder.
		/// </summary>
		private readonly string m_Dir = Path.Combine(Path.GetTempPath(), "ExporterTests-" + Guid.NewGuid().ToString("N"));
		private readonly DateTime m_Start = new DateTime(2024, 5, 6, 7, 8, 9);
		private readonly Batch m_Batch;

		// Batch "B1" with two index fields: document 1 has two pages, document 2 one.
		public ExporterTests()
		{
			Directory.CreateDirectory(m_Dir);
			m_Batch = new Batch("B1", 2);
			// "A\"1" carries a double quote so that the quoting of the text index can be checked.
			string[][] values = { new[] { "A\"1", "x" }, new[] { "B", "y" } };
			for (int number = 1; number <= 2; number++)
			{
				Document document = new Document(number);
				document.IndexValues.AddRange(values[number - 1]);
				// 3 - number gives document 1 two pages and document 2 one page.
				for (int page = 1; page <= 3 - number; page++)
				{
					string file = Path.Combine(m_Dir, number + "-" + page + ".tif");
					// The width is 40 times the page number, so the second page of document 1 is
					// 80 wide and can be recognised in the exported TIFF.
					using (Bitmap bitmap = new Bitmap(40 * page, 30))
					{
						bitmap.Save(file, ImageFormat.Tiff);
					}
					// The page text, such as "text 1.2", is what the full-text exporter joins.
					document.Pages.Add(new Page(file, "text " + number + "." + page));
				}
				m_Batch.Documents.Add(document);
			}
		}

		/// <summary>
		/// The folder is deleted recursively, together with every exported file in it.
		/// </summary>
		public void Dispose() { Directory.Delete(m_Dir, true); }

		/// <summary>
		/// This helper hides System.IO.File inside the class, which is why the file calls below are
		/// fully qualified.
		/// </summary>
		private string File(string name) { return Path.Combine(m_Dir, name); }

		private string RunBatch(ICBExporterIndexBatch exporter, string name)
		{
			// The final argument is the index file to write; each Document call passes a local and
			// a remote image name, and the index refers to the remote one.
			exporter.StartBatch(m_Batch, new Dictionary<string, string>(), new Kofax.Eclipse.Base.Application(), m_Start, m_Dir, File(name));
			for (int number = 1; number <= 2; number++)
			{
				exporter.Document(m_Batch.GetDocument(number), "local" + number + ".tif", "remote" + number + ".tif");
			}
			exporter.EndBatch(ReleaseResult.OK);
			// The file is read only after EndBatch.
			return System.IO.File.ReadAllText(File(name));
		}

		private static void Load(ICBExporter exporter, Action<Serializer> write)
		{
			MemoryStream stream = new MemoryStream();
			using (Serializer serializer = new Serializer(stream))
			{
				write(serializer);
			}
			// Rewinds so DeserializeSettings reads from the start of what write produced.
			stream.Position = 0;
			exporter.DeserializeSettings(stream);
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void PdfPerDocumentWithImageOnlyFlavourWritesItsCompliance(bool pdfA)
		{
			ExporterImagePdf exporter = new ExporterImagePdf();
			MemoryStream settings = new MemoryStream();
			// Flavour selects an image-only variant by its exporter Id, and Title ends up in the
			// PDF's info dictionary.
			CB_Folder.CB_Exporter.Image.PDF.Settings.Serialize(settings, new PdfSettings { Flavour = pdfA ? new ExporterImageImageOnlyPdfA().Id : new ExporterImageImageOnlyPdf().Id, Title = "Batch title" });
			settings.Position = 0;
			exporter.DeserializeSettings(settings);

			exporter.StartBatch(m_Batch, new List<IExporter>(), new Dictionary<string, string>(), new Kofax.Eclipse.Base.Application(), m_Start, m_Dir, string.Empty, string.Empty);
			// Both the final path and a temporary path are given; the temporary file must be gone
			// after EndBatch.
			exporter.Document(m_Batch.GetDocument(1), new Dictionary<string, string>(), File("1.pdf"), File("1.tmp"));
			exporter.EndBatch(ReleaseResult.OK);

			Assert.False(System.IO.File.Exists(File("1.tmp")));
			using (PdfDocument pdf = PdfReader.Open(File("1.pdf"), PdfDocumentOpenMode.Import))
			{
				Assert.Equal(2, pdf.PageCount);
				Assert.Equal("Batch title", pdf.Info.Title);
			}
			// The pdfaid:part 1 entry in the XMP metadata marks PDF/A-1, and it is found by an
			// ASCII search of the raw bytes.
			Assert.Equal(pdfA, Encoding.ASCII.GetString(System.IO.File.ReadAllBytes(File("1.pdf"))).Contains("<pdfaid:part>1</pdfaid:part>"));
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void StdPdfWithThePdfAFlavourWritesTheComplianceOfItsSettings(bool pdfA)
		{
			ExporterImagePdfStd exporter = new ExporterImagePdfStd();
			MemoryStream settings = new MemoryStream();
			// Flavour is always the PDF/A variant here, so only Compliance differs between the two
			// cases.
			SettingsStd.Serialize(settings, new PdfSettings { Flavour = new ExporterImageImageOnlyPdfA().Id, Compliance = pdfA ? PdfWriter.Compliance.PdfA1b : PdfWriter.Compliance.Pdf });
			settings.Position = 0;
			exporter.DeserializeSettings(settings);

			exporter.StartBatch(m_Batch, new List<IExporter>(), new Dictionary<string, string>(), new Kofax.Eclipse.Base.Application(), m_Start, m_Dir, string.Empty, string.Empty);
			// The final and temporary paths are the same here, and the check needs no EndBatch.
			exporter.Document(m_Batch.GetDocument(1), new Dictionary<string, string>(), File("1.pdf"), File("1.pdf"));

			Assert.Equal(pdfA, Encoding.ASCII.GetString(System.IO.File.ReadAllBytes(File("1.pdf"))).Contains("<pdfaid:part>1</pdfaid:part>"));
		}

		[Fact]
		public void TiffPerBatchHoldsEveryPageOfBothDocuments()
		{
			// For a per-batch TIFF, the file names go to StartBatch and each Document call gets
			// empty names.
			ICBExporterImage exporter = new CB_Folder.CB_Exporter.Image.TIF.ExporterImageTif();
			exporter.StartBatch(m_Batch, new List<IExporter>(), new Dictionary<string, string>(), new Kofax.Eclipse.Base.Application(), m_Start, m_Dir, File("B1.tif"), File("B1.tmp"));
			exporter.Document(m_Batch.GetDocument(1), new Dictionary<string, string>(), string.Empty, string.Empty);
			exporter.Document(m_Batch.GetDocument(2), new Dictionary<string, string>(), string.Empty, string.Empty);
			// Nothing is written before EndBatch.
			Assert.False(System.IO.File.Exists(File("B1.tif")));
			exporter.EndBatch(ReleaseResult.OK);

			using (System.Drawing.Image tiff = System.Drawing.Image.FromFile(File("B1.tif")))
			{
				// Three frames are the two plus one pages; frame 1 being 80 wide shows that
				// document 1's second page comes second.
				Assert.Equal(3, tiff.GetFrameCount(FrameDimension.Page));
				tiff.SelectActiveFrame(FrameDimension.Page, 1);
				Assert.Equal(80, tiff.Width);
			}
		}

		[Fact]
		public void TiffPerBatchIsNotWrittenForAFailedRelease()
		{
			ICBExporterImage exporter = new CB_Folder.CB_Exporter.Image.TIF.ExporterImageTif();
			exporter.StartBatch(m_Batch, new List<IExporter>(), new Dictionary<string, string>(), new Kofax.Eclipse.Base.Application(), m_Start, m_Dir, File("B1.tif"), File("B1.tmp"));
			exporter.Document(m_Batch.GetDocument(1), new Dictionary<string, string>(), string.Empty, string.Empty);
			exporter.EndBatch(ReleaseResult.Failed);

			// Neither the TIFF nor its temporary file is left behind.
			Assert.Empty(Directory.GetFiles(m_Dir, "B1.*"));
		}

		[Fact]
		public void BatchTxtHasAQuotedLinePerDocument()
		{
			string text = RunBatch(new CB_Folder.CB_Exporter.Index.Batch.TXT.ExporterIndexBatchTxt(), "B1.txt");

			// Each field is quoted, the embedded quote is doubled to "A""1", and the remote image
			// name comes first on each line.
			Assert.Equal("\"remote1.tif\",\"A\"\"1\",\"x\"" + Environment.NewLine + "\"remote2.tif\",\"B\",\"y\"" + Environment.NewLine, text);
		}

		[Fact]
		public void BatchXmlHasADocumentElementPerDocument()
		{
			XmlDocument xml = new XmlDocument();
			xml.LoadXml(RunBatch(new CB_Folder.CB_Exporter.Index.Batch.XML.ExporterIndexBatchXml(), "B1.xml"));

			Assert.Equal("B1", xml.DocumentElement.GetAttribute("Name"));
			XmlNodeList documents = xml.SelectNodes("/Batch/Document");
			Assert.Equal(2, documents.Count);
			Assert.Equal("2", ((XmlElement)documents[1]).GetAttribute("Number"));
			Assert.Equal("remote2.tif", documents[1].SelectSingleNode("ImageFile").InnerText);
			// IndexValue elements appear in field order, and the quote comes back unescaped in
			// InnerText.
			Assert.Equal("A\"1|x", documents[0].SelectNodes("IndexValue")[0].InnerText + "|" + documents[0].SelectNodes("IndexValue")[1].InnerText);
		}

		[Fact]
		public void CustomBatchFileHasHeaderContentPerDocumentAndFooter()
		{
			ICBExporterIndexBatch exporter = new CB_Folder.CB_Exporter.Index.Batch.Custom.ExporterIndexBatchCustom();
			// The values are written in the order DeserializeSettings reads them: the leading 0 as
			// it stands, the extension, the encoding, then the header, per-document and footer
			// templates.
			Load(exporter, s => { s.Write(0); s.Write(".CSV"); s.Write((int)TxtCustomDoc.Encoding.UTF8); s.Write("<BatchName>:<DocumentCount>|"); s.Write("<DocumentNumber>=<ImageFileName>,<IndexField[2]>|"); s.Write("end"); });

			// Header, content and footer are joined with no separators added; IndexField[2] picks
			// the second values, x and y.
			Assert.Equal("B1:2|1=remote1.tif,x|2=remote2.tif,y|end", RunBatch(exporter, "B1.csv"));
		}

		[Fact]
		public void DocumentXmlHoldsJustThatDocument()
		{
			ICBExporterIndexDocument exporter = new CB_Folder.CB_Exporter.Index.Document.XML.ExporterIndexDocumentXml();
			// A document-level index covers only the document it is given, here document 2.
			exporter.Document(m_Batch, m_Batch.GetDocument(2), m_Start, File("2.xml"), "local2.tif", "remote2.tif");

			XmlDocument xml = new XmlDocument();
			xml.Load(File("2.xml"));
			XmlNode document = xml.SelectSingleNode("/Batch/Document");
			Assert.Single(xml.SelectNodes("/Batch/Document"));
			Assert.Equal("remote2.tif", document.SelectSingleNode("ImageFile").InnerText);
			Assert.Equal("y", document.SelectNodes("IndexValue")[1].InnerText);
		}

		[Fact]
		public void FullTextPerDocumentJoinsThePagesWithAFormFeed()
		{
			ICBExporterText exporter = new CB_Folder.CB_Exporter.Index.Text.TXT.ExporterTextTxt();
			exporter.Document(m_Batch.GetDocument(1), File("1.txt"));

			// Pages are joined with a form feed, and no form feed follows the last page.
			Assert.Equal("text 1.1\ftext 1.2", System.IO.File.ReadAllText(File("1.txt"), Encoding.UTF8));
		}

		[Fact]
		public void CustomSetupKeepsWhatOKReturns()
		{
			ICBExporter exporter = new CB_Folder.CB_Exporter.Index.Document.Custom.ExporterIndexDocumentCustom();
			IDictionary<Guid, byte[]> stored = new Dictionary<Guid, byte[]>();
			// An empty store leaves the defaults, including ".TXT".
			CB_Folder.CB_Exporter.Utilities.Deserialize(exporter, stored);
			Assert.Equal(".TXT", exporter.DefaultExtension);

			Ui.OnNextForm(form =>
			{
				Ui.Field<DevExpress.XtraEditors.TextEdit>(form, "txtExtension").Text = ".CSV";
				// "Number" is the index field label given to Setup below, so the header is stored
				// by position and evaluates to document 2's first value.
				Ui.Field<DevExpress.XtraEditors.MemoEdit>(form, "txtHeader").Text = "<Number>";
				Ui.Field<DevExpress.XtraEditors.SimpleButton>(form, "btnOK").PerformClick();
			});
			exporter.Setup(new List<IExporter>(), new Job(), new[] { "Number" }, new Dictionary<string, string>(), new Kofax.Eclipse.Base.Application(), CB_Folder_3._3.FolderSettings.ImageLevel.Document);
			// Serialize writes into the store through the ref argument, and the copy is loaded
			// from that store.
			CB_Folder.CB_Exporter.Utilities.Serialize(exporter, ref stored);

			ICBExporterIndexDocument copy = new CB_Folder.CB_Exporter.Index.Document.Custom.ExporterIndexDocumentCustom();
			CB_Folder.CB_Exporter.Utilities.Deserialize(copy, stored);
			Assert.Equal(".CSV", copy.DefaultExtension);
			copy.Document(m_Batch, m_Batch.GetDocument(2), m_Start, File("2.csv"), "local2.tif", "remote2.tif");
			// The file holds just the evaluated header, "B".
			Assert.Equal("B", System.IO.File.ReadAllText(File("2.csv")));
		}
	}
}
