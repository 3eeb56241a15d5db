using System;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.CloudFront;

namespace TorbeRo.Explorer.Console
{
    public partial class ExplorerForm
    {
        private void toolsMenu_DropDownOpening(object sender, EventArgs e)
        {
            cloudFrontMenuItem.Enabled = SelectedAccount is S3Storage && SelectedAccount.GetSettings().CloudType == Base.CloudType.S3;
        }

        private void cloudFrontMenuItem_Click(object sender, EventArgs e)
        {
            using (var manager = new CloudFrontManager())
            {
                Run(() => manager.Account = SelectedAccount);
                manager.ShowDialog(this);
            }
        }
    }
}
