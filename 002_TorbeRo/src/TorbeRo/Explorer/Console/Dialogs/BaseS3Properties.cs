/*
 * Base property dialog for cloud items whose hooks are empty here, for derived dialogs to fill in.
 * Assigning Items stores the list and then calls ApplyItems and InvalidateAll in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Localization;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class BaseS3Properties : BaseProperties
    {
        protected List<CloudItem> items;
        private IContainer components;

        public BaseS3Properties()
        {
            InitializeComponent();
        }

        public List<CloudItem> Items
        {
            get { return items; }
            set
            {
                // A null or empty list is ignored, so Items keeps its previous value and no hook
                // runs.
                if (value != null && value.Count > 0)
                {
                    items = value;

                    ApplyItems(value);
                    InvalidateAll();
                }
            }
        }

        /// <summary>
        /// Called before InvalidateAll, so overrides can refresh controls from the values they set
        /// here.
        /// </summary>
        protected virtual void ApplyItems(List<CloudItem> predefinedOptions)
        {

        }

        protected override void InvalidateAll()
        {

        }

        public override void SelectTab(PropertyContext context)
        {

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseS3Properties));
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlCustom
            // 
            this.tabControl.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlCustom_Deselecting);
            // 
            // BaseS3Properties
            // 
            resources.ApplyResources(this, StringTable.CachedString7());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = StringTable.BaseS3PropertiesName();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
