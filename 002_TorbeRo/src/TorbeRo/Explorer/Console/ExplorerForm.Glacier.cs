using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.S3Client.Glacier.Jobs;
using TorbeRo.S3Client.S3;

namespace TorbeRo.Explorer.Console
{
    public partial class ExplorerForm
    {
        private GlacierVault SelectedVault
        {
            get { return SelectedItem as GlacierVault ?? CurrentFolder as GlacierVault; }
        }

        private static string GetJobText(AWSArchiveJob job)
        {
            return string.Format(Resources.strGlacierJobLine, job.GetArchiveId() == null ? GlacierJobTypes.InventoryRetrieval.ToString() : GlacierJobTypes.ArchiveRetrieval + " " + job.GetArchiveId(), job.GetCreationDate().ToLocalTime(), job.GetStatus());
        }

        private void copyToGlacierMenuItem_Click(object sender, EventArgs e)
        {
            List<StorageItem> files = SelectedItems.Where(item => item is StorageFile).ToList();
            StorageFolder source = CurrentFolder;
            using (var dialog = new CopyToGlacier())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                Run(() =>
                {
                    StorageFolder vault = dialog.SelectedAccount.GetFolder(dialog.TrimmedName, false);
                    string prefix = dialog.PrefixText.Trim().Trim('/');
                    var parameters = new CopyParameters();
                    parameters.FillParameters(new GlacierSpecificRequestParameters { DescriptionPrefix = prefix.Length == 0 ? prefix : prefix + "/" });
                    CommandExecutor.Instance.RunCommand(OptionsFactory.Factory.GetCommandFactory(CommandType.Copy, source, vault), new CommandRequest(files, CommandType.Copy, source, vault, parameters), true);
                });
            }
        }

        private void getInventoryMenuItem_Click(object sender, EventArgs e)
        {
            GlacierVault vault = SelectedVault;
            CommandExecutor.Instance.RunCommand(OptionsFactory.Factory.GetCommandFactory(CommandType.GlacierInventory, vault, null), new CommandRequest(new List<StorageItem> { vault }, CommandType.GlacierInventory, null), true);
        }

        private void jobStatusMenuItem_Click(object sender, EventArgs e)
        {
            GlacierVault vault = SelectedVault;
            Run(() =>
            {
                List<string> lines = vault.GetJobs(GlacierJobTypes.InventoryRetrieval).Concat(vault.GetJobs(GlacierJobTypes.ArchiveRetrieval)).Select(GetJobText).ToList();
                MessageBox.Show(this, lines.Count == 0 ? string.Format(Resources.strGlacierNoJobs, vault.GetName()) : string.Join(Environment.NewLine, lines), vault.GetName());
            });
        }

        private void restoreMenuItem_Click(object sender, EventArgs e)
        {
            StorageItem archive = SelectedItem;
            CommandExecutor.Instance.RunCommand(OptionsFactory.Factory.GetCommandFactory(CommandType.RestoreGlacierFile, archive, null), new CommandRequest(new List<StorageItem> { archive }, CommandType.RestoreGlacierFile, null), true);
        }

        private void retrieveMenuItem_Click(object sender, EventArgs e)
        {
            var archive = (GlacierArchive)SelectedItem;
            Run(() =>
            {
                AWSArchiveJob job = archive.GetRetrievalJob();
                if (job == null || job.GetStatus() != GlacierJobStatus.Succeeded)
                {
                    MessageBox.Show(this, job == null ? string.Format(Resources.strGlacierNoRetrievalJob, archive.GetName()) : GetJobText(job), Resources.strRetrievalStatus);
                    return;
                }

                using (var dialog = new FolderBrowserDialog())
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                        return;

                    StorageFolder target = OptionsFactory.Factory.Instances.OfType<FileSystem>().First().GetFolder(dialog.SelectedPath, true);
                    CommandExecutor.Instance.RunCommand(OptionsFactory.Factory.GetCommandFactory(CommandType.DownloadFile, archive, target), new CommandRequest(new List<StorageItem> { archive }, CommandType.Copy, archive.Parent, target, null), true);
                }
            });
        }

        private void retrievalPoliciesMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new GlacierRetrievalPolicies())
            {
                dialog.ShowDialog(this);
            }
        }
    }
}
