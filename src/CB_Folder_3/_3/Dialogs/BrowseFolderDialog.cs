using System.Windows.Forms;

namespace CB_Folder_3._3.Dialogs
{
	/// <summary>
	/// Shows the server's folder tree from the login folder and returns the chosen folder. A
	/// folder's sub-folders are listed when it is first expanded.
	/// </summary>
	internal class BrowseFolderDialog : DevExpress.XtraEditors.XtraForm
	{
		private readonly CB_Folder.Destination.IDestination m_Dest;
		private string m_Folder;
		private TreeView m_Tree;
		private DevExpress.XtraEditors.SimpleButton btnOK;
		private DevExpress.XtraEditors.SimpleButton btnCancel;

		public BrowseFolderDialog(CB_Folder.Destination.IDestination dest)
		{
			m_Dest= dest;
			InitializeComponent();
			m_Tree.Nodes.Add(Node(dest.CurrentFolder, dest.CurrentFolder));
		}

		/// <summary>
		/// Set: the folder selected when the dialog opens, if it lies under the login folder.
		/// Get: the selected folder's full path.
		/// </summary>
		public string Folder
		{
			get
			{
				return m_Folder;
			}
			set
			{
				m_Folder= value;
			}
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.m_Tree= new TreeView();
			this.btnOK= new DevExpress.XtraEditors.SimpleButton();
			this.btnCancel= new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			//
			// m_Tree
			//
			this.m_Tree.Anchor= AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.m_Tree.HideSelection= false;
			this.m_Tree.Location= new System.Drawing.Point(12, 12);
			this.m_Tree.Size= new System.Drawing.Size(360, 300);
			this.m_Tree.BeforeExpand += new TreeViewCancelEventHandler(this.m_Tree_BeforeExpand);
			this.m_Tree.AfterSelect += new TreeViewEventHandler(this.m_Tree_AfterSelect);
			//
			// btnOK
			//
			this.btnOK.Anchor= AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.DialogResult= DialogResult.OK;
			this.btnOK.Location= new System.Drawing.Point(216, 324);
			this.btnOK.Size= new System.Drawing.Size(75, 23);
			this.btnOK.Text= "OK";
			//
			// btnCancel
			//
			this.btnCancel.Anchor= AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult= DialogResult.Cancel;
			this.btnCancel.Location= new System.Drawing.Point(297, 324);
			this.btnCancel.Size= new System.Drawing.Size(75, 23);
			this.btnCancel.Text= "Cancel";
			//
			// BrowseFolderDialog
			//
			this.AcceptButton= this.btnOK;
			this.CancelButton= this.btnCancel;
			this.ClientSize= new System.Drawing.Size(384, 359);
			this.Controls.Add(this.m_Tree);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox= false;
			this.MaximizeBox= false;
			this.ShowInTaskbar= false;
			this.StartPosition= FormStartPosition.CenterParent;
			this.Text= "Browse for Folder";
			this.Load += new System.EventHandler(this.BrowseFolderDialog_Load);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// A folder's node, with a placeholder child until its sub-folders are listed.
		/// </summary>
		private static TreeNode Node(string name, string path)
		{
			TreeNode node= new TreeNode(name);
			node.Name= name;
			node.Tag= path;
			node.Nodes.Add(new TreeNode());
			return node;
		}

		private void BrowseFolderDialog_Load(object sender, System.EventArgs e)
		{
			// Opens the tree down to the given folder, as far as its names are found.
			TreeNode node= m_Tree.Nodes[0];
			node.Expand();
			string root= ((string)node.Tag).TrimEnd('/');
			if (m_Folder != null && m_Folder.StartsWith(root + "/"))
			{
				foreach (string name in m_Folder.Substring(root.Length).Split(new char[] { '/' }, System.StringSplitOptions.RemoveEmptyEntries))
				{
					if (node.Nodes[name] == null)
					{
						break;
					}
					node= node.Nodes[name];
					node.Expand();
				}
			}
			m_Tree.SelectedNode= node;
		}

		private void m_Tree_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Kept here: the tree may lose its selection once the dialog is closed.
			m_Folder= (string)e.Node.Tag;
		}

		private void m_Tree_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{
			if (e.Node.Nodes.Count != 1 || e.Node.Nodes[0].Tag != null)
			{
				return;
			}
			e.Node.Nodes.Clear();
			try
			{
				string path= (string)e.Node.Tag;
				foreach (string name in m_Dest.ListFolders(path))
				{
					e.Node.Nodes.Add(Node(name, path.TrimEnd('/') + "/" + name));
				}
			}
			catch (System.Exception exc)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message, Text);
			}
		}
	}
}
