using System;
using TorbeRo.Client.Command;
using TorbeRo.Explorer.Console.Dialogs;

namespace TorbeRo.Explorer.Console
{
    public partial class ExplorerForm
    {
        private void syncFoldersMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new SyncFolder())
            {
                dialog.ShowDialog(this);
            }
            foreach (CommandQueue queue in CommandExecutor.Instance.GetQueues())
            {
                Watch(queue);
            }
            QueueCompleted();
        }
    }
}
