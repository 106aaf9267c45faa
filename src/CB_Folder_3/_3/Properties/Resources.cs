using System.Drawing;

namespace CB_Folder_3._3.Properties
{
	/// <summary>
	/// The images the dialogs show.
	/// </summary>
	internal class Resources
	{
		/// <summary>
		/// Blank 16x16 placeholder for the info icon beside a tooltip.
		/// </summary>
		internal static readonly Image Info = new Bitmap(16, 16);
	}
}
