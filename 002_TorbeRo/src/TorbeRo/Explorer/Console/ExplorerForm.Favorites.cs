using System;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Controls.TabControl;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console
{
    public partial class ExplorerForm
    {
        private void favoritesMenu_DropDownOpening(object sender, EventArgs e)
        {
            addFavoriteMenuItem.Enabled = CurrentFolder != null;
            while (favoritesMenu.DropDownItems.Count > favoritesMenu.DropDownItems.IndexOf(favoritesSeparator) + 1)
            {
                favoritesMenu.DropDownItems.RemoveAt(favoritesMenu.DropDownItems.Count - 1);
            }
            foreach (Favorite favorite in OptionsFactory.Factory.Favorites.FavoritesCollection)
            {
                favoritesMenu.DropDownItems.Add(new ToolStripMenuItem(favorite.DisplayName, ProviderRegistry.GetIconForKey(favorite.Account), favoriteMenuItem_Click) { Tag = favorite });
            }
            favoritesSeparator.Visible = OptionsFactory.Factory.Favorites.FavoritesCollection.Count > 0;
        }

        private void addFavoriteMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new FavoriteEditDialog())
            {
                dialog.Text = Resources.strAddFavorite;
                dialog.Favorite = new Favorite { DisplayName = CurrentFolder.GetName(), Account = SelectedAccount.ToString(), Path = CurrentFolder.GetFullPath() };
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                OptionsFactory.Factory.Favorites.FavoritesCollection.Add(dialog.Favorite);
                OptionsFactory.Factory.Favorites.Save();
            }
        }

        private void organizeFavoritesMenuItem_Click(object sender, EventArgs e)
        {
            using (var dialog = new FavoritesDialog())
            {
                dialog.ShowDialog(this);
            }
        }

        private void favoriteMenuItem_Click(object sender, EventArgs e)
        {
            var favorite = (Favorite)((ToolStripItem)sender).Tag;
            try
            {
                Cloud account = AdvancedTabControl.GetAccountFromConnectionString(favorite.Account);
                SetFolder(m_pane, account, account.GetFolder(favorite.Path, false));
                if (!string.IsNullOrEmpty(favorite.TargetAccount))
                {
                    Cloud target = AdvancedTabControl.GetAccountFromConnectionString(favorite.TargetAccount);
                    SetFolder(1 - m_pane, target, target.GetFolder(favorite.TargetPath, false));
                }
            }
            catch (Exception ex)
            {
                ErrorForm.ShowError(this, ex.Message, ex);
            }
            RefreshPane(0);
            RefreshPane(1);
        }
    }
}
