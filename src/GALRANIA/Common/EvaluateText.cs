using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace GALRANIA.Common
{
	/// <summary>
	/// Helpers for the placeholder menus of the name and content text boxes.
	/// </summary>
	internal static class EvaluateText
	{
		/// <summary>
		/// Puts the clicked item's placeholder at the caret, over any selection, and leaves the
		/// caret after it.
		/// </summary>
		internal static void UpdateText(TextEdit textEdit, BarItem item)
		{
			string placeholder = (string) item.Tag;
			int start = textEdit.SelectionStart;
			textEdit.SelectedText = placeholder;
			textEdit.Select(start + placeholder.Length, 0);
			textEdit.Focus();
		}

		/// <summary>
		/// Shows the highlighted item's hint with the bar manager's tool tips; no link hides it.
		/// </summary>
		internal static void ToolTip(BarManager manager, BarItemLink link)
		{
			if (null == link)
			{
				manager.ToolTipController.HideHint();
			}
			else
			{
				manager.ToolTipController.ShowHint(link.Item.Hint, Cursor.Position);
			}
		}
	}
}
