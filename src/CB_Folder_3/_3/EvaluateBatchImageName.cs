using System;
using System.Collections.Generic;

namespace CB_Folder_3._3
{
	/// <summary>
	/// The name of an image file that holds a whole batch.
	/// </summary>
	internal class EvaluateBatchImageName : Evaluator
	{
		internal static readonly EvaluateBatchImageName Instance = new EvaluateBatchImageName();

		private EvaluateBatchImageName()
			: base(true, false, "BatchName", "ExportDate", "ExportTime", "BatchPageCount")
		{
		}

		internal string Evaluate(string template, string batchName, DateTime exportStart, int pageCount, string extension)
		{
			return Replace(template, null, extension, batchName, exportStart, exportStart, pageCount);
		}
	}
}
