// Stand-in for the host's own plain objects (job, batch, document, page, index field,
// application), shared by the example host and the tests.
using System;
using System.Collections.Generic;

namespace Kofax.Eclipse.Base
{
	public class IndexField : IIndexField
	{
		public IndexField(string label) { Label = label; }
		public string Label { get; private set; }
	}

	public class Page : IPage
	{
		public Page(string outputFileName, string fullText = "") { OutputFileName = outputFileName; OriginalFileName = outputFileName; FullText = fullText; }
		public string OutputFileName { get; private set; }
		public string OriginalFileName { get; set; }
		public string FullText { get; set; }
	}

	public class Document : IDocument
	{
		public readonly List<IPage> Pages = new List<IPage>();
		public readonly List<string> IndexValues = new List<string>();
		public Document(int number) { Number = number; }
		public int Number { get; private set; }
		public int PageCount { get { return Pages.Count; } }
		public IPage GetPage(int number) { return Pages[number - 1]; }
		public string GetIndexDataValue(int index) { return index < IndexValues.Count ? IndexValues[index] : string.Empty; }
	}

	public class Batch : IBatch
	{
		public readonly List<IDocument> Documents = new List<IDocument>();
		public Batch(string name, int indexFieldCount) { Name = name; IndexFieldCount = indexFieldCount; }
		public IJob Job { get; set; }
		public string Name { get; private set; }
		public int DocumentCount { get { return Documents.Count; } }
		public IDocument GetDocument(int number) { return Documents[number - 1]; }
		public int IndexFieldCount { get; private set; }
	}

	public class Job : IJob
	{
		public readonly List<IIndexField> Fields = new List<IIndexField>();
		public readonly List<IBatch> Batches = new List<IBatch>();
		public IEnumerable<IIndexField> IndexFields { get { return Fields; } }
		public IBatch GetBatch(string name) { return Batches.Find(b => b.Name == name); }
	}

	/// <summary>
	/// Answers "host not activated" unless a test's own call sets it.
	/// </summary>
	public class Application : IApplication
	{
		public bool IsActivated { get; set; }
	}
}
