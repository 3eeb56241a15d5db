using System;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Controls;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console
{
    public partial class ExplorerForm
    {
        private void optionsMenuItem_Click(object sender, EventArgs e)
        {
            using (var options = new Options.Options())
            {
                options.ConfigChanged += delegate { RefreshList(); };
                options.ShowDialog(this);
            }
        }

        private void masterPasswordMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new BaseDialog())
            {
                var password = new SpecifySettingsEncryptionPassword { Dock = DockStyle.Fill };
                dialog.Text = OptionsFactory.ProductName;
                dialog.ClientSize = new Size(password.Width * 5 / 4, password.Height);
                dialog.Controls.Add(password);
                password.BringToFront();
                if (OptionsFactory.Factory.Serializer.GeneralOptions.UseMasterPassword)
                    password.Editor.Reset();

                dialog.FormClosing += delegate (object s, FormClosingEventArgs args)
                {
                    if (dialog.DialogResult == DialogResult.OK && !password.Editor.PasswordsMatch())
                    {
                        MessageBox.Show(dialog, Resources.strPasswordsDoNotMatch, dialog.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        args.Cancel = true;
                    }
                };
                if (dialog.ShowDialog(this) != DialogResult.OK || !password.Editor.IsPasswordSet())
                    return;

                OptionsFactory.Factory.Serializer.SetMasterPassword(password.Editor.GetConfirmText());
                OptionsFactory.Factory.SaveSettings(true);
            }
        }

        private void exportSettingsMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new ExportSettings())
            {
                dialog.ShowDialog(this);
            }
        }

        private void importSettingsMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new ImportSettings())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    LoadAccounts();
            }
        }
    }
}
