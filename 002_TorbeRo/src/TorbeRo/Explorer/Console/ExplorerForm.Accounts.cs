using System;
using System.Windows.Forms;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Options;

namespace TorbeRo.Explorer.Console
{
    public partial class ExplorerForm
    {
        private void accountsMenu_DropDownOpening(object sender, EventArgs e)
        {
            addExternalBucketMenuItem.Enabled = SelectedAccount != null && SelectedAccount.GetSettings() is S3Settings && CurrentFolder != null && CurrentFolder.Parent == null;
        }

        private void accountRegistrationMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new AccountRegistration())
            {
                dialog.ShowDialog(this);
            }
            LoadAccounts();
            if (SelectedAccount == null)
                OnAccountChanged(this, EventArgs.Empty);
        }

        private void addExternalBucketMenuItem_Click(object sender, EventArgs e)
        {
            var settings = (S3Settings)SelectedAccount.GetSettings();
            using (var dialog = new AddS3ExternalBucket())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                settings.ExternalBuckets.Add(dialog.BucketName);
                if (dialog.RequesterPays)
                    settings.RequesterPaysBuckets.Add(dialog.BucketName);
            }
            OptionsFactory.Factory.SaveSettings(false);
            RefreshList();
        }
    }
}
