/*
 * Checks the template evaluators that turn placeholders in angle brackets into file names and file
 * content. Normalize converts a template as the user sees it into its stored form, where index
 * field labels become IndexField[n] by position; it throws FormatException on broken brackets, on
 * a width that is not a number and, for name templates, on characters such as ':'. Localize turns
 * the stored form back into labels, and Evaluate fills a stored template with batch, document and
 * page values. Stored first hands over the labels through UpdateMenu, because Normalize can only
 * map labels it has been given.
 */
using System;
using System.Collections.Generic;
using CB_Folder_3._3;
using DevExpress.XtraBars;
using Xunit;

namespace CB_Folder.Tests
{
	public class EvaluatorTests
	{
		/// <summary>
		/// Start feeds ExportDate and ExportTime: names show them as yyyy-MM-dd and HH-mm-ss, and
		/// the batch header uses HH:mm:ss.
		/// </summary>
		private static readonly DateTime Start = new DateTime(2024, 5, 6, 7, 8, 9);
		private static readonly DateTime Date = new DateTime(2023, 1, 2);
		/// <summary>
		/// The one value belongs to the only label, "Invoice", which is IndexField[1].
		/// </summary>
		private static readonly List<string> Values = new List<string> { "INV7" };

		/// <summary>The menu gives the evaluator the labels; Normalize stores the field by position.</summary>
		private static string Stored(Evaluator evaluator, string shown)
		{
			// Only the label list matters here; the empty menu and the no-op click handler are
			// there just to satisfy the call.
			evaluator.UpdateMenu(new PopupMenu(), (s, e) => { }, new List<string> { "Invoice" });
			return evaluator.Normalize(shown);
		}

		[Fact]
		public void BatchImageName()
		{
			// BatchPageCountWithZero[4] pads 12 to "0012", and the extension is appended after the
			// evaluated name.
			Assert.Equal("B1_2024-05-06_07-08-09_0012.PDF", EvaluateBatchImageName.Instance.Evaluate(
				EvaluateBatchImageName.Instance.Normalize("<BatchName>_<ExportDate>_<ExportTime>_<BatchPageCountWithZero[4]>"), "B1", Start, 12, ".PDF"));
		}

		[Fact]
		public void BatchIndexName()
		{
			// The template has no index field labels, so it is evaluated as written without
			// Normalize.
			Assert.Equal("B1-2024-05-06-07-08-09.TXT", EvaluateBatchIndexName.Instance.Evaluate("<BatchName>-<ExportDate>-<ExportTime>", "B1", Start, ".TXT"));
		}

		[Fact]
		public void DocumentImageName_IndexFieldByLabel()
		{
			string stored = Stored(EvaluateDocumentImageName.Instance, "<DocumentNumberWithZero[3]>of<DocumentCount>_<DocumentDate>_<OriginalFileName>_<PageCount>_<Invoice>_<Unknown>");
			// Unknown placeholders survive Normalize unchanged and come through Evaluate
			// literally.
			Assert.Equal("<DocumentNumberWithZero[3]>of<DocumentCount>_<DocumentDate>_<OriginalFileName>_<PageCount>_<IndexField[1]>_<Unknown>", stored);
			Assert.Equal("<PageCount>_<Invoice>", EvaluateDocumentImageName.Instance.Localize("<PageCount>_<IndexField[1]>"));
			// The arguments run batch name, start, document count 9, document number 7, date,
			// values, original name, page count 3 and extension, so DocumentNumberWithZero[3]
			// gives "007".
			Assert.Equal("007of9_2023-01-02_orig_3_INV7_<Unknown>.TIF",
				EvaluateDocumentImageName.Instance.Evaluate(stored, "B1", Start, 9, 7, Date, Values, "orig", 3, ".TIF"));
		}

		[Fact]
		public void DocumentIndexName()
		{
			Assert.Equal("B1_7_9_INV7_orig_3_2023-01-02.XML", EvaluateDocumentIndexName.Instance.Evaluate(
				Stored(EvaluateDocumentIndexName.Instance, "<BatchName>_<DocumentNumber>_<DocumentCount>_<Invoice>_<OriginalFileName>_<PageCount>_<DocumentDate>"), "B1", Start, 9, 7, Date, Values, "orig", 3, ".XML"));
		}

		[Fact]
		public void DocumentFullTextName()
		{
			// The full-text evaluators take the batch page count, 40 here, right after the
			// document number.
			Assert.Equal("7_40_3_INV7.TXT", EvaluateDocumentFullTextName.Instance.Evaluate(
				Stored(EvaluateDocumentFullTextName.Instance, "<DocumentNumber>_<BatchPageCount>_<PageCount>_<Invoice>"), "B1", Start, 9, 7, 40, Date, Values, "orig", 3, ".TXT"));
		}

		[Fact]
		public void PageFullTextName()
		{
			// The page number 2 is padded to width 2, giving "02".
			Assert.Equal("7_02of3_40_INV7.TXT", EvaluatePageFullTextName.Instance.Evaluate(
				Stored(EvaluatePageFullTextName.Instance, "<DocumentNumber>_<PageNumberWithZero[2]>of<PageCount>_<BatchPageCount>_<Invoice>"), "B1", Start, 9, 7, 40, Date, Values, 2, "orig", 3, ".TXT"));
		}

		[Fact]
		public void BatchHeader_IsText()
		{
			// The header keeps its "\r\n" and gets no extension; 20 is the sheet count.
			Assert.Equal("img.pdf;B1;9;40;20;2024-05-06 07:08:09;INV7\r\n", EvaluateBatchHeader.Instance.Evaluate(
				Stored(EvaluateBatchHeader.Instance, "<ImageFileName>;<BatchName>;<DocumentCount>;<BatchPageCount>;<SheetCount>;<ExportDate> <ExportTime>;<Invoice>\r\n"), "img.pdf", "B1", 9, 40, 20, Start, Values));
		}

		[Fact]
		public void DocumentContent()
		{
			// The remote name comes before the local one in the arguments, and the local path's
			// backslashes pass through unchanged.
			Assert.Equal("B1|c:\\tmp\\1.pdf|/x/1.pdf|7|3|INV7", EvaluateDocumentContent.Instance.Evaluate(
				Stored(EvaluateDocumentContent.Instance, "<BatchName>|<LocalImageFileName>|<ImageFileName>|<DocumentNumber>|<PageCount>|<Invoice>"), "B1", Start, "/x/1.pdf", "c:\\tmp\\1.pdf", 7, 3, Values));
		}

		[Fact]
		public void MalformedTemplate_Throws()
		{
			// A placeholder that is never closed is rejected.
			Assert.Throws<FormatException>(() => EvaluateBatchIndexName.Instance.Normalize("<BatchName"));
			// A "<" inside an open placeholder is rejected.
			Assert.Throws<FormatException>(() => EvaluateBatchIndexName.Instance.Normalize("<BatchName<ExportDate>"));
			// The width in brackets must be a number.
			Assert.Throws<FormatException>(() => EvaluateDocumentIndexName.Instance.Normalize("<DocumentNumberWithZero[x]>"));
			// A ':' is refused in a name template.
			Assert.Throws<FormatException>(() => EvaluateBatchIndexName.Instance.Normalize("a:b"));
			// Only names forbid such characters.
			Assert.Equal("a:b", EvaluateDocumentContent.Instance.Normalize("a:b"));
		}
	}
}
