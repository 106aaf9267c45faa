/*
 * Builds a document's index file name from a template through the shared Replace, using one static
 * instance, with the document's index values and the extension.
 */
using System;
using System.Collections.Generic;

namespace CB_Folder_3._3
{
	/// <summary>
	/// The name of a document's index file.
	/// </summary>
	internal class EvaluateDocumentIndexName : Evaluator
	{
		internal static readonly EvaluateDocumentIndexName Instance = new EvaluateDocumentIndexName();

		private EvaluateDocumentIndexName()
			: base(true, true, "BatchName", "ExportDate", "ExportTime", "DocumentCount", "DocumentNumber", "DocumentDate", "OriginalFileName", "PageCount")
		{
		}

		internal string Evaluate(string template, string batchName, DateTime exportStart, int documentCount, int documentNumber, DateTime documentDate, List<string> indexValues, string originalFileName, int pageCount, string extension)
		{
			// The values follow the constructor's field names position by position, with
			// exportStart serving both ExportDate and ExportTime. Both lists match those of the
			// document image name.
			return Replace(template, indexValues, extension, batchName, exportStart, exportStart, documentCount, documentNumber, documentDate, originalFileName, pageCount);
		}
	}
}
