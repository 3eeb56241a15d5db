/*
 * Extends the new-container dialog with a region picker for a provider. The provider constructor
 * rejects null, then Init asks the provider for its region codes and display names, and
 * FillRegions loads them into the combo box and selects the first. Callers read the chosen code
 * through SelectedContainerName.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Client.IO;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class NewOpenStackContainerInRegion : NewOpenStackContainer
    {
        #region Init

        /// <summary>
        /// Set only by the provider constructor; the parameterless constructor leaves it null and
        /// loads no regions.
        /// </summary>
        private ContainerSource provider;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelRegions;
        private System.Windows.Forms.ComboBox comboBoxRegions;

        public string SelectedContainerName
        {
            get
            {
                // Null when no item is selected, as happens when the provider reports no regions.
                if (null == comboBoxRegions.SelectedItem)
                    return null;
                // Returns the item's code, which Init fills from GetRegions, not the display text
                // shown in the list.
                return ((ContainerItem)comboBoxRegions.SelectedItem).containerName;
            }
        }

        private List<ContainerItem> regions = new List<ContainerItem>();

        public NewOpenStackContainerInRegion()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Caller must assure the provider is initialized
        /// </summary>
        /// <param name="provider">Cloud provider</param>
        public NewOpenStackContainerInRegion(ContainerSource provider)
            : this()
        {
            if (null == provider)
                throw new ArgumentNullException("provider");

            this.provider = provider;

            Init();
        }

        /// <summary>
        /// Collect regions
        /// </summary>
        private void Init()
        {
            // GetRegions is called with null, and each code is paired with the display name the
            // provider gives for it.
            foreach (string item in provider.GetRegions(null))
                regions.Add(new ContainerItem(item, provider.GetRegionDisplayName(item)));

            FillRegions();            
        }

        private void FillRegions()
        {
            comboBoxRegions.Items.Clear();
            comboBoxRegions.Items.AddRange(regions.ToArray());

            if (comboBoxRegions.Items.Count > 0)
                comboBoxRegions.SelectedIndex = 0;

            // With fewer than two regions there is nothing to choose, so the picker and its label
            // are hidden; a single region is still selected above and returned by
            // SelectedContainerName.
            if (comboBoxRegions.Items.Count < 2)
            {
                comboBoxRegions.Visible = false;
                labelRegions.Visible = false;
            }
        }
        #endregion

        #region Create containers

        
        /// <summary>
        /// containers
        /// </summary>
        private class ContainerItem
        {
            public string containerName;
            public string displayName;

            /// <summary>
            /// The code is kept for SelectedContainerName and the description for display, since
            /// ToString supplies the text the combo box shows.
            /// </summary>
            public ContainerItem(string code, string description)
            {
                containerName = code;
                displayName = description;
            }

            public override string ToString()
            {
                return displayName;
            }

        }
        #endregion
        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TorbeRo.Explorer.Console.Dialogs.NewOpenStackContainerInRegion));
            this.labelRegions = new System.Windows.Forms.Label();
            this.comboBoxRegions = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // OkButton
            // 
            resources.ApplyResources(this.OkButton, "btnOK");
            // 
            // CancelButton
            // 
            resources.ApplyResources(this.CancelButton, "btnCancel");
            // 
            // labelRegions
            // 
            resources.ApplyResources(this.labelRegions, "labelRegions");
            this.labelRegions.Name = "labelRegions";
            // 
            // comboBoxRegions
            // 
            this.comboBoxRegions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxRegions, "comboBoxRegions");
            this.comboBoxRegions.Name = "comboBoxRegions";
            // 
            // NewOpenStackContainerInRegion
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxRegions);
            this.Controls.Add(this.labelRegions);
            this.Name = "NewOpenStackContainerInRegion";
            this.Controls.SetChildIndex(this.labelRegions, 0);
            this.Controls.SetChildIndex(this.comboBoxRegions, 0);
            this.Controls.SetChildIndex(this.OkButton, 0);
            this.Controls.SetChildIndex(this.CancelButton, 0);
            this.Controls.SetChildIndex(this.FolderNameLabel, 0);
            this.Controls.SetChildIndex(this.NameTextBox, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

    }
}
