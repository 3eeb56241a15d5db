using System;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Dialogs;

namespace TorbeRo.Explorer.Console
{
    public partial class ExplorerForm
    {
        private UpdateChecker m_updateChecker;

        public ToolStripMenuItem NewVersionNotification => newVersionMenuItem;

        private void helpMenuItem_Click(object sender, EventArgs e)
        {
            HelpLauncher.ShowHelp(this);
        }

        private void registerMenuItem_Click(object sender, EventArgs e)
        {
            using (var activation = DisplayTextFormatter.CreateActivationDialog())
            {
                activation.ShowDialog(this);
            }
        }

        private void buyMenuItem_Click(object sender, EventArgs e)
        {
            DateTime? expiration = LicenseManager2<ProductLicense>.ExpirationDate;
            BuyProduct.ShowPurchase(this, expiration.HasValue ? Math.Max(0, (expiration.Value - DateTime.Now).Days) : 0);
        }

        private void reportIssueMenuItem_Click(object sender, EventArgs e)
        {
            Diagnostic.ShowReport(this);
        }

        private void checkForUpdatesMenuItem_Click(object sender, EventArgs e)
        {
            m_updateChecker.CheckForUpdates(false);
        }
    }
}
