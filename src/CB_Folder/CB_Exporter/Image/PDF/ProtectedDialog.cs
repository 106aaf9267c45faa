/*
 * This dialog edits a user and an owner password, both masked, and a grid of permission boxes. The
 * Allowed property turns the boxes into PdfSettings.Permissions bits and back.
 */
using System;

using DevExpress.XtraEditors;
using GALRANIA.Common.PdfLib;

namespace CB_Folder.CB_Exporter.Image.PDF {

	/// <summary>
	/// The passwords and permissions of a protected PDF.
	/// </summary>
	internal class ProtectedDialog : ExporterDialog {

		private TextEdit txtUserPassword;
		private TextEdit txtOwnerPassword;
		// One box per PdfSettings.Permissions flag, lowest bit first.
		private CheckEdit[] chkAllowed;

		/// <summary>
		/// There are eight captions, so eight boxes for bits 0 to 7, and their order must match the
		/// flag bits.
		/// </summary>
		private static readonly string[] s_Permissions= { "Print", "Print in high resolution", "Copy", "Change", "Comment", "Fill in forms", "Extract for accessibility", "Assemble" };

		internal ProtectedDialog() {
			InitializeDialog("PDF - Password Protected", 460, 230);
			txtUserPassword= AddText("User password", 12);
			txtUserPassword.Properties.PasswordChar= '*';
			txtOwnerPassword= AddText("Owner password", 38);
			txtOwnerPassword.Properties.PasswordChar= '*';

			chkAllowed= new CheckEdit[s_Permissions.Length];
			for (int i= 0; i < s_Permissions.Length; i++) {
				// The boxes go in two columns, one pair per row. For i=5, the box is at left 230
				// and top 122.
				chkAllowed[i]= AddCheck(s_Permissions[i], 12 + (i % 2) * 218, 74 + (i / 2) * 24);
			}
		}

		internal string UserPassword {
			get { return txtUserPassword.Text; }
			set { txtUserPassword.Text= value; }
		}

		internal string OwnerPassword {
			get { return txtOwnerPassword.Text; }
			set { txtOwnerPassword.Text= value; }
		}

		internal PdfSettings.Permissions Allowed {
			get {
				int allowed= 0;
				for (int i= 0; i < chkAllowed.Length; i++) {
					if (chkAllowed[i].Checked) {
						// Box i sets bit 1<<i. With Print and Copy checked, the value is 1|4 = 5.
						allowed|= 1 << i;
					}
				}
				return (PdfSettings.Permissions) allowed;
			}
			set {
				for (int i= 0; i < chkAllowed.Length; i++) {
					// Bits above the eighth have no box, so a later get does not return them.
					chkAllowed[i].Checked= 0 != ((int) value & (1 << i));
				}
			}
		}
	}
}
