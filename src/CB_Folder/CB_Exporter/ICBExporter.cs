using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using CB_Folder_3._3;
using Kofax.Eclipse.Base;

namespace CB_Folder.CB_Exporter {

	/// <summary>
	/// Kind of file an exporter writes; each kind has its own type list in the setup dialog.
	/// </summary>
	internal enum DataType {
		Image,
		Index,
		Text
	}

	/// <summary>
	/// Members every exporter has: identity, settings and its own setup.
	/// </summary>
	internal interface ICBExporter {
		string StringId { get; }
		Guid Id { get; }
		DataType DataType { get; }
		string DefaultExtension { get; }
		bool IsCustomizable { get; }
		void DeserializeSettings(Stream input);
		void SerializeSettings(Stream output);
		void Setup(IList<IExporter> exporters, IJob job, ICollection indexFieldNames, IDictionary<string, string> releaseData, IApplication licenseData, FolderSettings.ImageLevel imageLevel);
	}

	/// <summary>
	/// Image files: an empty imageFileName at StartBatch means one file per document.
	/// </summary>
	internal interface ICBExporterImage : ICBExporter {
		void StartBatch(IBatch batch, IList<IExporter> exporters, IDictionary<string, string> releaseData, IApplication licenseData, DateTime exportStart, string exportPath, string imageFileName, string imageTempFileName);
		void Document(IDocument document, IDictionary<string, string> indexFields, string imageFileName, string imageTempFileName);
		void EndBatch(ReleaseResult result);
	}

	/// <summary>
	/// One index file per batch: the batch header and the batch index.
	/// </summary>
	internal interface ICBExporterIndexBatch : ICBExporter {
		void StartBatch(IBatch batch, IDictionary<string, string> releaseData, IApplication licenseData, DateTime exportStart, string exportPath, string indexFileName);
		void Document(IDocument document, string localImageFileName, string remoteImageFileName);
		void EndBatch(ReleaseResult result);
	}

	/// <summary>
	/// One index file per document.
	/// </summary>
	internal interface ICBExporterIndexDocument : ICBExporter {
		void Document(IBatch batch, IDocument document, DateTime exportStart, string indexFileName, string localImageFileName, string remoteImageFileName);
	}

	/// <summary>
	/// Full text, one file per document (all its pages) or per page.
	/// </summary>
	internal interface ICBExporterText : ICBExporter {
		void Document(IDocument document, string textFileName);
		void Page(IPage page, string textFileName);
	}
}
