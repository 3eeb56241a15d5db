using System;
using System.Windows.Forms;
using TorbeRo.Client.IO;

namespace TorbeRo.Explorer.Console.Controls
{
    public class BrowserTree : TreeView
    {
        private FolderItem m_selectedFolder;

        public BrowserTree()
        {
            HideSelection = false;
        }

        public event EventHandler SelectedPathChanged;

        public string StrRetrievingData { get; set; }

        public string StrProductName { get; set; }

        public bool Valid
        {
            get { return SelectedFolder != null && !(SelectedFolder is AccountRoot); }
        }

        public FolderItem SelectedFolder
        {
            get { return m_selectedFolder; }
            set { SelectedPath = value == null ? string.Empty : value.GetFullPath(); }
        }

        public string SelectedPath
        {
            get { return SelectedFolder == null ? string.Empty : SelectedFolder.GetFullPath(); }
            set { SelectedNode = Find(Nodes, value); }
        }

        public void Fill(CloudAccount storage, string path)
        {
            Fill(storage.GetRoot(), path);
            Nodes[0].Text = storage.ToString();
        }

        public void Fill(FolderItem root, string path)
        {
            Nodes.Clear();
            TreeNode node = AddNode(Nodes, root);
            while (node != null)
            {
                SelectedNode = node;
                node.Expand();
                TreeNode next = null;
                foreach (TreeNode child in node.Nodes)
                {
                    string childPath = child.Tag == null ? null : ((FolderItem)child.Tag).GetFullPath();
                    if (childPath != null && (path == childPath || path.StartsWith(childPath.TrimEnd('/', '\\') + "/") || path.StartsWith(childPath.TrimEnd('/', '\\') + "\\")))
                        next = child;
                }
                node = next;
            }
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            base.OnBeforeExpand(e);
            if (e.Node.Nodes.Count != 1 || e.Node.Nodes[0].Tag != null)
                return;

            e.Node.Nodes.Clear();
            try
            {
                foreach (FolderItem folder in ((FolderItem)e.Node.Tag).GetFolders())
                {
                    AddNode(e.Node.Nodes, folder);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, StrProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            m_selectedFolder = e.Node == null ? null : (FolderItem)e.Node.Tag;
            if (SelectedPathChanged != null)
                SelectedPathChanged(this, EventArgs.Empty);
        }

        private TreeNode AddNode(TreeNodeCollection nodes, FolderItem folder)
        {
            TreeNode node = nodes.Add(folder.GetDisplayName());
            node.Tag = folder;
            node.Nodes.Add(StrRetrievingData);
            return node;
        }

        private static TreeNode Find(TreeNodeCollection nodes, string path)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Tag != null && ((FolderItem)node.Tag).GetFullPath() == path)
                    return node;

                TreeNode found = Find(node.Nodes, path);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
