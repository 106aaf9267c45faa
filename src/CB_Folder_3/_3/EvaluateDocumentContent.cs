/*
 * Fills the per-document text of a custom batch index file through the shared Replace, using one
 * static instance.
 */
using System;
using System.Collections.Generic;

namespace CB_Folder_3._3
{
	/// <summary>
	/// The text a custom batch index file holds for each document.
	/// </summary>
	internal class EvaluateDocumentContent : Evaluator
	{
		internal static readonly EvaluateDocumentContent Instance = new EvaluateDocumentContent();

		private EvaluateDocumentContent()
			: base(false, true, "BatchName", "ExportDate", "ExportTime", "ImageFileName", "LocalImageFileName", "DocumentNumber", "PageCount")
		{
		}

		internal string Evaluate(string template, string batchName, DateTime exportStart, string remoteImageFileName, string localImageFileName, int documentNumber, int pageCount, List<string> dataValues)
		{
			// The values follow the field names in the constructor one to one. exportStart appears
			// twice, once for ExportDate and once for ExportTime. null stands where the name
			// evaluators pass a file extension.
			return Replace(template, dataValues, null, batchName, exportStart, exportStart, remoteImageFileName, localImageFileName, documentNumber, pageCount);
		}
	}
}
