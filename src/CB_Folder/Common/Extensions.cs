using System.Windows.Forms;

using DevExpress.XtraEditors;

namespace CB_Folder.Common.Extensions
{
	internal static class Extensions
	{
		/// <summary>
		/// The checked items as bits: bit i is set when item i is checked.
		/// </summary>
		internal static int ListChecked(this CheckedComboBoxEdit list)
		{
			int result = 0;
			for (int i = 0; i < list.Properties.Items.Count; ++i)
			{
				if (CheckState.Checked == list.Properties.Items[i].CheckState)
				{
					result |= 1 << i;
				}
			}
			return result;
		}

		/// <summary>
		/// Checks item i when bit i is set, and unchecks it otherwise.
		/// </summary>
		internal static void CheckList(this CheckedComboBoxEdit list, int value)
		{
			for (int i = 0; i < list.Properties.Items.Count; ++i)
			{
				list.Properties.Items[i].CheckState = (0 != (value & (1 << i))) ? CheckState.Checked : CheckState.Unchecked;
			}
		}
	}
}
