using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace GALRANIA.Common.PdfLib
{
	/// <summary>
	/// Writes TIFF pages into a PDF with the given settings; Dispose saves it and closes the stream.
	/// </summary>
	internal class PdfWriter : IDisposable
	{
		internal enum Compliance
		{
			Pdf,
			PdfA1b
		}

		private readonly Stream m_Output;
		private readonly Compliance m_Compliance;
		private readonly PdfSettings m_Settings;
		private readonly List<Bookmark> m_Bookmarks;
		private readonly PdfDocument m_Document = new PdfDocument();

		internal PdfWriter(Stream output, Compliance compliance, PdfSettings settings, IDictionary<string, string> indexFields, List<Bookmark> bookmarks, int pageCount)
		{
			m_Output = output;
			m_Compliance = compliance;
			m_Settings = settings;
			m_Bookmarks = bookmarks;
		}

		/// <summary>
		/// Adds every frame of the TIFF as a page of the frame's size at its resolution.
		/// </summary>
		internal void WriteTiff(string path)
		{
			using (System.Drawing.Image tiff = System.Drawing.Image.FromFile(path))
			{
				int frames = tiff.GetFrameCount(FrameDimension.Page);
				for (int frame = 0; frame < frames; frame++)
				{
					tiff.SelectActiveFrame(FrameDimension.Page, frame);
					MemoryStream png = new MemoryStream();
					tiff.Save(png, ImageFormat.Png);
					png.Position = 0;
					using (XImage image = XImage.FromStream(png))
					{
						// A TIFF without resolution (Mono reads 0) takes PDFsharp's default.
						double width = 0 < tiff.HorizontalResolution ? tiff.Width * 72.0 / tiff.HorizontalResolution : image.PointWidth;
						double height = 0 < tiff.VerticalResolution ? tiff.Height * 72.0 / tiff.VerticalResolution : image.PointHeight;
						PdfPage page = m_Document.AddPage();
						page.Width = XUnit.FromPoint(width);
						page.Height = XUnit.FromPoint(height);
						using (XGraphics gfx = XGraphics.FromPdfPage(page))
						{
							gfx.DrawImage(image, 0, 0, width, height);
						}
					}
				}
			}
		}

		public void Dispose()
		{
			Pdf.Apply(m_Document, m_Settings, m_Bookmarks, Compliance.PdfA1b == m_Compliance);
			m_Document.Save(m_Output, true);
		}
	}
}
