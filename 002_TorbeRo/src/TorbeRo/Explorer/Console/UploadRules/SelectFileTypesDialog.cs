using System.ComponentModel;
using TorbeRo.Client.Compare;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.UploadRules
{
    /// <summary>
    /// Select the files of an upload rule
    /// </summary>
    public class SelectFileTypesDialog : BaseDialog
    {
        private IContainer components;
        private FilterForSync filterForSync;

        public SelectFileTypesDialog()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SyncFilter FileFilter
        {
            get { return filterForSync.FileFilter; }
            set { filterForSync.FileFilter = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectFileTypesDialog));
            this.filterForSync = new TorbeRo.Explorer.Console.Controls.FilterForSync();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // bottomLine
            // 
            resources.ApplyResources(this.bottomLine, "bottomLine");
            // 
            // filterForSync
            // 
            resources.ApplyResources(this.filterForSync, "filterForSync");
            this.filterForSync.Name = "filterForSync";
            // 
            // SelectFileTypesDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.filterForSync);
            this.Name = "SelectFileTypesDialog";
            this.Controls.SetChildIndex(this.filterForSync, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
