/*
 * The exporters' setup dialogs build themselves from this base. InitializeDialog has to run first
 * because it sets ClientSize and creates btnOK, and both the row helpers and CheckOnOK depend on
 * them. Subclasses then add rows at chosen tops: captions sit at x=12, and editors start at x=120
 * and stretch to 12 pixels from the right edge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace CB_Folder.CB_Exporter {

	/// <summary>
	/// What the exporters' dialogs share: a fixed dialog laid out in rows of a caption and an
	/// editor, with OK and Cancel at the bottom right.
	/// </summary>
	internal class ExporterDialog : XtraForm {

		protected SimpleButton btnOK;
		protected SimpleButton btnCancel;

		protected void InitializeDialog(string caption, int width, int height) {
			Text= caption;
			FormBorderStyle= FormBorderStyle.FixedDialog;
			MaximizeBox= MinimizeBox= ShowInTaskbar= false;
			StartPosition= FormStartPosition.CenterParent;
			ClientSize= new Size(width, height);

			// The buttons are placed from the bottom-right corner. At width 460, OK sits at x=292
			// and Cancel at x=373, 6 pixels apart and 35 above the bottom.
			btnOK= new SimpleButton { Text= "OK", DialogResult= DialogResult.OK, Location= new Point(width - 168, height - 35), Size= new Size(75, 23) };
			btnCancel= new SimpleButton { Text= "Cancel", DialogResult= DialogResult.Cancel, Location= new Point(width - 87, height - 35), Size= new Size(75, 23) };
			Controls.AddRange(new Control[] { btnOK, btnCancel });
			// Enter presses OK and Esc presses Cancel.
			AcceptButton= btnOK;
			CancelButton= btnCancel;
		}

		/// <summary>
		/// OK closes the dialog only when the check passes; otherwise it shows the message.
		/// </summary>
		protected void CheckOnOK(Func<string> check) {
			// Without this line, OK would close the form before the check ran. Now the form's
			// DialogResult is set only when the check returns null; any other string is shown and
			// the dialog stays open.
			btnOK.DialogResult= DialogResult.None;
			btnOK.Click+= (sender, e) => {
				string message= check();
				if (null == message) {
					DialogResult= DialogResult.OK;
				} else {
					XtraMessageBox.Show(message, Text);
				}
			};
		}

		protected void AddCaption(string text, int top) {
			// The caption is lowered 3 pixels so it lines up with the text of the editor beside
			// it.
			Controls.Add(new LabelControl { Text= text, Location= new Point(12, top + 3) });
		}

		protected TextEdit AddText(string caption, int top) {
			AddCaption(caption, top);
			// For a 400-wide dialog, the box runs from x=120 to x=388.
			TextEdit text= new TextEdit { Location= new Point(120, top), Size= new Size(ClientSize.Width - 132, 20) };
			Controls.Add(text);
			return text;
		}

		protected ComboBoxEdit AddCombo(string caption, int top, params object[] items) {
			AddCaption(caption, top);
			ComboBoxEdit combo= new ComboBoxEdit { Location= new Point(120, top), Size= new Size(ClientSize.Width - 132, 20) };
			// The user can only pick one of the listed items, not type text.
			combo.Properties.TextEditStyle= TextEditStyles.DisableTextEditor;
			combo.Properties.Items.AddRange(items);
			Controls.Add(combo);
			return combo;
		}

		protected CheckEdit AddCheck(string caption, int left, int top) {
			// The width is fixed at 215, so the two columns ProtectedDialog places 218 apart do
			// not overlap.
			CheckEdit check= new CheckEdit { Location= new Point(left, top), Size= new Size(215, 20) };
			check.Properties.Caption= caption;
			Controls.Add(check);
			return check;
		}
	}
}
