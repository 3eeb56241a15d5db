/*
 * Welcome page that extends WelcomeWithAccount with a link label and a description in a table
 * layout, below the inherited account selector and title. Clicking the link opens a localized
 * target with the shell's default handler.
 */
using System;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Wizard.Policy
{
    public class WelcomeCreateRole : TorbeRo.Explorer.Console.Wizard.Base.WelcomeWithAccount
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label _description;
        private System.Windows.Forms.LinkLabel _link;

        public WelcomeCreateRole()
        {
            this.InitializeComponent();
        }

        private void _linlLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passes the localized string to Process.Start; no exception handling surrounds the
            // call here.
            System.Diagnostics.Process.Start(Localization.StringTable.GetString574());
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomeCreateRole));
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._link = new System.Windows.Forms.LinkLabel();
            this._description = new System.Windows.Forms.Label();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // accountComboBox
            // 
            resources.ApplyResources(this.accountComboBox, Localization.StringTable.GetString523());
            // 
            // lblAccount
            // 
            resources.ApplyResources(this.lblAccount, Localization.StringTable.GetString623());
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, Localization.StringTable.CachedString9());
            this.lblTitle.Text = global::TorbeRo.Explorer.Console.Properties.Resources.strEnabledDescription;
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, Localization.StringTable.CachedString10());
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, Localization.StringTable.GetString571());
            this.tableLayoutPanel.Controls.Add(this._link, 0, 0);
            this.tableLayoutPanel.Controls.Add(this._description, 0, 1);
            this.tableLayoutPanel.Name = Localization.StringTable.GetString571();
            // 
            // _link
            // 
            resources.ApplyResources(this._link, Localization.StringTable.GetString625());
            this._link.Name = Localization.StringTable.GetString625();
            this._link.TabStop = true;
            this._link.UseCompatibleTextRendering = true;
            this._link.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._linlLabel_LinkClicked);
            // 
            // _description
            // 
            resources.ApplyResources(this._description, Localization.StringTable.GetString626());
            this.tableLayoutPanel.SetColumnSpan(this._description, 3);
            this._description.Name = Localization.StringTable.GetString626();
            // 
            // WelcomeCreateRole
            // 
            resources.ApplyResources(this, Localization.StringTable.CachedString7());
            this.Controls.Add(this.tableLayoutPanel);
            this.Description = global::TorbeRo.Explorer.Console.Properties.Resources.strEnabledDescription;
            this.Name = Localization.StringTable.GetString627();
            this.Controls.SetChildIndex(this.tableLayoutPanel, 0);
            this.Controls.SetChildIndex(this.lblDescription, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.lblAccount, 0);
            this.Controls.SetChildIndex(this.accountComboBox, 0);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
