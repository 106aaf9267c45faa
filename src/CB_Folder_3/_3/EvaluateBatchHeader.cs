/*
 * Fills the header and footer templates of a custom batch index file through the shared Replace,
 * using one static instance.
 */
using System;
using System.Collections.Generic;

namespace CB_Folder_3._3
{
	/// <summary>
	/// The header and footer text of a custom batch index file.
	/// </summary>
	internal class EvaluateBatchHeader : Evaluator
	{
		internal static readonly EvaluateBatchHeader Instance = new EvaluateBatchHeader();

		private EvaluateBatchHeader()
			: base(false, true, "ImageFileName", "BatchName", "DocumentCount", "BatchPageCount", "SheetCount", "ExportDate", "ExportTime")
		{
		}

		internal string Evaluate(string template, string remoteImageFileName, string batchName, int documentCount, int pageCount, int sheetCount, DateTime exportStart, List<string> dataValues)
		{
			// The values follow the order of the field names in the constructor, with exportStart
			// passed for both ExportDate and ExportTime. null stands where the name evaluators
			// pass a file extension.
			return Replace(template, dataValues, null, remoteImageFileName, batchName, documentCount, pageCount, sheetCount, exportStart, exportStart);
		}
	}
}
