using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Client.Compare;

namespace TorbeRo.Explorer.Console.Controls
{
    public class FilterForSync : UserControl
    {
        private IContainer components;
        private GroupBox gbFilter;
        private RadioButton rbAllFiles;
        private RadioButton rbInclude;
        private RadioButton rbExclude;
        private TextBox txtFilter;

        public FilterForSync()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SyncFilter FileFilter
        {
            get
            {
                var filter = new SyncFilter();
                filter.FilterType = rbInclude.Checked ? FilterTypes.IncludeItems : rbExclude.Checked ? FilterTypes.ExcludeItems : FilterTypes.None;
                if (filter.FilterType != FilterTypes.None)
                    filter.Filters.AddRange(txtFilter.Text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));

                return filter;
            }
            set
            {
                rbInclude.Checked = value.FilterType == FilterTypes.IncludeItems;
                rbExclude.Checked = value.FilterType == FilterTypes.ExcludeItems;
                rbAllFiles.Checked = value.FilterType == FilterTypes.None;
                txtFilter.Text = string.Join(";", value.Filters.ToArray());
            }
        }

        public bool FilterVisible
        {
            set { rbInclude.Visible = rbExclude.Visible = txtFilter.Visible = value; }
        }

        public bool GroupVisible
        {
            set { gbFilter.Visible = value; }
        }

        [DefaultValue(false)]
        public bool TmVisible { get; set; }

        [DefaultValue(false)]
        public bool RestoreData { get; set; }

        private void rbFilter_CheckedChanged(object sender, EventArgs e)
        {
            txtFilter.Enabled = !rbAllFiles.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FilterForSync));
            this.gbFilter = new System.Windows.Forms.GroupBox();
            this.rbAllFiles = new System.Windows.Forms.RadioButton();
            this.rbInclude = new System.Windows.Forms.RadioButton();
            this.rbExclude = new System.Windows.Forms.RadioButton();
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.gbFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbFilter
            // 
            resources.ApplyResources(this.gbFilter, "gbFilter");
            this.gbFilter.Controls.Add(this.rbAllFiles);
            this.gbFilter.Controls.Add(this.rbInclude);
            this.gbFilter.Controls.Add(this.rbExclude);
            this.gbFilter.Controls.Add(this.txtFilter);
            this.gbFilter.Name = "gbFilter";
            this.gbFilter.TabStop = false;
            // 
            // rbAllFiles
            // 
            resources.ApplyResources(this.rbAllFiles, "rbAllFiles");
            this.rbAllFiles.Checked = true;
            this.rbAllFiles.Name = "rbAllFiles";
            this.rbAllFiles.TabStop = true;
            this.rbAllFiles.UseVisualStyleBackColor = true;
            this.rbAllFiles.CheckedChanged += new System.EventHandler(this.rbFilter_CheckedChanged);
            // 
            // rbInclude
            // 
            resources.ApplyResources(this.rbInclude, "rbInclude");
            this.rbInclude.Name = "rbInclude";
            this.rbInclude.UseVisualStyleBackColor = true;
            // 
            // rbExclude
            // 
            resources.ApplyResources(this.rbExclude, "rbExclude");
            this.rbExclude.Name = "rbExclude";
            this.rbExclude.UseVisualStyleBackColor = true;
            // 
            // txtFilter
            // 
            resources.ApplyResources(this.txtFilter, "txtFilter");
            this.txtFilter.Enabled = false;
            this.txtFilter.Name = "txtFilter";
            // 
            // FilterForSync
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbFilter);
            this.Name = "FilterForSync";
            this.gbFilter.ResumeLayout(false);
            this.gbFilter.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
