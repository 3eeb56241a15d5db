using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options.UploadRules;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.UploadRules
{
    /// <summary>
    /// The buckets an upload rule applies to
    /// </summary>
    public class TargetControl : UserControl
    {
        private IContainer components;
        private CloudAccount m_account;
        private GroupBox gbTarget;
        private RadioButton rbAny;
        private RadioButton rbThese;
        private RadioButton rbExcept;
        private TextBox txtBuckets;
        private Button btnSelect;
        private ContextMenuStrip menuBuckets;

        public event EventHandler ChangedEvent;

        public TargetControl()
        {
            InitializeComponent();
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BucketFilter BucketFilter
        {
            get
            {
                var filter = new BucketFilter();
                filter.FilterType = rbThese.Checked ? BucketSelection.INCLUDES : rbExcept.Checked ? BucketSelection.EXCLUDES : BucketSelection.ALL;
                if (filter.FilterType != BucketSelection.ALL)
                {
                    foreach (string name in txtBuckets.Text.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        if (name.Trim().Length > 0)
                            filter.Buckets.Add(name.Trim());
                    }
                }
                return filter;
            }
            set
            {
                rbThese.Checked = value.FilterType == BucketSelection.INCLUDES;
                rbExcept.Checked = value.FilterType == BucketSelection.EXCLUDES;
                rbAny.Checked = !rbThese.Checked && !rbExcept.Checked;
                txtBuckets.Text = string.Join("; ", value.Buckets.ToArray());
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CloudAccount Account
        {
            set
            {
                m_account = value;
                ProviderDefinition provider;
                if (value == null || !ProviderRegistry.GetProviders().TryGetValue(value.GetSettings().CloudType, out provider))
                    return;

                rbAny.Text = provider.GetUploadToAnyText() ?? rbAny.Text;
                rbThese.Text = provider.GetUploadToTheseText() ?? rbThese.Text;
                rbExcept.Text = provider.GetUploadExceptTheseText() ?? rbExcept.Text;
            }
        }

        public bool HasRules
        {
            get { return rbAny.Checked || BucketFilter.Buckets.Count > 0; }
        }

        [DefaultValue(true)]
        public bool ButtonVisible
        {
            get { return btnSelect.Visible; }
            set { btnSelect.Visible = value; }
        }

        public int GetBucketFilterHeight()
        {
            return gbTarget.Height;
        }

        private void OnChanged(object sender, EventArgs e)
        {
            txtBuckets.Enabled = btnSelect.Enabled = !rbAny.Checked;
            if (ChangedEvent != null)
                ChangedEvent(this, EventArgs.Empty);
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            menuBuckets.Items.Clear();
            try
            {
                foreach (StorageFolder bucket in m_account.GetRoot().GetFolders())
                {
                    menuBuckets.Items.Add(bucket.GetName(), null, OnBucketClick);
                }
            }
            catch (Exception ex)
            {
                ErrorForm.ShowError(this, ex.Message, ex);
                return;
            }
            menuBuckets.Show(btnSelect, 0, btnSelect.Height);
        }

        private void OnBucketClick(object sender, EventArgs e)
        {
            var buckets = new List<string>(BucketFilter.Buckets);
            if (!buckets.Contains(((ToolStripItem)sender).Text))
                buckets.Add(((ToolStripItem)sender).Text);

            txtBuckets.Text = string.Join("; ", buckets.ToArray());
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
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TargetControl));
            this.gbTarget = new System.Windows.Forms.GroupBox();
            this.rbAny = new System.Windows.Forms.RadioButton();
            this.rbThese = new System.Windows.Forms.RadioButton();
            this.rbExcept = new System.Windows.Forms.RadioButton();
            this.txtBuckets = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.menuBuckets = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.gbTarget.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbTarget
            // 
            resources.ApplyResources(this.gbTarget, "gbTarget");
            this.gbTarget.Controls.Add(this.rbAny);
            this.gbTarget.Controls.Add(this.rbThese);
            this.gbTarget.Controls.Add(this.rbExcept);
            this.gbTarget.Controls.Add(this.txtBuckets);
            this.gbTarget.Controls.Add(this.btnSelect);
            this.gbTarget.Name = "gbTarget";
            this.gbTarget.TabStop = false;
            // 
            // rbAny
            // 
            resources.ApplyResources(this.rbAny, "rbAny");
            this.rbAny.Checked = true;
            this.rbAny.Name = "rbAny";
            this.rbAny.TabStop = true;
            this.rbAny.UseVisualStyleBackColor = true;
            this.rbAny.CheckedChanged += new System.EventHandler(this.OnChanged);
            // 
            // rbThese
            // 
            resources.ApplyResources(this.rbThese, "rbThese");
            this.rbThese.Name = "rbThese";
            this.rbThese.UseVisualStyleBackColor = true;
            this.rbThese.CheckedChanged += new System.EventHandler(this.OnChanged);
            // 
            // rbExcept
            // 
            resources.ApplyResources(this.rbExcept, "rbExcept");
            this.rbExcept.Name = "rbExcept";
            this.rbExcept.UseVisualStyleBackColor = true;
            this.rbExcept.CheckedChanged += new System.EventHandler(this.OnChanged);
            // 
            // txtBuckets
            // 
            resources.ApplyResources(this.txtBuckets, "txtBuckets");
            this.txtBuckets.Enabled = false;
            this.txtBuckets.Name = "txtBuckets";
            this.txtBuckets.TextChanged += new System.EventHandler(this.OnChanged);
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Enabled = false;
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // menuBuckets
            // 
            this.menuBuckets.Name = "menuBuckets";
            // 
            // TargetControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.gbTarget);
            this.Name = "TargetControl";
            this.gbTarget.ResumeLayout(false);
            this.gbTarget.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
