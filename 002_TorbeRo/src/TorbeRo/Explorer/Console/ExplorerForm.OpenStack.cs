using System;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Base;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.OpenStackClient.OracleCloud;

namespace TorbeRo.Explorer.Console
{
    public partial class ExplorerForm
    {
        private void newContainerMenuItem_Click(object sender, EventArgs e)
        {
            var account = (ContainerSource)SelectedAccount;
            using (NewOpenStackContainer dialog = account.GetSettings().CloudType == CloudType.Oracle ? new NewOpenStackContainerInArchive()
                : account.GetRegions(null).Count() > 1 ? new NewOpenStackContainerInRegion(account) : new NewOpenStackContainer())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                var inRegion = dialog as NewOpenStackContainerInRegion;
                var inArchive = dialog as NewOpenStackContainerInArchive;
                Run(() => account.CreateContainer(dialog.EnteredName, inRegion == null ? null : inRegion.SelectedContainerName, inArchive == null ? ContainerType.Standard : inArchive.GetContainerType()));
            }
        }

        private void publicPrivateMenuItem_Click(object sender, EventArgs e)
        {
            var container = (OpenStackContainerInfo)SelectedItem;
            using (var dialog = new PublicPrivateSettings { OpenStackContainer = container })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK && dialog.IsPublic != container.IsPublic)
                    Run(() => container.SetPublic(dialog.IsPublic));
            }
        }
    }
}
