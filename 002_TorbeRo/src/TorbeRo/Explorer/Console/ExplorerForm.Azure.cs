using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.AzureClient.Command;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Controls.Options;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console
{
    public partial class ExplorerForm
    {
        private void azureMenu_DropDownOpening(object sender, EventArgs e)
        {
            newBucketMenuItem.Enabled |= IsCloudRoot && SelectedAccount is AzureStorage;
            containerAccessMenuItem.Enabled = SelectedItem is AzureContainer;
        }

        private void NewAzureContainer()
        {
            var storage = (AzureStorage)SelectedAccount;
            using (var dialog = new NewBucket(ViewState.Collapsed) { CloudInstance = storage })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Run(() => storage.CreateContainer(dialog.EnteredName, dialog.ACL));
            }
        }

        private void containerAccessMenuItem_Click(object sender, EventArgs e)
        {
            var page = new ContainerAclOptions();
            page.SetLoader(SelectedItem);
            ShowPage(page);
        }

        private void storageAnalyticsMenuItem_Click(object sender, EventArgs e)
        {
            var page = new AzureMetricsOptions();
            using (var dialog = new SelectAccount())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK || dialog.SelectedAccount == null)
                    return;

                page.SetAccount((AzureStorage)dialog.SelectedAccount);
            }
            ShowPage(page);
        }

        private void ShowPage(BaseOptions page)
        {
            using (var dialog = new BaseDialog())
            {
                dialog.Text = page.Title;
                dialog.ClientSize = new Size(page.Width, page.Height + dialog.ClientSize.Height);
                page.Dock = DockStyle.Fill;
                dialog.Controls.Add(page);
                page.BringToFront();
                page.PreInit();
                var worker = new BackgroundWorker();
                worker.DoWork += page.InitDoWork;
                worker.RunWorkerCompleted += page.InitCompleted;
                worker.RunWorkerAsync();
                if (dialog.ShowDialog(this) != DialogResult.OK || !page.IsInit || !page.IsChanged || !page.Apply())
                    return;

                ClientCommand request = page.GetNextPage();
                request.Queue.QueueCompleted += delegate { BeginInvoke(new Action(() => ShowCommandErrors(request))); };
                CommandExecutor.Instance.RunCommand(AzureCommandFactory.GetInstance(), request, true);
            }
        }
    }
}
