using System;
using System.Collections.Generic;

namespace CB_Folder_3._3
{
	/// <summary>
	/// The name of a batch's index or header file.
	/// </summary>
	internal class EvaluateBatchIndexName : Evaluator
	{
		internal static readonly EvaluateBatchIndexName Instance = new EvaluateBatchIndexName();

		private EvaluateBatchIndexName()
			: base(true, false, "BatchName", "ExportDate", "ExportTime")
		{
		}

		internal string Evaluate(string template, string batchName, DateTime exportStart, string extension)
		{
			return Replace(template, null, extension, batchName, exportStart, exportStart);
		}
	}
}
