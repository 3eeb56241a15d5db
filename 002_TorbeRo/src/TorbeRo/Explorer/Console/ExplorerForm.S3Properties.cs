using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Dialogs;

namespace TorbeRo.Explorer.Console
{
    public partial class ExplorerForm
    {
        private void propertiesMenu_DropDownOpening(object sender, EventArgs e)
        {
            List<StorageItem> items = SelectedItems;
            bool s3Items = SelectedAccount is S3Storage && items.Count > 0 && items.All(item => item is AWSFolder || item is S3File);
            propertiesMenuItem.Enabled = s3Items || SelectedAccount is AzureStorage && items.Count > 0 && items.All(item => item is AzureFolder || item is AzureFile);
            lifecycleRulesMenuItem.Enabled = SelectedItem is S3Bucket;
            objectLockMenuItem.Enabled = s3Items && items.All(item => item is S3File);
            restoreStorageClassMenuItem.Enabled = s3Items && !IsCloudRoot;
        }

        private void propertiesMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new S3Properties())
            {
                dialog.Items = SelectedItems;
                dialog.ShowDialog(this);
            }
        }

        private void lifecycleRulesMenuItem_Click(object sender, EventArgs e)
        {
            if (SelectedAccount is GoogleStorage)
            {
                ShowGoogleLifecycleRules();
                return;
            }

            using (var dialog = new ObjectExpiration())
            {
                dialog.S3Bucket = new BucketNode((S3Storage)SelectedAccount, SelectedItem.GetName());
                dialog.ShowDialog(this);
            }
        }

        private void objectLockMenuItem_Click(object sender, EventArgs e)
        {
            List<S3File> files = SelectedItems.Cast<S3File>().ToList();
            ObjectLockRetention retention = null;
            Run(() => retention = files[0].GetRetention());
            using (var dialog = new ObjectLockRetentionDialog(retention, retention != null))
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Run(() => files.ForEach(file => file.SetRetention(dialog.GetLockMode(), dialog.GetRetainUntil())));
            }
        }

        private void restoreStorageClassMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new RestoreFromGlacierStorageClassDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                var request = new CommandRequest(SelectedItems, CommandType.RestoreFromGlacierStorageClass, dialog.GetDurationInDays());
                request.Queue.QueueCompleted += delegate { BeginInvoke(new Action(() => ShowCommandErrors(request))); };
                CommandExecutor.Instance.RunCommand(AWSCommandFactory.GetInstance(), request, true);
            }
        }
    }
}
