/*
 * Runs one export for the host. Settings are kept in FolderSettings' stream format, and Setup
 * edits them on a copy. Each batch then goes through StartBatch, Document once per document, and
 * EndBatch. StartBatch connects, creates a unique local temporary folder and creates the exporters
 * the settings enable. Document writes each per-document file into that folder and uploads it at
 * once, while batch-wide files grow until EndBatch, which uploads them only when the result is OK.
 * The batch, start time, folder, destination, exporters and batch file names are instance fields
 * shared by the three calls, so they must come in that order, one batch at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Kofax.Eclipse.Base;
using GALRANIA.Common;
using CB_Folder.CB_Exporter;
using CB_Folder.Destination;

namespace CB_Folder_3._3
{
	/// <summary>
	/// The connector's start: the host opens its setup and releases its batches through it.
	/// </summary>
	public class ExportConnector
	{
		/// <summary>
		/// Prefixes the temporary folder name and selects the log directory.
		/// </summary>
		public const string StringId = "CB_Folder_3";

		/// <summary>
		/// Holds the FolderSettings defaults until DeserializeSettings or Setup replaces it.
		/// </summary>
		private FolderSettings m_Settings = new FolderSettings();

		#region Settings

		public void SerializeSettings(Stream output)
		{
			FolderSettings.Serialize(output, m_Settings);
		}

		public void DeserializeSettings(Stream input)
		{
			// FolderSettings.Deserialize catches its own read errors. An unreadable stream
			// therefore yields the defaults plus whatever fields were read before the failure.
			m_Settings = FolderSettings.Deserialize(input);
		}

		/// <summary>
		/// Opens the setup dialog on a copy of the saved settings; only OK keeps the edits.
		/// </summary>
		public bool Setup(IList<IExporter> exporters, IJob job, IDictionary<string, string> releaseData, IApplication licenseData)
		{
			ExportConnectorSettings.Instance.Init(licenseData);
			// The dialog edits this object in place. Working on a copy means Cancel leaves
			// m_Settings as it was.
			FolderSettings settings = Copy(m_Settings);
			using (Dialogs.SetupDialog dialog = new Dialogs.SetupDialog(settings, settings.Log, exporters, job, releaseData, licenseData, settings.ExporterSettings))
			{
				if (DialogResult.OK != dialog.ShowDialog())
				{
					return false;
				}
			}
			m_Settings = settings;
			return true;
		}

		/// <summary>
		/// Deep-copies by a round trip through the stream format, so the copy gets its own
		/// ExporterSettings dictionary and byte arrays.
		/// </summary>
		private static FolderSettings Copy(FolderSettings settings)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				FolderSettings.Serialize(stream, settings);
				// Rewinds to the start; without it Deserialize would read from the end and return
				// defaults.
				stream.Position = 0;
				return FolderSettings.Deserialize(stream);
			}
		}

		#endregion

		#region Release

		private IBatch m_Batch;
		private DateTime m_ExportStart;
		private string m_TempFolder;
		private IDestination m_Destination;
		private ICBExporterImage m_ImageExporter;
		private ICBExporterIndexBatch m_BatchHeaderExporter;
		private ICBExporterIndexBatch m_BatchIndexExporter;
		private ICBExporterIndexDocument m_DocumentIndexExporter;
		private ICBExporterText m_FullTextExporter;
		/// <summary>
		/// Null unless images are written per batch. Document uses null to mean one image file per
		/// document.
		/// </summary>
		private string m_BatchImageName;
		private string m_BatchHeaderName;
		private string m_BatchIndexName;

		/// <summary>
		/// Connects, and starts the batch-wide files in a local temporary folder.
		/// </summary>
		public void StartBatch(IBatch batch, IList<IExporter> exporters, IDictionary<string, string> releaseData, IApplication licenseData)
		{
			ExportConnectorSettings.Instance.Init(licenseData);
			m_Batch = batch;
			m_ExportStart = DateTime.Now;
			// The "N" format gives 32 hex digits with no dashes, so each batch gets a new folder,
			// which EndBatch deletes with its contents.
			m_TempFolder = Path.Combine(Path.GetTempPath(), StringId + "_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(m_TempFolder);
			// These fields persist from the previous batch, so a file type disabled since then
			// must not keep its old exporter or name.
			m_ImageExporter = null;
			m_BatchHeaderExporter = m_BatchIndexExporter = null;
			m_DocumentIndexExporter = null;
			m_FullTextExporter = null;
			m_BatchImageName = m_BatchHeaderName = m_BatchIndexName = null;

			// When logging is off, an empty path is passed instead. Otherwise the file is named
			// after the export start time.
			string log = m_Settings.Log ? Path.Combine(GALRANIA.Common.Utilities.GetSpecialName(GALRANIA.Common.Utilities.SpecialName.ExportLogDirectory, StringId), m_ExportStart.ToString("yyyy MM dd - HH.mm.ss") + ".log") : string.Empty;
			m_Destination = Connect(m_Settings, log);
			// Creates the export folder before the first upload can need it.
			m_Destination.CreateFolder(m_Settings.ExportFolder);

			// Index files exist only where images are written per document, as the dialog allows.
			bool perDocument = FolderSettings.ImageLevel.Batch != m_Settings.ImageFileLevel;
			if (m_Settings.ImageFileCreate)
			{
				m_ImageExporter = (ICBExporterImage)CreateExporter(m_Settings.ImageFileType);
				if (!perDocument)
				{
					m_BatchImageName = EvaluateBatchImageName.Instance.Evaluate(m_Settings.ImageFileName, batch.Name, m_ExportStart, GALRANIA.Common.Utilities.BatchPageCount(batch), m_ImageExporter.DefaultExtension);
				}
				// With per-document images m_BatchImageName is null, so LocalName passes empty
				// strings here and Document supplies the names instead.
				m_ImageExporter.StartBatch(batch, exporters, releaseData, licenseData, m_ExportStart, m_TempFolder, LocalName(m_BatchImageName), LocalName(m_BatchImageName));
			}
			if (m_Settings.BatchHeaderCreate)
			{
				m_BatchHeaderExporter = (ICBExporterIndexBatch)CreateExporter(m_Settings.BatchHeaderFileType);
				// The batch header is created at any image level, unlike the batch index below.
				m_BatchHeaderName = EvaluateBatchIndexName.Instance.Evaluate(m_Settings.BatchHeaderFileName, batch.Name, m_ExportStart, m_BatchHeaderExporter.DefaultExtension);
				m_BatchHeaderExporter.StartBatch(batch, releaseData, licenseData, m_ExportStart, m_TempFolder, LocalName(m_BatchHeaderName));
			}
			if (perDocument && m_Settings.BatchIndexCreate)
			{
				m_BatchIndexExporter = (ICBExporterIndexBatch)CreateExporter(m_Settings.BatchIndexFileType);
				m_BatchIndexName = EvaluateBatchIndexName.Instance.Evaluate(m_Settings.BatchIndexFileName, batch.Name, m_ExportStart, m_BatchIndexExporter.DefaultExtension);
				m_BatchIndexExporter.StartBatch(batch, releaseData, licenseData, m_ExportStart, m_TempFolder, LocalName(m_BatchIndexName));
			}
			if (perDocument && m_Settings.DocumentIndexCreate)
			{
				m_DocumentIndexExporter = (ICBExporterIndexDocument)CreateExporter(m_Settings.DocumentIndexFileType);
			}
			if (m_Settings.FullTextCreate)
			{
				// Full text does not depend on the image level.
				m_FullTextExporter = (ICBExporterText)CreateExporter(m_Settings.FullTextFileType);
			}
		}

		/// <summary>
		/// Writes and uploads the document's own files, and adds it to the batch-wide ones.
		/// </summary>
		public void Document(IDocument document)
		{
			// values keeps every index value by position for the name templates. indexFields maps
			// labels only for positions the job defines; with IndexFieldCount 3 and a job of 2
			// fields, values has 3 entries and indexFields 2. A repeated label keeps the later
			// value.
			List<string> values = new List<string>();
			Dictionary<string, string> indexFields = new Dictionary<string, string>();
			// A batch without a job gets no labelled fields.
			List<IIndexField> fields = (null == m_Batch.Job) ? new List<IIndexField>() : new List<IIndexField>(m_Batch.Job.IndexFields);
			for (int i = 0; i < m_Batch.IndexFieldCount; ++i)
			{
				values.Add(document.GetIndexDataValue(i));
				if (i < fields.Count)
				{
					indexFields[fields[i].Label] = values[i];
				}
			}
			// Uses the first page (pages are 1-based) without its extension; a document with no
			// pages gives an empty name.
			string original = (0 < document.PageCount) ? Path.GetFileNameWithoutExtension(document.GetPage(1).OriginalFileName) : string.Empty;

			string localImage = string.Empty;
			string remoteImage = string.Empty;
			if (null != m_ImageExporter)
			{
				// Per-document images: each document gets its own evaluated name, is written
				// locally and is uploaded at once.
				if (null == m_BatchImageName)
				{
					string name = EvaluateDocumentImageName.Instance.Evaluate(m_Settings.ImageFileName, m_Batch.Name, m_ExportStart, m_Batch.DocumentCount, document.Number, m_ExportStart, values, original, document.PageCount, m_ImageExporter.DefaultExtension);
					localImage = LocalName(name);
					remoteImage = RemoteName(name);
					m_ImageExporter.Document(document, indexFields, localImage, localImage);
					Upload(localImage, remoteImage);
				}
				else
				{
					// Batch image: the document is added to the batch file. Its local and remote
					// names still reach the index exporters below so they can refer to it.
					m_ImageExporter.Document(document, indexFields, null, null);
					localImage = LocalName(m_BatchImageName);
					remoteImage = RemoteName(m_BatchImageName);
				}
			}

			// The index exporters get empty image names when no image file is created.
			if (null != m_BatchHeaderExporter)
			{
				m_BatchHeaderExporter.Document(document, localImage, remoteImage);
			}
			if (null != m_BatchIndexExporter)
			{
				m_BatchIndexExporter.Document(document, localImage, remoteImage);
			}
			if (null != m_DocumentIndexExporter)
			{
				string name = EvaluateDocumentIndexName.Instance.Evaluate(m_Settings.DocumentIndexFileName, m_Batch.Name, m_ExportStart, m_Batch.DocumentCount, document.Number, m_ExportStart, values, original, document.PageCount, m_DocumentIndexExporter.DefaultExtension);
				m_DocumentIndexExporter.Document(m_Batch, document, m_ExportStart, LocalName(name), localImage, remoteImage);
				// Written first, then uploaded under the same evaluated name.
				Upload(LocalName(name), RemoteName(name));
			}
			if (null != m_FullTextExporter)
			{
				// Evaluated once per document and used by both full-text name templates.
				int batchPages = GALRANIA.Common.Utilities.BatchPageCount(m_Batch);
				if (FolderSettings.FullTextLevel.Document == m_Settings.FullTextFileLevel)
				{
					string name = EvaluateDocumentFullTextName.Instance.Evaluate(m_Settings.FullTextFileName, m_Batch.Name, m_ExportStart, m_Batch.DocumentCount, document.Number, batchPages, m_ExportStart, values, original, document.PageCount, m_FullTextExporter.DefaultExtension);
					m_FullTextExporter.Document(document, LocalName(name));
					Upload(LocalName(name), RemoteName(name));
				}
				else
				{
					// One file per page, pages 1 to PageCount; a document with no pages yields
					// none.
					for (int page = 1; page <= document.PageCount; page++)
					{
						string name = EvaluatePageFullTextName.Instance.Evaluate(m_Settings.FullTextFileName, m_Batch.Name, m_ExportStart, m_Batch.DocumentCount, document.Number, batchPages, m_ExportStart, values, page, original, document.PageCount, m_FullTextExporter.DefaultExtension);
						m_FullTextExporter.Page(document.GetPage(page), LocalName(name));
						Upload(LocalName(name), RemoteName(name));
					}
				}
			}
		}

		/// <summary>
		/// Finishes the batch-wide files and uploads them, only when the batch succeeded.
		/// </summary>
		public void EndBatch(ReleaseResult result)
		{
			// The finally block closes the destination and deletes the temporary folder even when
			// an exporter or an upload throws.
			try
			{
				if (null != m_ImageExporter)
				{
					// Every exporter's EndBatch gets the result, whether or not it is OK.
					m_ImageExporter.EndBatch(result);
				}
				if (null != m_BatchHeaderExporter)
				{
					m_BatchHeaderExporter.EndBatch(result);
				}
				if (null != m_BatchIndexExporter)
				{
					m_BatchIndexExporter.EndBatch(result);
				}
				if (ReleaseResult.OK == result)
				{
					// The batch image is uploaded only if a local file was actually produced.
					if (null != m_ImageExporter && null != m_BatchImageName && File.Exists(LocalName(m_BatchImageName)))
					{
						Upload(LocalName(m_BatchImageName), RemoteName(m_BatchImageName));
					}
					if (null != m_BatchHeaderExporter)
					{
						Upload(LocalName(m_BatchHeaderName), RemoteName(m_BatchHeaderName));
					}
					if (null != m_BatchIndexExporter)
					{
						Upload(LocalName(m_BatchIndexName), RemoteName(m_BatchIndexName));
					}
				}
			}
			finally
			{
				if (null != m_Destination)
				{
					m_Destination.Close(true);
					m_Destination = null;
				}
				// Removes every local file, including the ".download" check copies.
				Directory.Delete(m_TempFolder, true);
			}
		}

		/// <summary>
		/// Null or empty stays empty, so a missing name never resolves to the temporary folder
		/// itself.
		/// </summary>
		private string LocalName(string name)
		{
			return string.IsNullOrEmpty(name) ? string.Empty : Path.Combine(m_TempFolder, name);
		}

		private string RemoteName(string name)
		{
			// Trims trailing slashes and adds one. "/out/" with "a.pdf" gives "/out/a.pdf", and
			// the root "/" gives "/a.pdf".
			return m_Settings.ExportFolder.TrimEnd('/') + "/" + name;
		}

		/// <summary>
		/// Uploads a file as OverwriteMode says: 0 abort if it exists, 1 always overwrite,
		/// 2 overwrite only if the size differs. DownloadFile checks the upload.
		/// </summary>
		private void Upload(string localFile, string remoteFile)
		{
			// A negative size means no remote file, so it is uploaded without consulting
			// OverwriteMode.
			long size = m_Destination.GetSize(remoteFile);
			if (0 <= size)
			{
				if (0 == m_Settings.OverwriteMode)
				{
					throw new Exception("File already exists: " + remoteFile);
				}
				// With mode 2, a remote file of 1000 bytes skips a local file of 1000 bytes but
				// not one of 1001. Any mode other than 0 and 2 falls through to the upload.
				if (2 == m_Settings.OverwriteMode && size == new FileInfo(localFile).Length)
				{
					return;
				}
			}
			m_Destination.Upload(localFile, remoteFile);
			if (m_Settings.DownloadFile)
			{
				// The copy sits beside the local file in the temporary folder and is compared byte
				// for byte. A mismatch throws and fails the document or batch.
				string check = localFile + ".download";
				m_Destination.Download(remoteFile, check);
				if (!System.Linq.Enumerable.SequenceEqual(File.ReadAllBytes(localFile), File.ReadAllBytes(check)))
				{
					throw new Exception("Downloaded file differs from the uploaded one: " + remoteFile);
				}
			}
		}

		/// <summary>
		/// Connects with the saved protocol, as the setup dialog's Connect does.
		/// </summary>
		private static IDestination Connect(FolderSettings settings, string log)
		{
			// Only SFTP uses the key-file options. Every other protocol value takes the FTP path
			// below.
			if (Protocol.Sftp == settings.Protocol)
			{
				return new CB_Folder.Destination.SFTP.DestRebexSftp(
					settings.Host, settings.Timeout, settings.Port, settings.UserName, settings.UsePassword, settings.Password, settings.KeyFileName,
					settings.ProxyType, settings.ProxyHost, settings.ProxyPort, settings.ProxyUserName, settings.ProxyPassword,
					settings.HighSpeed, settings.NoList,
					log);
			}
			// Explicit and implicit FTPS map to their SSL modes, and anything else to None. With
			// None, the TLS versions are passed as None whatever SslAllowedVersions holds.
			Rebex.Net.SslMode mode = (Protocol.FtpsExplicit == settings.Protocol) ? Rebex.Net.SslMode.Explicit : (Protocol.FtpsImplicit == settings.Protocol) ? Rebex.Net.SslMode.Implicit : Rebex.Net.SslMode.None;
			return new CB_Folder.Destination.FTPS.DestRebexFtps(
				settings.Host, settings.Timeout, settings.Port, settings.UserName, settings.Password, mode, (Rebex.Net.SslMode.None == mode) ? Rebex.Net.TlsVersion.None : settings.SslAllowedVersions,
				settings.ProxyType, settings.ProxyHost, settings.ProxyPort, settings.ProxyUserName, settings.ProxyPassword,
				settings.HighSpeed, settings.NoList,
				log);
		}

		/// <summary>
		/// The exporter with the given Id, from the same lists the setup dialog offers.
		/// </summary>
		private ICBExporter CreateExporter(Guid id)
		{
			// Each call builds fresh instances, so every file type gets its own exporter, loaded
			// with its saved settings from ExporterSettings.
			ICBExporter[] exporters = {
				new CB_Folder.CB_Exporter.Image.PDF.ExporterImagePdf(),
				new CB_Folder.CB_Exporter.Image.PDF.ExporterImagePdfStd(),
				new CB_Folder.CB_Exporter.Image.TIF.ExporterImageTif(),
				new CB_Folder.CB_Exporter.Index.BatchHeader.XML.ExporterIndexBatchHeaderXml(),
				new CB_Folder.CB_Exporter.Index.Batch.TXT.ExporterIndexBatchTxt(),
				new CB_Folder.CB_Exporter.Index.Batch.XML.ExporterIndexBatchXml(),
				new CB_Folder.CB_Exporter.Index.Batch.Custom.ExporterIndexBatchCustom(),
				new CB_Folder.CB_Exporter.Index.Document.TXT.ExporterIndexDocumentTxt(),
				new CB_Folder.CB_Exporter.Index.Document.XML.ExporterIndexDocumentXml(),
				new CB_Folder.CB_Exporter.Index.Document.Custom.ExporterIndexDocumentCustom(),
				new CB_Folder.CB_Exporter.Index.Text.TXT.ExporterTextTxt()
			};
			// The Id must belong to an exporter of the kind the caller casts to; otherwise the
			// cast in StartBatch throws.
			foreach (ICBExporter exporter in exporters)
			{
				if (id == exporter.Id)
				{
					CB_Folder.CB_Exporter.Utilities.Deserialize(exporter, m_Settings.ExporterSettings);
					return exporter;
				}
			}
			// The "B" format writes the Id in braces. Throwing here aborts StartBatch.
			throw new Exception("Unknown file type: " + id.ToString("B"));
		}

		#endregion
	}
}
