// Stand-in for the DevExpress controls (namespace DevExpress.XtraEditors.Mask), written on
// System.Windows.Forms: the mask settings a text editor keeps. The mask is not enforced.
namespace DevExpress.XtraEditors.Mask
{
	public enum MaskType
	{
		None,
		Numeric
	}

	public class MaskProperties
	{
		public MaskType MaskType { get; set; }
		public string EditMask { get; set; }
	}
}
