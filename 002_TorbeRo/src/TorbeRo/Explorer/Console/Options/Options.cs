using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Client;
using TorbeRo.Explorer.Console.Controls.Options;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Options
{
    public class Options : BaseDialog
    {
        public enum OptionsTabs
        {
            General,
            Proxy,
            CopyMove,
            Diagnostic
        }

        private IContainer components;
        private TreeView pagesTree;
        private Panel pagePanel;

        public event ConfigChangedHandler ConfigChanged;

        public Options()
        {
            InitializeComponent();

            AddPage(new GeneralOptions());
            AddPage(new ConnectionOptions());
            AddPage(new CopyMoveOptions());
            AddPage(new DiagnosticOptions());
            AddPage(new StoredSettingsServiceOptions());
            AddPage(new AzureMultipartUploadOptions());
            AddPage(new OneDriveMultipartUploadOptions());

            SelectedTab(OptionsTabs.General);
        }

        public void SelectedTab(OptionsTabs tab)
        {
            pagesTree.SelectedNode = pagesTree.Nodes[(int)tab];
        }

        private void AddPage(BaseOptions page)
        {
            page.Dock = DockStyle.Fill;
            page.PreInit();
            pagesTree.Nodes.Add(new TreeNode(page.Title) { Tag = page });

            var worker = new BackgroundWorker();
            worker.DoWork += page.InitDoWork;
            worker.RunWorkerCompleted += page.InitCompleted;
            worker.RunWorkerAsync();
        }

        private void pagesTree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            pagePanel.Controls.Clear();
            pagePanel.Controls.Add((Control)e.Node.Tag);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            LoggingLevel loggingLevel = OptionsFactory.Factory.Serializer.LoggingOptions.LoggingLevel;
            foreach (TreeNode node in pagesTree.Nodes)
            {
                var page = (IWizardPage)node.Tag;
                if (!page.IsInit || !page.IsChanged)
                    continue;

                string error;
                if (!page.TryGetError(out error))
                {
                    ShowPageError(node, error);
                    return;
                }

                try
                {
                    if (!page.Apply())
                    {
                        ShowPageError(node, null);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    ShowPageError(node, ex.Message);
                    return;
                }
                page.Validate();
            }

            if (OptionsFactory.Factory.Serializer.LoggingOptions.LoggingLevel == LoggingLevel.Fatal && loggingLevel != LoggingLevel.Fatal)
            {
                using (var warning = new LoggingDisabled())
                {
                    if (warning.ShowDialog(this) != DialogResult.OK)
                        OptionsFactory.Factory.Serializer.LoggingOptions.LoggingLevel = loggingLevel;
                }
            }

            OptionsFactory.Factory.SaveSettings(true);

            if (ConfigChanged != null)
                ConfigChanged(this, EventArgs.Empty);
        }

        private void ShowPageError(TreeNode node, string error)
        {
            pagesTree.SelectedNode = node;
            if (!string.IsNullOrEmpty(error))
                MessageBox.Show(this, error, OptionsFactory.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            DialogResult = DialogResult.None;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Options));
            this.pagesTree = new TreeView();
            this.pagePanel = new Panel();
            this.ButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // pagesTree
            // 
            resources.ApplyResources(this.pagesTree, "pagesTree");
            this.pagesTree.FullRowSelect = true;
            this.pagesTree.HideSelection = false;
            this.pagesTree.Name = "pagesTree";
            this.pagesTree.ShowLines = false;
            this.pagesTree.ShowRootLines = false;
            this.pagesTree.AfterSelect += new TreeViewEventHandler(this.pagesTree_AfterSelect);
            // 
            // pagePanel
            // 
            resources.ApplyResources(this.pagePanel, "pagePanel");
            this.pagePanel.Name = "pagePanel";
            // 
            // Options
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pagePanel);
            this.Controls.Add(this.pagesTree);
            this.Name = "Options";
            this.Controls.SetChildIndex(this.pagesTree, 0);
            this.Controls.SetChildIndex(this.pagePanel, 0);
            this.ButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
