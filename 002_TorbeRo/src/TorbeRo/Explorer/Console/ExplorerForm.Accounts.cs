using System;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Options;

namespace TorbeRo.Explorer.Console
{
    public partial class ExplorerForm
    {
        private void accountsMenu_DropDownOpening(object sender, EventArgs e)
        {
            addExternalBucketMenuItem.Enabled = accountComboBox.SelectedAccount != null && accountComboBox.SelectedAccount.GetSettings() is S3Settings;
        }

        private void accountRegistrationMenuItem_Click(object sender, EventArgs e)
        {
            Cloud account = accountComboBox.SelectedAccount;
            using (var dialog = new AccountRegistration())
            {
                dialog.ShowDialog(this);
            }
            LoadAccounts();
            accountComboBox.SelectedAccount = account;
            if (accountComboBox.SelectedAccount != account)
                Run(() => m_folder = null);
        }

        private void addExternalBucketMenuItem_Click(object sender, EventArgs e)
        {
            Cloud account = accountComboBox.SelectedAccount;
            var settings = (S3Settings)account.GetSettings();
            using (var dialog = new AddS3ExternalBucket())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                settings.ExternalBuckets.Add(dialog.BucketName);
                if (dialog.RequesterPays)
                    settings.RequesterPaysBuckets.Add(dialog.BucketName);
            }
            OptionsFactory.Factory.SaveSettings(false);
            Run(() => m_folder = account.GetRoot());
        }
    }
}
