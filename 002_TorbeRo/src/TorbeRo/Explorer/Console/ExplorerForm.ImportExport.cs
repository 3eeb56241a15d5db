using System;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Dialogs;

namespace TorbeRo.Explorer.Console
{
    public partial class ExplorerForm
    {
        private void importExportMenu_DropDownOpening(object sender, EventArgs e)
        {
            importExportMenuItem.Enabled = SelectedAccount is S3Storage && SelectedAccount.GetSettings().CloudType == Base.CloudType.S3;
        }

        private void importExportMenuItem_Click(object sender, EventArgs e)
        {
            using (var jobs = new ImportExportJobs())
            {
                jobs.Account = (S3Storage)SelectedAccount;
                jobs.ShowDialog(this);
            }
        }
    }
}
