/*
 * Shows a dialog listing the configured cloud accounts whose settings mark them as Azure, each
 * drawn with an icon from the provider image list, and exposes the chosen one through
 * SelectedAccount. The constructor builds the controls before FillCombo fills accountList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Base;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;
using Localization;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class SelectAccount : BaseDialog
    {
        private IContainer components;
        private Label Label1;
        protected WheelSafeComboBox accountList;

        public SelectAccount()
        {
           InitializeComponent();

           FillCombo();
        }

        private void FillCombo()
        {
            accountList.SetImageList(ProviderRegistry.GetSmallImageList());

            accountList.Items.Clear();
            // Instances must be a List<Cloud> for this cast to succeed; accounts with null
            // settings are skipped.
            foreach(var item in (List<Cloud>)OptionsFactory.Factory.Instances)
            {
                if (item.GetSettings() != null && item.GetSettings().CloudType == CloudType.Azure)
                {
                    // The icon is found by using the cloud type's name as the image key.
                    accountList.AddItem(item, ProviderRegistry.GetSmallImageList().Images.IndexOfKey(item.GetSettings().CloudType.ToString()));
                }
            }

            // With no Azure accounts nothing is selected, so SelectedAccount returns null.
            if(accountList.Items.Count>0)
                accountList.SelectedIndex = 0;
        }

        public Cloud SelectedAccount { get { return (Cloud)accountList.SelectedItem; } }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectAccount));
            this.Label1 = new System.Windows.Forms.Label();
            this.accountList = new WheelSafeComboBox();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, StringTable.GetString434());
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, StringTable.GetString435());
            // 
            // bottomLine
            // 
            resources.ApplyResources(this.bottomLine, StringTable.GetString436());
            // 
            // Label1
            // 
            resources.ApplyResources(this.Label1, StringTable.CachedString9());
            this.Label1.Name = StringTable.CachedString9();
            // 
            // accountList
            // 
            this.accountList.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.accountList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.accountList.FormattingEnabled = true;
            resources.ApplyResources(this.accountList, StringTable.GetAccountListKey());
            this.accountList.Name = StringTable.GetAccountListKey();
            // 
            // SelectAccount
            // 
            resources.ApplyResources(this, StringTable.CachedString7());
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.accountList);
            this.Controls.Add(this.Label1);
            this.Name = StringTable.GetFormName();
            this.Controls.SetChildIndex(this.Label1, 0);
            this.Controls.SetChildIndex(this.accountList, 0);
            this.ResumeLayout(false);

        }
    }
}
