using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TorbeRo.Base.Options;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Options.Command.QueueSerialization2;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console
{
    public partial class ExplorerForm
    {
        private readonly HashSet<CommandQueue> m_watched = new HashSet<CommandQueue>();

        private void fileMenu_DropDownClosed(object sender, EventArgs e)
        {
            copyMenuItem.Enabled = moveMenuItem.Enabled = copyToMenuItem.Enabled = true;
        }

        private void copyMenuItem_Click(object sender, EventArgs e)
        {
            Transfer(CommandType.Copy, m_folders[1 - m_pane]);
        }

        private void moveMenuItem_Click(object sender, EventArgs e)
        {
            Transfer(CommandType.Move, m_folders[1 - m_pane]);
        }

        private void copyToMenuItem_Click(object sender, EventArgs e)
        {
            int target = m_accounts[1 - m_pane].SelectedAccount == null ? m_pane : 1 - m_pane;
            if (SelectedItems.Count == 0 || m_accounts[target].SelectedAccount == null)
                return;

            using (var dialog = new BrowseFolder())
            {
                dialog.FillTreeByFolder(m_accounts[target].SelectedAccount, m_folders[target]);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Transfer(CommandType.Copy, dialog.SelectedFolder);
            }
        }

        private void Transfer(CommandType type, StorageFolder destination)
        {
            List<StorageItem> items = SelectedItems;
            if (items.Count == 0 || destination == null)
                return;

            if (destination is AccountRoot)
            {
                MessageBox.Show(this, Resources.strCantCopyToRoot, OptionsFactory.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (!OptionsFactory.Factory.Serializer.GeneralOptions.DontAksBeforeCopyMove)
            {
                string question = items.Count == 1
                    ? string.Format(type == CommandType.Copy ? Resources.strQuestionCopy : Resources.strQuestionMove, items[0].GetName(), destination.GetFullPath())
                    : string.Format(type == CommandType.Copy ? Resources.strQuestionMultiCopy : Resources.strQuestionMultiMove, items.Count);
                bool dontAsk;
                if (MessageBoxDontAskAgain.ShowWithDontAskAgain(this, question, out dontAsk) != DialogResult.Yes)
                    return;

                OptionsFactory.Factory.Serializer.GeneralOptions.DontAksBeforeCopyMove = dontAsk;
            }

            var parameters = new CopyParameters();
            parameters.FillRules(OptionsFactory.Factory.UploadRules.Rules);
            var request = new CommandRequest(items, type, CurrentFolder, destination, parameters);
            request.AskOverwrite = file => AskOverwrite(request, file);
            RunCommand(request);
        }

        private bool AskOverwrite(CommandRequest request, StorageFile file)
        {
            bool overwrite = false;
            Invoke(new MethodInvoker(() =>
            {
                bool dontAsk;
                overwrite = MessageBoxDontAskAgain.ShowWithDontAskAgain(this, file.GetFullPath() + Environment.NewLine + Resources.strWouldYouLikeToOverwrite, out dontAsk) == DialogResult.Yes;
                if (dontAsk)
                    request.OverwriteAction = overwrite ? OverwriteAction.AlwaysOverwrite : OverwriteAction.AlwaysSkip;
            }));
            return overwrite;
        }

        private void RunCommand(CommandEventArgs request)
        {
            Watch(request.Queue);
            CommandExecutor.Instance.RunCommand(new DefaultCommandFactory(), request, false);
            UpdateStatus();
        }

        private void Watch(CommandQueue queue)
        {
            if (!m_watched.Add(queue))
                return;

            queue.StatusChanged += delegate { Post(UpdateStatus); };
            queue.QueueCompleted += delegate { Post(QueueCompleted); };
        }

        private void Post(MethodInvoker action)
        {
            if (IsHandleCreated && !IsDisposed)
                BeginInvoke(action);
        }

        private void QueueCompleted()
        {
            UpdateStatus();
            RefreshPane(0);
            RefreshPane(1);
        }

        private void UpdateStatus()
        {
            int ok = 0, errors = 0, pending = 0, skipped = 0;
            foreach (QueueItem item in CommandExecutor.Instance.GetQueues().SelectMany(queue => queue.GetItems()))
            {
                switch (item.Status)
                {
                    case CommandQueue.QueueItemStatus.Success:
                        ok++;
                        break;
                    case CommandQueue.QueueItemStatus.Fail:
                        errors++;
                        break;
                    case CommandQueue.QueueItemStatus.Pending:
                    case CommandQueue.QueueItemStatus.Processing:
                        pending++;
                        break;
                    default:
                        skipped++;
                        break;
                }
            }
            statusTab.OkCount = ok;
            statusTab.ErrorCount = errors;
            statusTab.PendingCount = pending;
            statusTab.SkippedCount = skipped;
            statusTab.Visible = ok + errors + pending + skipped > 0;
            tabStrip.Invalidate();
            if (queuePanel.Visible)
                FillQueue();
        }

        private void ShowQueue()
        {
            foreach (ToolStripItem item in tabStrip.Items)
            {
                ((ToolStripButton)item).Checked = item == statusTab;
            }
            splitContainer.Visible = false;
            queuePanel.Visible = true;
            FillQueue();
        }

        private void CloseStatus()
        {
            CommandExecutor.Instance.RemoveCompleted();
            UpdateStatus();
            if (queuePanel.Visible)
                SelectTab(m_tab);
        }

        private void FillQueue()
        {
            queueListView.BeginUpdate();
            queueListView.Items.Clear();
            foreach (QueueItem item in CommandExecutor.Instance.GetQueues().SelectMany(queue => queue.GetItems()))
            {
                CopyInfo copy = item.Command.GetCopyInfo();
                queueListView.Items.Add(new ListViewItem(new[]
                {
                    item.Command.CommandType.ToString(),
                    item.Command.SourceToString(),
                    copy == null ? string.Empty : copy.Destination.GetFullPath(),
                    item.Status.ToString(),
                    item.Command.LastError == null ? string.Empty : item.Command.LastError.Message
                }) { Tag = item });
            }
            queueListView.EndUpdate();
            queueListView_SelectedIndexChanged(queueListView, EventArgs.Empty);
        }

        private void queueListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            QueueItem item = queueListView.SelectedItems.Count == 1 ? (QueueItem)queueListView.SelectedItems[0].Tag : null;
            queueErrorLabel.Visible = item != null && item.Command.LastError != null;
            if (queueErrorLabel.Visible)
                queueErrorLabel.Caption = item.Command.LastError.Message;
        }

        private void ExplorerForm_Shown(object sender, EventArgs e)
        {
            QueueSerializer queue = QueueSerializer.Load(OptionsFactory.PathToConfigQueue);
            QueueSerializer2 queue2 = QueueSerializer2.Load(OptionsFactory.PathToConfigQueue2);
            File.Delete(OptionsFactory.PathToConfigQueue);
            File.Delete(OptionsFactory.PathToConfigQueue2);
            int count = (queue == null ? 0 : queue.Queues.Sum(item => item.Commands.Count)) + (queue2 == null ? 0 : queue2.Queues.Sum(item => item.QueueItems.Count));
            if (count == 0 || MessageBox.Show(this, string.Format(Resources.strQuestionResumeQueue, count), OptionsFactory.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            if (queue != null)
            {
                Exception error = null;
                using (var upgrade = new RepositoryUpgradeWaitForm())
                {
                    ThreadPool.QueueUserWorkItem(state =>
                    {
                        try
                        {
                            QueueSerializer.SetQueueSerializer(CommandExecutor.Instance, queue);
                        }
                        catch (Exception ex)
                        {
                            error = ex;
                        }
                        finally
                        {
                            upgrade.ReleaseWaiter();
                        }
                    });
                    upgrade.ShowDialog(this);
                }
                if (error != null)
                    ErrorForm.ShowError(this, error.Message, error);
            }
            if (queue2 != null)
            {
                var cancel = new CancelToken();
                using (var restoring = new RestoringCommandQueueWaitForm(() => QueueSerializer2.SetQueueSerializer(CommandExecutor.Instance, queue2, cancel), cancel))
                {
                    restoring.ShowDialog(this);
                    if (restoring.Error != null)
                        ErrorForm.ShowError(this, restoring.Error.Message, restoring.Error);
                }
            }
            foreach (CommandQueue restored in CommandExecutor.Instance.GetQueues())
            {
                Watch(restored);
            }
            ShowQueue();
            UpdateStatus();
        }

        private void ExplorerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveTabs();
            OptionsFactory.Factory.SaveSettings(false);
            CommandExecutor.Instance.RemoveCompleted();
            if (CommandExecutor.Instance.GetQueues().Count > 0)
                OptionsFactory.Factory.SaveQueue();
        }
    }
}
