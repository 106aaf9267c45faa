// Stand-in for the DevExpress controls (namespace DevExpress.XtraTreeList.Nodes), written on
// System.Windows.Forms. The project only names this namespace in a `using` line and uses none of
// its types; a namespace exists only when it holds a type, hence the one placeholder below.
namespace DevExpress.XtraTreeList.Nodes
{
	internal static class NamespacePlaceholder
	{
	}
}
