using System;
using System.Collections.Generic;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using PdfSharp.Pdf.Security;

namespace GALRANIA.Common.PdfLib
{
	/// <summary>
	/// Applies the PDF settings to a PDF, the one PdfWriter writes or one a host converter wrote.
	/// </summary>
	internal static class Pdf
	{
		/// <summary>
		/// Opens a host converter's PDF, applies the settings and saves it in place. Either flag
		/// says the host wrote PDF/A, which the saved file then declares again (with the new
		/// document info); otherwise the host's metadata stays as it was.
		/// </summary>
		internal static void Patch(string file, PdfSettings settings, IDictionary<string, string> indexFields, List<Bookmark> bookmarks, bool pdfKxp32, bool pdfA1b)
		{
			using (PdfDocument document = PdfReader.Open(file, PdfDocumentOpenMode.Modify))
			{
				Apply(document, settings, bookmarks, pdfKxp32 || pdfA1b);
				document.Save(file);
			}
		}

		/// <summary>
		/// The PDF/A declaration, document info, viewer options, open action, outlines, and
		/// passwords with permissions (encrypted only when a password is set).
		/// </summary>
		internal static void Apply(PdfDocument document, PdfSettings settings, List<Bookmark> bookmarks, bool pdfA)
		{
			// PDFsharp fails on the viewer preferences of a PDF it reads; all of them are set below.
			document.Internals.Catalog.Elements.Remove("/ViewerPreferences");
			// Declared first, so that the settings below win over what PDF/A sets.
			if (pdfA)
			{
				// Those of a PDF/A that PDFsharp reads would be added a second time.
				document.Internals.Catalog.Elements.Remove("/OutputIntents");
				document.SetPdfA();
			}

			document.Info.Title = settings.Title;
			document.Info.Author = settings.Author;
			document.Info.Subject = settings.Subject;
			document.Info.Keywords = settings.Keywords;

			if (PdfSettings.PageLayout.Default != settings.Layout)
			{
				// The other layouts have PDFsharp's names.
				document.PageLayout = (PdfPageLayout) Enum.Parse(typeof(PdfPageLayout), settings.Layout.ToString());
			}
			if (settings.FullScreen)
			{
				document.PageMode = PdfPageMode.FullScreen;
			}
			else
			{
				document.PageMode = PdfSettings.Navigation.Bookmarks == settings.Navigate ? PdfPageMode.UseOutlines
					: PdfSettings.Navigation.Thumbnails == settings.Navigate ? PdfPageMode.UseThumbs : PdfPageMode.UseNone;
			}
			document.ViewerPreferences.FitWindow = settings.ResizeToPage;
			document.ViewerPreferences.CenterWindow = settings.Center;
			document.ViewerPreferences.DisplayDocTitle = settings.ShowTitle;
			document.ViewerPreferences.HideMenubar = !settings.ShowMenuBar;
			document.ViewerPreferences.HideToolbar = !settings.ShowToolBars;
			document.ViewerPreferences.HideWindowUI = !settings.ShowWindowControls;

			// Opens at the start page, or the last one when the document is shorter.
			PdfArray open = new PdfArray(document);
			open.Elements.Add(document.Pages[Math.Min(settings.StartPage, document.PageCount) - 1].Reference);
			switch (settings.Magnify)
			{
				case PdfSettings.Magnification.Fit:
					open.Elements.Add(new PdfName("/Fit"));
					break;
				case PdfSettings.Magnification.FitHorizontal:
					open.Elements.Add(new PdfName("/FitH"));
					open.Elements.Add(PdfNull.Value);
					break;
				case PdfSettings.Magnification.FitVertical:
					open.Elements.Add(new PdfName("/FitV"));
					open.Elements.Add(PdfNull.Value);
					break;
				default:
					open.Elements.Add(new PdfName("/XYZ"));
					open.Elements.Add(PdfNull.Value);
					open.Elements.Add(PdfNull.Value);
					open.Elements.Add(Zoom(settings.Magnify));
					break;
			}
			document.Internals.Catalog.Elements["/OpenAction"] = open;

			foreach (Bookmark bookmark in bookmarks)
			{
				document.Outlines.Add(bookmark.Title, document.Pages[bookmark.PageIndex]);
			}

			if (0 < settings.UserPassword.Length || 0 < settings.OwnerPassword.Length)
			{
				PdfSecuritySettings security = document.SecuritySettings;
				security.UserPassword = settings.UserPassword;
				security.OwnerPassword = settings.OwnerPassword;
				security.PermitPrint = 0 != (settings.Allowed & PdfSettings.Permissions.Print);
				security.PermitFullQualityPrint = 0 != (settings.Allowed & PdfSettings.Permissions.PrintHiRes);
				security.PermitExtractContent = 0 != (settings.Allowed & PdfSettings.Permissions.Copy);
				security.PermitModifyDocument = 0 != (settings.Allowed & PdfSettings.Permissions.Change);
				security.PermitAnnotations = 0 != (settings.Allowed & PdfSettings.Permissions.Comment);
				security.PermitFormsFill = 0 != (settings.Allowed & PdfSettings.Permissions.FillForms);
				security.PermitAssembleDocument = 0 != (settings.Allowed & PdfSettings.Permissions.Assemble);
			}
		}

		// The zoom of an /XYZ destination; null keeps the viewer's.
		private static PdfItem Zoom(PdfSettings.Magnification magnify)
		{
			switch (magnify)
			{
				case PdfSettings.Magnification.Scale10: return new PdfReal(0.1);
				case PdfSettings.Magnification.Scale25: return new PdfReal(0.25);
				case PdfSettings.Magnification.Scale50: return new PdfReal(0.5);
				case PdfSettings.Magnification.Scale75: return new PdfReal(0.75);
				case PdfSettings.Magnification.ActualSize:
				case PdfSettings.Magnification.Scale100: return new PdfReal(1);
				default: return PdfNull.Value;
			}
		}
	}
}
