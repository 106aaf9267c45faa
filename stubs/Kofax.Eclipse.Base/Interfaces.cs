// Stand-in for the document-capture host's SDK (Kofax.Eclipse.Base): only the interfaces and
// members that the connector calls. The host program itself is not rebuilt.
using System;
using System.Collections.Generic;
using System.IO;

namespace Kofax.Eclipse.Base
{
	public interface IExporter
	{
		Guid Id { get; }
		string Name { get; }
		string Description { get; }
		string DefaultExtension { get; }
		bool IsCustomizable { get; }
		void SerializeSettings(Stream output);
		void DeserializeSettings(Stream input);
	}

	public interface IExporterEx
	{
		void Setup(IDictionary<string, string> releaseData, List<IDocument> documents);
	}

	public interface IDocumentOutputConverter : IExporter
	{
		void Convert(IDocument document, string outputFileName);
	}

	public interface IJob
	{
		IEnumerable<IIndexField> IndexFields { get; }
		IBatch GetBatch(string name);
	}

	public interface IBatch
	{
		/// <summary>The job the batch belongs to: its index fields' labels.</summary>
		IJob Job { get; }
		string Name { get; }
		int DocumentCount { get; }
		/// <summary>1-based.</summary>
		IDocument GetDocument(int number);
		int IndexFieldCount { get; }
	}

	public interface IDocument
	{
		int Number { get; }
		int PageCount { get; }
		/// <summary>1-based.</summary>
		IPage GetPage(int number);
		/// <summary>0-based.</summary>
		string GetIndexDataValue(int index);
	}

	public interface IPage
	{
		/// <summary>The page's image file.</summary>
		string OutputFileName { get; }
		/// <summary>The file the page was scanned or imported from.</summary>
		string OriginalFileName { get; }
		/// <summary>The page's recognized full text.</summary>
		string FullText { get; }
	}

	public interface IIndexField
	{
		string Label { get; }
	}

	/// <summary>The host's licence data.</summary>
	public interface IApplication
	{
		bool IsActivated { get; }
	}

	public enum ReleaseResult
	{
		OK,
		Failed
	}
}
