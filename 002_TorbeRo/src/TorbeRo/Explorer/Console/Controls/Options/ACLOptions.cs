using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Controls.Options
{
    public class ACLOptions : BaseOptions
    {
        private IContainer components;
        private Label lblDescription;
        private Button btnEditAcl;

        private List<CloudItem> m_items;

        public ACLOptions()
        {
            InitializeComponent();
        }

        public bool IsOptions { get; set; }

        public void InitControls(List<CloudItem> items)
        {
            m_items = items;
        }

        private void btnEditAcl_Click(object sender, EventArgs e)
        {
            using (var editor = new AclHorisontal(ProviderRegistry.GetProviderGroup(m_items[0].GetSettings().CloudType)))
            {
                try
                {
                    editor.SetItems(m_items);
                }
                catch (Exception ex)
                {
                    ErrorForm.ShowError(FindForm(), Resources.strCantReadACL, ex);
                    return;
                }
                editor.ShowDialog(FindForm());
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ACLOptions));
            this.lblDescription = new Label();
            this.btnEditAcl = new Button();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // btnEditAcl
            // 
            resources.ApplyResources(this.btnEditAcl, "btnEditAcl");
            this.btnEditAcl.Name = "btnEditAcl";
            this.btnEditAcl.UseVisualStyleBackColor = true;
            this.btnEditAcl.Click += new EventHandler(this.btnEditAcl_Click);
            // 
            // ACLOptions
            // 
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnEditAcl);
            resources.ApplyResources(this, "$this");
            this.Name = "ACLOptions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
