using System.Collections.Generic;
using Kofax.Eclipse.Base;

namespace GALRANIA.Common.PdfLib
{
	/// <summary>
	/// The pages of several documents gathered as one document, for a PDF per batch. The first
	/// document gives the number and the index values, as its index fields serve the batch file.
	/// </summary>
	internal class BatchDocument : IDocument
	{
		private IList<IPage> m_Pages = new List<IPage>();
		private IDocument m_First;

		internal void Append(IDocument document)
		{
			if (null == m_First)
			{
				m_First = document;
			}
			for (int page = 1; page <= document.PageCount; page++)
			{
				m_Pages.Add(document.GetPage(page));
			}
		}

		/// <summary>
		/// Freezes the collected pages before the conversion: a later Append throws.
		/// </summary>
		internal void Certify()
		{
			m_Pages = new List<IPage>(m_Pages).AsReadOnly();
		}

		public int Number { get { return m_First.Number; } }

		public int PageCount { get { return m_Pages.Count; } }

		public IPage GetPage(int number) { return m_Pages[number - 1]; }

		public string GetIndexDataValue(int index) { return m_First.GetIndexDataValue(index); }
	}
}
