/*
 * Builds a page's full-text file name from a template through the shared Replace, using one static
 * instance, with the document's index values and the extension.
 */
using System;
using System.Collections.Generic;

namespace CB_Folder_3._3
{
	/// <summary>
	/// The name of the full text file of a page.
	/// </summary>
	internal class EvaluatePageFullTextName : Evaluator
	{
		internal static readonly EvaluatePageFullTextName Instance = new EvaluatePageFullTextName();

		private EvaluatePageFullTextName()
			: base(true, true, "BatchName", "ExportDate", "ExportTime", "DocumentCount", "DocumentNumber", "BatchPageCount", "DocumentDate", "PageNumber", "OriginalFileName", "PageCount")
		{
		}

		internal string Evaluate(string template, string batchName, DateTime exportStart, int documentCount, int documentNumber, int batchPageCount, DateTime documentDate, List<string> indexValues, int pageNumber, string originalFileName, int pageCount, string extension)
		{
			// The values line up with the constructor's field names, with exportStart used for
			// both ExportDate and ExportTime. pageNumber sits between documentDate and
			// originalFileName in both lists.
			return Replace(template, indexValues, extension, batchName, exportStart, exportStart, documentCount, documentNumber, batchPageCount, documentDate, pageNumber, originalFileName, pageCount);
		}
	}
}
