/*
 * Builds the name of a one-document image file from a template through the shared Replace, using
 * one static instance, with the document's index values and the extension.
 */
using System;
using System.Collections.Generic;

namespace CB_Folder_3._3
{
	/// <summary>
	/// The name of an image file that holds one document.
	/// </summary>
	internal class EvaluateDocumentImageName : Evaluator
	{
		internal static readonly EvaluateDocumentImageName Instance = new EvaluateDocumentImageName();

		private EvaluateDocumentImageName()
			: base(true, true, "BatchName", "ExportDate", "ExportTime", "DocumentCount", "DocumentNumber", "DocumentDate", "OriginalFileName", "PageCount")
		{
		}

		internal string Evaluate(string template, string batchName, DateTime exportStart, int documentCount, int documentNumber, DateTime documentDate, List<string> indexValues, string originalFileName, int pageCount, string extension)
		{
			// The values match the constructor's field names in order, with exportStart used for
			// both ExportDate and ExportTime. Unlike the full-text name, there is no batch page
			// count here.
			return Replace(template, indexValues, extension, batchName, exportStart, exportStart, documentCount, documentNumber, documentDate, originalFileName, pageCount);
		}
	}
}
