using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Localization;
using TorbeRo.Explorer.Console.Dialogs;

namespace TorbeRo.Explorer.Console.PolicyEditor
{
    public class SpecifyResource : LinesDialog
    {
        private IContainer components;
        private ComboBox cbSuggestions;
        private Button btnAdd;

        public SpecifyResource()
        {
            InitializeComponent();
        }

        public List<string> list
        {
            get { return Lines.ToList(); }
            set { Lines = value.ToArray(); }
        }

        public List<string> S3Buckets
        {
            set { AddService(value.SelectMany(bucket => new[] { string.Format(StringTable.GetString392(), "aws", bucket), string.Format(StringTable.GetString393(), "aws", bucket) }).ToList()); }
        }

        public void AddService(List<string> resources)
        {
            cbSuggestions.Items.AddRange(resources.ToArray());
            if (cbSuggestions.SelectedIndex < 0 && cbSuggestions.Items.Count > 0)
            {
                cbSuggestions.SelectedIndex = 0;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (cbSuggestions.Text.Trim().Length > 0)
            {
                Lines = Lines.Concat(new[] { cbSuggestions.Text.Trim() }).ToArray();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpecifyResource));
            this.cbSuggestions = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "titleLabel");
            // 
            // txtLines
            // 
            resources.ApplyResources(this.txtLines, "txtLines");
            // 
            // cbSuggestions
            // 
            resources.ApplyResources(this.cbSuggestions, "cbSuggestions");
            this.cbSuggestions.Name = "cbSuggestions";
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // SpecifyResource
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.cbSuggestions);
            this.Controls.Add(this.btnAdd);
            this.Name = "SpecifyResource";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
