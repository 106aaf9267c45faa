using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

using DevExpress.XtraBars;

namespace CB_Folder_3._3
{
	/// <summary>
	/// The common work of the name and text templates. A template holds placeholders written
	/// <c>&lt;Name&gt;</c>; a number also comes zero-padded as <c>&lt;NameWithZero[n]&gt;</c>. Index
	/// fields are stored by position, <c>&lt;IndexField[1]&gt;</c> for the first, and shown by their
	/// labels, <c>&lt;Label&gt;</c>. An unknown placeholder stays in the result as written.
	/// </summary>
	internal abstract class Evaluator
	{
		/// <param name="fileName">The template gives a file name: no character a file name can't
		/// hold, and the extension is appended.</param>
		/// <param name="names">One placeholder per value Evaluate passes to Replace, in that
		/// order.</param>
		protected Evaluator(bool fileName, bool indexFields, params string[] names)
		{
			m_FileName = fileName;
			m_IndexFields = indexFields;
			m_Names = names;
		}

		private readonly bool m_FileName;
		private readonly bool m_IndexFields;
		private readonly string[] m_Names;

		// The labels of the last UpdateMenu, to map stored and shown index fields.
		private List<string> m_IndexFieldNames = new List<string>();

		private const string IndexField = "IndexField";
		private const string InvalidFileNameChars = "\\/:*?\"<>|";

		private static readonly Regex s_Placeholder = new Regex("<([^<>]*)>");
		private static readonly Regex s_WithZero = new Regex(@"^(.*)WithZero\[(.*)\]$");
		private static readonly Regex s_IndexField = new Regex(@"^" + IndexField + @"\[(\d+)\]$");

		/// <summary>Caption and hint of each placeholder.</summary>
		private static readonly Dictionary<string, string[]> s_Texts = new Dictionary<string, string[]>
		{
			{ "BatchName", new[] { "Batch name", "The name of the batch" } },
			{ "ExportDate", new[] { "Export date", "The date the export started" } },
			{ "ExportTime", new[] { "Export time", "The time the export started" } },
			{ "DocumentCount", new[] { "Document count", "The number of documents in the batch" } },
			{ "DocumentNumber", new[] { "Document number", "The number of the document in the batch" } },
			{ "DocumentDate", new[] { "Document date", "The date of the document" } },
			{ "OriginalFileName", new[] { "Original file name", "The name of the document's original file" } },
			{ "PageCount", new[] { "Page count", "The number of pages in the document" } },
			{ "PageNumber", new[] { "Page number", "The number of the page in the document" } },
			{ "BatchPageCount", new[] { "Batch page count", "The number of pages in the batch" } },
			{ "SheetCount", new[] { "Sheet count", "The number of sheets in the batch" } },
			{ "ImageFileName", new[] { "Image file name", "The name of the image file on the server" } },
			{ "LocalImageFileName", new[] { "Local image file name", "The name of the local image file" } },
		};

		#region Normalize and Localize

		/// <summary>
		/// The shown form to the stored form: index field labels become positions. Throws on a
		/// malformed template.
		/// </summary>
		internal string Normalize(string text)
		{
			StringBuilder result = new StringBuilder();
			int i = 0;
			while (i < text.Length)
			{
				if ('<' == text[i])
				{
					int end = text.IndexOfAny(new[] { '<', '>' }, i + 1);
					if (end < 0 || '<' == text[end])
					{
						throw new FormatException("Unclosed '<' at position " + (i + 1) + ".");
					}
					string name = text.Substring(i + 1, end - i - 1);
					Match withZero = s_WithZero.Match(name);
					int digits;
					if (withZero.Success && !(int.TryParse(withZero.Groups[2].Value, out digits) && digits > 0))
					{
						throw new FormatException("Invalid number of digits in <" + name + ">.");
					}
					int field = m_IndexFields && !s_Texts.ContainsKey(name) ? m_IndexFieldNames.IndexOf(name) : -1;
					result.Append('<').Append(field < 0 ? name : IndexField + "[" + (field + 1) + "]").Append('>');
					i = end + 1;
				}
				else
				{
					if (m_FileName && (text[i] < ' ' || InvalidFileNameChars.IndexOf(text[i]) >= 0))
					{
						throw new FormatException("A file name can't hold '" + text[i] + "'.");
					}
					result.Append(text[i]);
					++i;
				}
			}
			return result.ToString();
		}

