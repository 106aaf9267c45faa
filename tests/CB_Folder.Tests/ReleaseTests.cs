/*
 * Runs whole releases through ExportConnector against the loopback FTP and SFTP servers and checks
 * the files that land under Servers.Home. Settings points a FolderSettings at a server and an
 * export folder, and MakeBatch writes three one-page TIFF documents. Release round-trips the
 * settings through Serialize and DeserializeSettings, then calls StartBatch, Document once per
 * document and EndBatch; if a document throws, it ends the batch as Failed and rethrows. Files
 * lists a server folder in ordinal order so the expected arrays compare exactly. The tests cover
 * setup OK and Cancel, file sets per protocol and level, overwrite modes, and key-file login with
 * download.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

using CB_Folder_3._3;
using Kofax.Eclipse.Base;
using Xunit;

namespace CB_Folder.Tests
{
	/// <summary>
	/// Batches released through ExportConnector to the loopback servers, as the host runs them.
	/// </summary>
	public class ReleaseTests
	{
		/// <summary>
		/// Two PDF/A converters are handed to the connector as the host's exporters.
		/// </summary>
		private static readonly IList<IExporter> s_HostExporters = new List<IExporter> { new PdfA1bConverter(), new PdfA1aConverter() };

		private static FolderSettings Settings(CB_Folder.Destination.Protocol protocol, int port, string folder)
		{
			// The FTP server's root is its home folder; SFTP sees the whole file system.
			string root = (CB_Folder.Destination.Protocol.Sftp == protocol) ? Servers.Home : string.Empty;
			// For example, "ftp" becomes "/ftp" on FTP, while "sftp" becomes Servers.Home followed
			// by "/sftp".
			return new FolderSettings { Host = "127.0.0.1", Port = port, Protocol = protocol, UserName = Servers.User, Password = Servers.Password, ExportFolder = root + "/" + folder };
		}

		/// <summary>Three documents of one TIFF page each, with two index fields and full text.</summary>
		private static Batch MakeBatch(string name)
		{
			string dir = Path.Combine(Servers.Root, "images");
			Directory.CreateDirectory(dir);
			Job job = new Job();
			job.Fields.Add(new IndexField("Invoice"));
			job.Fields.Add(new IndexField("Customer"));
			// The job and the batch are linked both ways: through Job, and through job.Batches
			// below.
			Batch batch = new Batch(name, 2) { Job = job };
			for (int number = 1; number <= 3; number++)
			{
				string image = Path.Combine(dir, "scan" + number + ".tif");
				using (Bitmap bitmap = new Bitmap(40, 60))
				{
					bitmap.SetResolution(100, 100);
					bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Tiff);
				}
				Document document = new Document(number);
				document.Pages.Add(new Page(image, "text of page " + number));
				// The first value, such as "INV2", is what the index file checks look for.
				document.IndexValues.AddRange(new[] { "INV" + number, "ACME" });
				batch.Documents.Add(document);
			}
			job.Batches.Add(batch);
			return batch;
		}

		/// <summary>Runs a release as the host does: a failed document ends the batch as failed.</summary>
		private static void Release(FolderSettings settings, Batch batch)
		{
			ExportConnector connector = new ExportConnector();
			using (MemoryStream stream = new MemoryStream())
			{
				FolderSettings.Serialize(stream, settings);
				// Rewinds so the connector reads the settings from the start.
				stream.Position = 0;
				connector.DeserializeSettings(stream);
			}
			connector.StartBatch(batch, s_HostExporters, new Dictionary<string, string>(), new Application());
			try
			{
				for (int number = 1; number <= batch.DocumentCount; number++)
				{
					connector.Document(batch.GetDocument(number));
				}
			}
			catch (Exception)
			{
				// The batch is ended as Failed before the exception is rethrown.
				connector.EndBatch(ReleaseResult.Failed);
				throw;
			}
			connector.EndBatch(ReleaseResult.OK);
		}

		private static string[] Files(string folder)
		{
			List<string> names = new List<string>();
			foreach (string file in Directory.GetFiles(Path.Combine(Servers.Home, folder)))
			{
				names.Add(Path.GetFileName(file));
			}
			// Ordinal order puts "B1.TXT" before "B1_1.PDF", because '.' sorts below '_'.
			names.Sort(StringComparer.Ordinal);
			return names.ToArray();
		}

		private static string SavedHost(ExportConnector connector)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				connector.SerializeSettings(stream);
				stream.Position = 0;
				// Only Host is read back, since it is the field the setup test edits.
				return FolderSettings.Deserialize(stream).Host;
			}
		}

		[Fact]
		public void SetupKeepsTheEditsOnlyOnOK()
		{
			ExportConnector connector = new ExportConnector();
			// Cancel runs first on the same connector, so the empty host shows that it saved
			// nothing; OK then saves the edit.
			foreach (string button in new[] { "btnCancel", "btnOK" })
			{
				Ui.OnNextForm(form =>
				{
					Ui.Field<DevExpress.XtraEditors.TextEdit>(form, "txtHost").Text = "127.0.0.1";
					Ui.Field<DevExpress.XtraEditors.TextEdit>(form, "txtUserName").Text = Servers.User;
					Ui.Field<DevExpress.XtraEditors.SimpleButton>(form, button).PerformClick();
				});
				// Setup returns true only when OK is clicked.
				Assert.Equal("btnOK" == button, connector.Setup(s_HostExporters, new Job(), new Dictionary<string, string>(), new Application()));
				Assert.Equal("btnOK" == button ? "127.0.0.1" : string.Empty, SavedHost(connector));
			}
		}

		[Fact]
		public void ReleaseOverFtpWritesEveryChosenFilePerDocument()
		{
			FolderSettings settings = Settings(CB_Folder.Destination.Protocol.Ftp, Servers.Ftp, "ftp");
			settings.ImageFileName = "<BatchName>_<DocumentNumber>";
			settings.BatchHeaderCreate = settings.BatchIndexCreate = settings.DocumentIndexCreate = settings.FullTextCreate = true;
			settings.DocumentIndexFileType = new CB_Folder.CB_Exporter.Index.Document.XML.ExporterIndexDocumentXml().Id;
			Release(settings, MakeBatch("B1"));

			// Every document gets a PDF, an XML index and a "_Text.TXT" full-text file, and the
			// batch adds the "B1.TXT" index and the "B1_Header.XML" header.
			Assert.Equal(new[] { "B1.TXT", "B1_1.PDF", "B1_1.XML", "B1_1_Text.TXT", "B1_2.PDF", "B1_2.XML", "B1_2_Text.TXT", "B1_3.PDF", "B1_3.XML", "B1_3_Text.TXT", "B1_Header.XML" }, Files("ftp"));
			string home = Path.Combine(Servers.Home, "ftp");
			Assert.StartsWith("%PDF", File.ReadAllText(Path.Combine(home, "B1_2.PDF")));
			Assert.Contains("INV2", File.ReadAllText(Path.Combine(home, "B1.TXT")));
			Assert.Contains("INV3", File.ReadAllText(Path.Combine(home, "B1_3.XML")));
			Assert.Equal("text of page 1", File.ReadAllText(Path.Combine(home, "B1_1_Text.TXT")).Trim());
		}

		[Fact]
		public void ReleaseOverSftpWritesOneTiffPerBatchAndPageText()
		{
			FolderSettings settings = Settings(CB_Folder.Destination.Protocol.Sftp, Servers.Sftp, "sftp");
			// At batch level the one TIFF takes the template's name, "B2.TIF".
			settings.ImageFileLevel = FolderSettings.ImageLevel.Batch;
			settings.ImageFileType = new CB_Folder.CB_Exporter.Image.TIF.ExporterImageTif().Id;
			settings.ImageFileName = "<BatchName>";
			// Index files need images per document: the batch index is left out.
			settings.BatchIndexCreate = true;
			settings.FullTextCreate = true;
			settings.FullTextFileLevel = FolderSettings.FullTextLevel.Page;
			settings.FullTextFileName = "<BatchName>_<DocumentNumber>_<PageNumber>";
			Release(settings, MakeBatch("B2"));

			// Page-level full text gives one file per page, named by the template, for example
			// "B2_2_1.TXT".
			Assert.Equal(new[] { "B2.TIF", "B2_1_1.TXT", "B2_2_1.TXT", "B2_3_1.TXT" }, Files("sftp"));
			using (Image tiff = Image.FromFile(Path.Combine(Servers.Home, "sftp", "B2.TIF")))
			{
				// The batch TIFF holds one frame per document.
				Assert.Equal(3, tiff.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page));
			}
		}

		[Fact]
		public void OverwriteModesDecideWhatHappensToAnExistingFile()
		{
			FolderSettings settings = Settings(CB_Folder.Destination.Protocol.Ftp, Servers.Ftp, "overwrite");
			settings.ImageFileType = new CB_Folder.CB_Exporter.Image.TIF.ExporterImageTif().Id;
			Batch batch = MakeBatch("B3");
			// The first release creates the file under the default OverwriteMode.
			Release(settings, batch);
			string file = Path.Combine(Servers.Home, "overwrite", "B3_1.TIF");
			byte[] released = File.ReadAllBytes(file);

			// 0: the release stops with an error.
			Exception error = Assert.ThrowsAny<Exception>(() => Release(settings, batch));
			// The error message names the file that already exists.
			Assert.Contains("B3_1.TIF", error.Message);

			// 2: a file of the same size is left alone, one of another size replaced.
			byte[] sameSize = new byte[released.Length];
			// An all-zero file of the same length stands in for existing content that mode 2 must
			// keep.
			File.WriteAllBytes(file, sameSize);
			settings.OverwriteMode = 2;
			Release(settings, batch);
			Assert.Equal(sameSize, File.ReadAllBytes(file));
			// Three bytes differ in size from the released file, so mode 2 replaces it with the
			// released content.
			File.WriteAllBytes(file, new byte[3]);
			Release(settings, batch);
			Assert.Equal(released, File.ReadAllBytes(file));
		}

		[Fact]
		public void DownloadFileChecksEachUploadOverSftpWithKeyFile()
		{
			FolderSettings settings = Settings(CB_Folder.Destination.Protocol.Sftp, Servers.Sftp, "download");
			// With UsePassword false, the login goes by the key file.
			settings.UsePassword = false;
			settings.KeyFileName = Servers.KeyFile;
			settings.DownloadFile = true;
			settings.OverwriteMode = 1;
			settings.ImageFileType = new CB_Folder.CB_Exporter.Image.PDF.ExporterImagePdfStd().Id;
			Release(settings, MakeBatch("B4"));

			// No index or full-text files are chosen, so only the three PDFs arrive.
			Assert.Equal(new[] { "B4_1.PDF", "B4_2.PDF", "B4_3.PDF" }, Files("download"));
		}
	}
}
