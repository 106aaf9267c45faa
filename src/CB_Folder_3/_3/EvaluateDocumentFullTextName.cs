/*
 * Builds a document's full-text file name from a template through the shared Replace, using one
 * static instance. The index values and the extension are passed in.
 */
using System;
using System.Collections.Generic;

namespace CB_Folder_3._3
{
	/// <summary>
	/// The name of the full text file of a document.
	/// </summary>
	internal class EvaluateDocumentFullTextName : Evaluator
	{
		internal static readonly EvaluateDocumentFullTextName Instance = new EvaluateDocumentFullTextName();

		private EvaluateDocumentFullTextName()
			: base(true, true, "BatchName", "ExportDate", "ExportTime", "DocumentCount", "DocumentNumber", "BatchPageCount", "DocumentDate", "OriginalFileName", "PageCount")
		{
		}

		internal string Evaluate(string template, string batchName, DateTime exportStart, int documentCount, int documentNumber, int batchPageCount, DateTime documentDate, List<string> indexValues, string originalFileName, int pageCount, string extension)
		{
			// The values follow the constructor's field names in the same order, with exportStart
			// given twice for ExportDate and ExportTime. A field added to one list belongs at the
			// same place in the other.
			return Replace(template, indexValues, extension, batchName, exportStart, exportStart, documentCount, documentNumber, batchPageCount, documentDate, originalFileName, pageCount);
		}
	}
}
