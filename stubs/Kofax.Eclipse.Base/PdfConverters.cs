// Stand-in for the host's own PDF converters (PDF/A-1b and PDF/A-1a): each writes a document's
// page images into a PDF with PDFsharp and keeps its PDF/A level in XML settings, which Setup
// lets the user change.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Kofax.Eclipse.Base
{
	public abstract class PdfConverter : IDocumentOutputConverter, IExporterEx
	{
		// The levels that Setup offers
		private static readonly string[] Levels = { "PCM_Pdfa_1a", "PCM_Pdfa_1b", "PCM_Pdfa_2a", "PCM_Pdfa_2b", "PCM_Pdfa_2u" };

		private readonly Guid m_Id;
		private readonly string m_Name;
		/// <summary>The PDF/A level: PCM_Pdfa_1a, PCM_Pdfa_1b or another.</summary>
		public string Compliance;

		protected PdfConverter(string id, string name, string compliance)
		{
			m_Id = new Guid(id);
			m_Name = name;
			Compliance = compliance;
		}

		public Guid Id { get { return m_Id; } }
		public string Name { get { return m_Name; } }
		public string Description { get { return m_Name; } }
		public string DefaultExtension { get { return ".pdf"; } }
		public bool IsCustomizable { get { return true; } }

		/// <summary>Writes &lt;PdfSettings&gt;&lt;PDFACompliance&gt;level&lt;/PDFACompliance&gt;&lt;/PdfSettings&gt; in UTF-8.</summary>
		public void SerializeSettings(Stream output)
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateElement("PdfSettings")).AppendChild(doc.CreateElement("PDFACompliance")).InnerText = Compliance;
			byte[] data = Encoding.UTF8.GetBytes(doc.OuterXml);
			output.Write(data, 0, data.Length);
		}

		public void DeserializeSettings(Stream input)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(input);
			Compliance = doc.DocumentElement.SelectSingleNode("PDFACompliance").InnerText;
		}

		/// <summary>
		/// A modal window with the list of levels; OK keeps the selected one.
		/// </summary>
		public void Setup(IDictionary<string, string> releaseData, List<IDocument> documents)
		{
			using (Form form = new Form { Text = m_Name })
			{
				ListBox list = new ListBox { Dock = DockStyle.Fill };
				list.Items.AddRange(Levels);
				list.SelectedItem = Compliance;
				Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
				form.Controls.Add(list);
				form.Controls.Add(ok);
				form.AcceptButton = ok;
				if (DialogResult.OK == form.ShowDialog())
				{
					Compliance = (string) list.SelectedItem;
				}
			}
		}

		/// <summary>
		/// One page per frame of each page image, at the image's resolution, in a PDF declared
		/// PDF/A (PDFsharp has one PDF/A level).
		/// </summary>
		public void Convert(IDocument document, string outputFileName)
		{
			using (PdfDocument pdf = new PdfDocument())
			{
				for (int number = 1; number <= document.PageCount; number++)
				{
					using (Image tiff = Image.FromFile(document.GetPage(number).OutputFileName))
					{
						for (int frame = 0; frame < tiff.GetFrameCount(FrameDimension.Page); frame++)
						{
							tiff.SelectActiveFrame(FrameDimension.Page, frame);
							MemoryStream png = new MemoryStream();
							tiff.Save(png, ImageFormat.Png);
							using (XImage image = XImage.FromStream(png))
							{
								PdfPage page = pdf.AddPage();
								page.Width = XUnit.FromPoint(0 < tiff.HorizontalResolution ? tiff.Width * 72.0 / tiff.HorizontalResolution : image.PointWidth);
								page.Height = XUnit.FromPoint(0 < tiff.VerticalResolution ? tiff.Height * 72.0 / tiff.VerticalResolution : image.PointHeight);
								using (XGraphics gfx = XGraphics.FromPdfPage(page))
								{
									gfx.DrawImage(image, 0, 0, page.Width.Point, page.Height.Point);
								}
							}
						}
					}
				}
				pdf.SetPdfA();
				pdf.Save(outputFileName);
			}
		}
	}

	public class PdfA1bConverter : PdfConverter
	{
		public PdfA1bConverter() : base("{2b1f36cb-d295-45c4-85cb-11d743dfdbe4}", "PDF/A-1b", "PCM_Pdfa_1b") { }
	}

	public class PdfA1aConverter : PdfConverter
	{
		public PdfA1aConverter() : base("{b8ed3080-72c5-4f2b-976d-3629dd70cd48}", "PDF/A-1a", "PCM_Pdfa_1a") { }
	}
}
