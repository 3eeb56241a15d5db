using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Controls
{
    public class PolicySettingsTab : SettingsTab
    {
        private IContainer components;

        public PolicySettingsTab()
        {
            InitializeComponent();
            ImageList iList = new ImageList();
            iList.ImageSize = new Size(32, 32);
            iList.ColorDepth = ColorDepth.Depth32Bit;
            iList.Images.Add(Properties.Resources.policy_32);
            iList.Images.Add(Properties.Resources.add_policy);
            this.settingsList.LargeImageList = iList;
        }

        protected override void RemoveSettingsFromFactory(ISettings setting)
        {
            // remove from settings collection
            ((List<PolicySettings>)OptionsFactory.Factory.Policies.SettingsCollection).Remove((PolicySettings)setting);

            OptionsFactory.Factory.Policies.Save();
        }

        protected override void EditSettings(ISettings item, ListViewItem lvItem)
        {
            EditForm.SetSettings(item);

            if (EditForm.ShowDialog(this) == DialogResult.OK)
            {
                if (EditForm.IsEditMode())
                {
                    var setting = (PolicySettings)EditForm.GetSettings();

                    // update listview item info
                    lvItem.Text = setting.Name;

                    lvItem.ImageIndex = GetImageIndex(setting);

                    // update settings;
                    item.PopulateFrom(setting);

                    OptionsFactory.Factory.Policies.Save();
                }
                else
                {
                    var setting = (PolicySettings)EditForm.GetSettings();

                    AddSettingsItem(setting);

                    // add to settings collection
                    ((List<PolicySettings>)OptionsFactory.Factory.Policies.SettingsCollection).Add(setting);
                    OptionsFactory.Factory.Policies.Save();
                }
            }
        }

        public virtual void LoadSettings(IList list)
        {
            settingsList.Items.Add(Properties.Resources.strNewPolicy, 1);
            foreach (ISettings setting in list)
            {
                AddSettingsItem(setting);
            }
        }
        #region Component Designer generated code

        ///<summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(PolicySettingsTab));
            SuspendLayout();
            // 
            // PolicySettingsTab
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "PolicySettingsTab";
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion

        protected override int GetImageIndex(ISettings settings)
        {
            return 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