		/// <summary>
		/// The stored form to the shown form: index field positions become labels.
		/// </summary>
		internal string Localize(string text)
		{
			return s_Placeholder.Replace(text, match =>
			{
				Match field = s_IndexField.Match(match.Groups[1].Value);
				int number = field.Success ? int.Parse(field.Groups[1].Value) : 0;
				return (m_IndexFields && number >= 1 && number <= m_IndexFieldNames.Count) ? "<" + m_IndexFieldNames[number - 1] + ">" : match.Value;
			});
		}

		#endregion

		#region Evaluate

		/// <summary>
		/// Replaces each placeholder of a stored template by its value: values[i] feeds the
		/// placeholder m_Names[i], indexValues the index fields; names get the extension.
		/// </summary>
		protected string Replace(string template, List<string> indexValues, string extension, params object[] values)
		{
			if (string.IsNullOrEmpty(template))
			{
				return string.Empty;
			}
			string result = s_Placeholder.Replace(template, match =>
			{
				string name = match.Groups[1].Value;
				int index = Array.IndexOf(m_Names, name);
				if (index >= 0)
				{
					return Format(name, values[index]);
				}
				Match withZero = s_WithZero.Match(name);
				int digits;
				index = withZero.Success ? Array.IndexOf(m_Names, withZero.Groups[1].Value) : -1;
				if (index >= 0 && values[index] is int && int.TryParse(withZero.Groups[2].Value, out digits))
				{
					return ((int)values[index]).ToString("D" + digits);
				}
				Match field = s_IndexField.Match(name);
				int number = field.Success ? int.Parse(field.Groups[1].Value) : 0;
				if (m_IndexFields && indexValues != null && number >= 1 && number <= indexValues.Count)
				{
					return indexValues[number - 1];
				}
				return match.Value;
			});
			return m_FileName ? result + extension : result;
		}

		private string Format(string name, object value)
		{
			switch (name)
			{
				case "ExportDate":
				case "DocumentDate":
					return ((DateTime)value).ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
				case "ExportTime":
					// A file name can't hold ':'.
					return ((DateTime)value).ToString(m_FileName ? "HH-mm-ss" : "HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
				default:
					return Convert.ToString(value);
			}
		}

		#endregion

		#region Menu

		/// <summary>
		/// One item per placeholder, numbers also zero-padded, then the index fields by their
		/// labels. The labels are kept for Normalize and Localize.
		/// </summary>
		internal void UpdateMenu(PopupMenu menu, ItemClickEventHandler handler, List<string> indexFieldNames = null)
		{
			m_IndexFieldNames = new List<string>(indexFieldNames ?? new List<string>());
			foreach (string name in m_Names)
			{
				AddItem(menu, handler, s_Texts[name][0], "<" + name + ">", s_Texts[name][1]);
				if (IsNumber(name))
				{
					AddItem(menu, handler, s_Texts[name][0] + " (zero-padded)", "<" + name + "WithZero[4]>", s_Texts[name][1] + ", padded with zeros to 4 digits");
				}
			}
			if (m_IndexFields)
			{
				foreach (string label in m_IndexFieldNames)
				{
					AddItem(menu, handler, label, "<" + label + ">", "The value of the index field " + label);
				}
			}
		}

		private static bool IsNumber(string name)
		{
			return name.EndsWith("Count") || name.EndsWith("Number");
		}

		private static void AddItem(PopupMenu menu, ItemClickEventHandler handler, string caption, string placeholder, string hint)
		{
			BarButtonItem item = new BarButtonItem();
			item.Caption = caption;
			item.Tag = placeholder;
			item.Hint = hint;
			item.ItemClick += handler;
			menu.AddItem(item);
		}

		#endregion
	}
}
