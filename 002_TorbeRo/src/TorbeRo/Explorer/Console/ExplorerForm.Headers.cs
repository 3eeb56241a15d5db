using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Explorer.Console.UploadRules;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console
{
    public partial class ExplorerForm
    {
        private void headersMenu_DropDownOpening(object sender, EventArgs e)
        {
            List<StorageItem> items = SelectedItems;
            setHttpHeadersMenuItem.Enabled = items.Count > 0 && !IsCloudRoot && SelectedAccount is S3Storage;
            webUrlMenuItem.Enabled = items.Count > 0 && items.All(item => item is IWebItem);
            uploadRulesMenuItem.Enabled = SelectedAccount is S3Storage;
        }

        private void setHttpHeadersMenuItem_Click(object sender, EventArgs e)
        {
            List<StorageItem> items = SelectedItems;
            using (var dialog = new HttpHeadersDialog())
            {
                dialog.Text = Resources.strSetHttpHeaders;
                dialog.SetDescription(string.Format(Resources.strTypeSetHeaders, string.Join(", ", items.Select(item => item.GetName()))));
                dialog.KeepHeaders = items.Count == 1 && items[0] is AWSFile ? KeepHeadersType.None : KeepHeadersType.kHeaderUserDefined;
                Run(() =>
                {
                    var files = items.OfType<AWSFile>().ToList();
                    files.ForEach(file => file.LoadHeaders());
                    dialog.Headers = files.Count == 0 ? new List<HttpFileHeader>() : files[0].Headers.Values.Where(header => !header.System &&
                        files.All(file => file.Headers.ContainsKey(header.Name) && file.Headers[header.Name].Value == header.Value)).ToList();
                });

                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                var headers = new KeepHttpHeaders(dialog.KeepHeaders);
                dialog.Headers.ForEach(header => headers[header.Name] = header);
                var request = new CommandRequest(items, CommandType.PropertiesSetCommand, new UpdateKeepHttpHeaders(headers));
                request.Queue.QueueCompleted += delegate { BeginInvoke(new Action(() => ShowCommandErrors(request))); };
                CommandExecutor.Instance.RunCommand(AWSCommandFactory.GetInstance(), request, true);
            }
        }

        private void ShowCommandErrors(CommandRequest request)
        {
            QueueItem failed = request.Queue.GetItems().FirstOrDefault(item => item.Command.LastError != null);
            if (failed != null)
                ErrorForm.ShowError(this, failed.Command.LastError.Message, failed.Command.LastError);

            RefreshList();
        }

        private void webUrlMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new WebUrlDialog())
            {
                ((IUrlExporter)dialog).SelectedItems = SelectedItems;
                dialog.GetUrls();
                dialog.ShowDialog(this);
            }
        }

        private void uploadRulesMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new UploadRulesDialog(SelectedAccount))
            {
                dialog.ShowDialog(this);
            }
        }

        private void httpHeadersMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new ContentHeaders())
            {
                dialog.ShowDialog(this);
            }
        }
    }
}
