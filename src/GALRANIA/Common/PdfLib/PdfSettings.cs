/*
 * Gathers the options for writing a PDF: compliance, passwords and permissions, viewer layout and
 * display choices, document metadata, bookmarks, and file splitting with part naming and custom
 * properties. Every option is a plain field with a default, so a caller can create an instance and
 * change only what differs.
 */
using System;

namespace GALRANIA.Common.PdfLib
{
	internal class PdfSettings
	{

		internal PdfWriter.Compliance Compliance;
		internal Guid Flavour = new Guid("{2b1f36cb-d295-45c4-85cb-11d743dfdbe4}");

		internal string UserPassword = string.Empty;
		internal string OwnerPassword = string.Empty;
		/// <summary>
		/// All eight flags are granted by default, giving a combined value of 1+2+4+8+16+32+64+128
		/// = 255; removing one flag clears only its own bit.
		/// </summary>
		internal Permissions Allowed = Permissions.Print | Permissions.PrintHiRes | Permissions.Copy 
			| Permissions.Change | Permissions.Comment | Permissions.FillForms | Permissions.ContentAccessible
			| Permissions.Assemble;
		
		internal enum PageLayout
		{
			Default = 0,
			SinglePage = 1,
			OneColumn = 2,
			TwoPageLeft =3,
			TwoColumnLeft = 4,
			TwoPageRight = 5,
			TwoColumnRight = 6
		}
		internal PageLayout Layout = PageLayout.SinglePage;


        internal enum Magnification
        {
            Default,
            ActualSize,
            Fit,
            FitHorizontal,
            FitVertical,
            Scale10,
            Scale25,
            Scale50,
            Scale75,
            Scale100
        }
        internal int StartPage = 1;
        internal Magnification Magnify = Magnification.Fit;
        internal bool FullScreen;

        internal bool ResizeToPage;
        internal bool Center;
        internal bool ShowTitle;

        internal string Title = string.Empty;
        internal string Author = string.Empty;
        internal string Subject = string.Empty;
        internal string Keywords = string.Empty;

        /// <summary>
        /// Each value is a separate power of two, so flags combine bitwise without overlapping.
        /// </summary>
        [Flags]
		internal enum Permissions
		{
			Print			 = 1,
			PrintHiRes		 = 2,
			Copy			 = 4,
			Change			 = 8,
			Comment			 = 16,
			FillForms		 = 32,
			ContentAccessible= 64,
			Assemble		 = 128
		}

        internal bool ShowMenuBar = true;
        internal bool ShowToolBars = true;
		internal bool ShowWindowControls = true;

		internal enum Navigation
		{
			None,
			Thumbnails,
			Bookmarks
		}

        internal Navigation Navigate = Navigation.Thumbnails;


        internal string Bookmarks = string.Empty;

		internal string PartName = "_Part_<PartNumberWithZero[3]>_of_<PartCountWithZero[3]>";
		internal bool ClearPartName = true;
		internal bool SplitFile;

		internal int MaximumFileSize = 5000;			// 5M in k
		internal bool UseCustomProperties;
		/// <summary>
		/// Starts as an empty array rather than null, so it can be enumerated without a null check.
		/// </summary>
		internal string[] CustomProperties = new string[0];	// custom properties
	}
}
