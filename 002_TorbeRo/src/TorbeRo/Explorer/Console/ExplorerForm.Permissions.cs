using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Controls;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console
{
    public partial class ExplorerForm
    {
        private void aclMenuItem_Click(object sender, EventArgs e)
        {
            List<StorageItem> items = SelectedItems;
            using (var editor = new AclHorisontal(ProviderRegistry.GetProviderGroup(items[0].GetSettings().CloudType)))
            {
                try
                {
                    editor.SetItems(items);
                }
                catch (Exception ex)
                {
                    ErrorForm.ShowError(this, Resources.strCantReadACL, ex);
                    return;
                }
                if (editor.ShowDialog(this) == DialogResult.OK)
                    RefreshList();
            }
        }

        private void addressBookMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new AddressBookDialog())
            {
                dialog.ShowDialog(this);
            }
        }

        private void securityAssessmentMenuItem_Click(object sender, EventArgs e)
        {
            var audit = new SecurityAccessment { Dock = DockStyle.Fill };
            var window = new Form { Text = Resources.strSecurityAccessment, Icon = Icon, ClientSize = audit.Size, StartPosition = FormStartPosition.CenterParent };
            window.Controls.Add(audit);
            window.FormClosing += delegate { audit.ClearResults(); };
            audit.AssessmentRequested += delegate(object sources, EventArgs args) { AddTab((ReleaseSources)sources); SelectTab(m_tab); };
            window.Show(this);
            audit.SetInstances(SelectedAccount is S3Storage ? SelectedAccount : (object)OptionsFactory.Factory.Instances);
        }
    }
}
