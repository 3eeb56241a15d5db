using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Dialogs;

namespace TorbeRo.Explorer.Console.Controls
{
    public class SelectBucketAndPath : UserControl
    {
        private CloudAccount m_account;
        private EventHandler m_pathLoaded;
        private EventHandler m_selectionChanged;
        private IContainer components = null;
        private TextBox txtPath;
        private Button btnBrowse;

        public SelectBucketAndPath()
        {
            InitializeComponent();
        }

        [DefaultValue(false)]
        public bool AllowEmptyInput { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string BucketPathString
        {
            get { return txtPath.Text; }
            set { txtPath.Text = value; }
        }

        public void SetOptions(CloudAccount account)
        {
            m_account = account;
            btnBrowse.Enabled = account != null;
            if (m_pathLoaded != null)
            {
                m_pathLoaded(this, EventArgs.Empty);
            }
        }

        public void SetDefaultBucket()
        {
            if (m_account != null && txtPath.Text.Length == 0)
            {
                txtPath.Text = m_account.GetRoot().GetFolders().Select(bucket => bucket.GetName()).FirstOrDefault() ?? string.Empty;
            }
        }

        public void SetBusy(bool busy)
        {
            UseWaitCursor = busy;
        }

        public void AddPathLoaded(EventHandler handler)
        {
            m_pathLoaded += handler;
        }

        public void AddSelectionChanged(EventHandler handler)
        {
            m_selectionChanged += handler;
        }

        private void txtPath_TextChanged(object sender, EventArgs e)
        {
            if (m_selectionChanged != null)
            {
                m_selectionChanged(this, e);
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (var dialog = new SelectBuckets())
            {
                dialog.CloudAccount = m_account;
                if (dialog.ShowDialog(this) == DialogResult.OK && dialog.GetSelectedBuckets().Count > 0)
                {
                    txtPath.Text = dialog.GetSelectedBuckets()[0].GetName();
                }
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectBucketAndPath));
            this.txtPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtPath
            // 
            resources.ApplyResources(this.txtPath, "txtPath");
            this.txtPath.Name = "txtPath";
            this.txtPath.TextChanged += new System.EventHandler(this.txtPath_TextChanged);
            // 
            // btnBrowse
            // 
            resources.ApplyResources(this.btnBrowse, "btnBrowse");
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // SelectBucketAndPath
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtPath);
            this.Name = "SelectBucketAndPath";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
