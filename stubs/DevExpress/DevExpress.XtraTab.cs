// Stand-in for the DevExpress controls (namespace DevExpress.XtraTab), written on
// System.Windows.Forms: a tab control whose pages show their Text as the tab caption.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
	public class XtraTabControl : TabControl, ISupportInitialize
	{
		public XtraTabPage SelectedTabPage
		{
			get { return SelectedTab as XtraTabPage; }
			set { SelectedTab= value; }
		}

		void ISupportInitialize.BeginInit() { }
		void ISupportInitialize.EndInit() { }
	}

	public class XtraTabPage : TabPage
	{
	}
}
