namespace GALRANIA.Common.PdfLib
{
	/// <summary>
	/// An outline entry pointing at a page (0-based) of the written PDF.
	/// </summary>
	internal class Bookmark
	{
		internal readonly int PageIndex;
		internal readonly string Title;

		internal Bookmark(int pageIndex, string title)
		{
			PageIndex = pageIndex;
			Title = title;
		}
	}
}
