using System;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.IAM;

namespace TorbeRo.Explorer.Console
{
    public partial class ExplorerForm
    {
        private void iamMenu_DropDownOpening(object sender, EventArgs e)
        {
            iamMenuItem.Enabled = policyWizardMenuItem.Enabled = createRoleMenuItem.Enabled = SelectedAccount is S3Storage && SelectedAccount.GetSettings().CloudType == Base.CloudType.S3;
        }

        private void iamMenuItem_Click(object sender, EventArgs e)
        {
            using (var manager = new AccessManager())
            {
                Run(() => manager.Account = SelectedAccount);
                manager.ShowDialog(this);
            }
        }

        private void policyWizardMenuItem_Click(object sender, EventArgs e)
        {
            new PolicyWizard().ShowDialog(this);
        }

        private void createRoleMenuItem_Click(object sender, EventArgs e)
        {
            new CreateRoleWizard().ShowDialog(this);
        }
    }
}
