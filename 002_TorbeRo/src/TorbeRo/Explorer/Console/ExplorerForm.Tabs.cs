using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Localization;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Controls.TabControl;
using TorbeRo.Explorer.Console.Options;

namespace TorbeRo.Explorer.Console
{
    public partial class ExplorerForm
    {
        private static readonly Image s_noAccount = new Bitmap(RoundedToolButton.DefaultImageWidth, RoundedToolButton.DefaultImageHeight);
        private TabItem2 m_tab;
        private bool m_loadingTab;

        private void LoadTabs()
        {
            tabStrip.Renderer = new TabRenderer();
            newTabItem.TooltipPrefix = StringTable.AddTabText();
            newTabItem.TabId = StringTable.GetNewTabId();
            foreach (TabItem item in OptionsFactory.Factory.Serializer.TabItems)
            {
                AddTab(new ReleaseSources
                {
                    primaryPolicy = AdvancedTabControl.GetAccountFromConnectionString(item.LeftTab),
                    primaryStore = GetFolder(item.LeftTab, item.LeftPath),
                    secondaryPolicy = AdvancedTabControl.GetAccountFromConnectionString(item.RightTab),
                    secondaryStore = GetFolder(item.RightTab, item.RightPath)
                });
            }
            if (m_tab == null)
                AddTab(new ReleaseSources());
            SelectTab(tabStrip.Items.OfType<TabItem2>().First());
        }

        private static StorageFolder GetFolder(string account, string path)
        {
            Cloud cloud = AdvancedTabControl.GetAccountFromConnectionString(account);
            if (cloud == null)
                return null;

            if (string.IsNullOrEmpty(path))
                return cloud.GetRoot();

            return cloud.GetFolder(cloud is FileSystem && !System.IO.Path.IsPathRooted(path) ? System.IO.Path.DirectorySeparatorChar + path : path, true);
        }

        private void AddTab(ReleaseSources sources)
        {
            m_tab = new TabItem2 { TabMenu = sources };
            ShowPlaces();
            m_tab.Click += tab_Click;
            tabStrip.Items.Insert(tabStrip.Items.IndexOf(newTabItem), m_tab);
        }

        private void SelectTab(TabItem2 tab)
        {
            m_tab = tab;
            foreach (ToolStripItem item in tabStrip.Items)
            {
                ((ToolStripButton)item).Checked = item == tab;
            }
            queuePanel.Visible = false;
            splitContainer.Visible = true;

            SetFolder(0, tab.TabMenu.primaryPolicy, tab.TabMenu.primaryStore);
            SetFolder(1, tab.TabMenu.secondaryPolicy, tab.TabMenu.secondaryStore);
            RefreshPane(0);
            RefreshPane(1);
        }

        private void SetFolder(int pane, Cloud account, StorageFolder folder)
        {
            m_loadingTab = true;
            try
            {
                m_accounts[pane].SelectedAccount = account;
            }
            finally
            {
                m_loadingTab = false;
            }
            account = m_accounts[pane].SelectedAccount;
            m_folders[pane] = folder ?? (account == null ? null : account.GetRoot());
        }

        private void CloseTab(TabItem2 tab)
        {
            if (OptionsFactory.Factory.Serializer.GeneralOptions.AskBeforeClosingTab && MessageBox.Show(this, Properties.Resources.strDelTabMsg, OptionsFactory.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            int index = tabStrip.Items.IndexOf(tab);
            tabStrip.Items.Remove(tab);
            if (tab == m_tab)
                SelectTab((TabItem2)tabStrip.Items[index > 0 ? index - 1 : 0]);
        }

        private void UpdateTab()
        {
            if (m_tab == null || m_loadingTab)
                return;

            m_tab.TabMenu.primaryPolicy = m_accounts[0].SelectedAccount;
            m_tab.TabMenu.primaryStore = m_folders[0];
            m_tab.TabMenu.secondaryPolicy = m_accounts[1].SelectedAccount;
            m_tab.TabMenu.secondaryStore = m_folders[1];
            ShowPlaces();
            tabStrip.Invalidate();
        }

        private void ShowPlaces()
        {
            ReleaseSources sources = m_tab.TabMenu;
            m_tab.TooltipPrefix = GetLocation(sources.primaryPolicy, sources.primaryStore);
            m_tab.TooltipSuffix = GetLocation(sources.secondaryPolicy, sources.secondaryStore);
            m_tab.Image = GetAccountImage(sources.primaryPolicy);
            m_tab.Icon = GetAccountImage(sources.secondaryPolicy);
        }

        private static string GetLocation(Cloud account, StorageFolder folder)
        {
            if (account == null)
                return string.Empty;

            return folder == null || folder.Parent == null ? account.ToString() : folder.GetFullPath();
        }

        private static Image GetAccountImage(Cloud account)
        {
            return account == null ? s_noAccount : ProviderRegistry.GetSmallImageList().Images[account.GetSettings().CloudType.ToString()];
        }

        private void SaveTabs()
        {
            TabItemCollection tabs = OptionsFactory.Factory.Serializer.TabItems;
            tabs.Clear();
            foreach (TabItem2 tab in tabStrip.Items.OfType<TabItem2>().Where(item => item.TabMenu != null))
            {
                tabs.Add(new TabItem(
                    tab.TabMenu.primaryPolicy == null ? null : tab.TabMenu.primaryPolicy.ToString(),
                    tab.TabMenu.primaryStore == null ? null : tab.TabMenu.primaryStore.GetFullPath(),
                    tab.TabMenu.secondaryPolicy == null ? null : tab.TabMenu.secondaryPolicy.ToString(),
                    tab.TabMenu.secondaryStore == null ? null : tab.TabMenu.secondaryStore.GetFullPath()));
            }
        }

        private void tab_Click(object sender, System.EventArgs e)
        {
            var tab = (RoundedToolButton)sender;
            Point point = tabStrip.PointToClient(MousePosition);
            bool onClose = tab.Bounds.Contains(point) && point.X >= tab.Bounds.Right - (2 + RoundedToolButton.TextInset + RoundedToolButton.DefaultImageWidth);
            if (tab == newTabItem)
            {
                AddTab(new ReleaseSources { primaryPolicy = m_accounts[0].SelectedAccount, primaryStore = m_folders[0], secondaryPolicy = m_accounts[1].SelectedAccount, secondaryStore = m_folders[1] });
                SelectTab(m_tab);
            }
            else if (tab == statusTab)
            {
                if (onClose)
                    CloseStatus();
                else
                    ShowQueue();
            }
            else if (onClose && tabStrip.Items.OfType<TabItem2>().Count() > 2)
            {
                CloseTab((TabItem2)tab);
            }
            else
            {
                SelectTab((TabItem2)tab);
            }
        }

        private class TabRenderer : ToolStripProfessionalRenderer
        {
            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                var tab = e.Item as RoundedToolButton;
                if (tab == null)
                {
                    base.OnRenderButtonBackground(e);
                    return;
                }

                int width = e.ToolStrip.DisplayRectangle.Width;
                foreach (StatusTab status in e.ToolStrip.Items.OfType<StatusTab>().Where(item => item.Visible))
                {
                    width -= status.Width + status.Margin.Horizontal;
                }
                int paintedWidth = tab.Width;
                GraphicsState state = e.Graphics.Save();
                e.Graphics.TranslateTransform(-tab.Bounds.X, -tab.Bounds.Y);
                e.ToolStrip.SuspendLayout();
                if (tab.Selected)
                    tab.PrepareRender();
                else
                    tab.RenderOverlay(e.Graphics);
                tab.PaintButton(e.Graphics, tab.Bounds, width, e.ToolStrip.Items.OfType<TabItem2>().Count(), tab.Checked, tab.Selected);
                e.ToolStrip.ResumeLayout(false);
                e.Graphics.Restore(state);
                if (tab.Width != paintedWidth)
                    e.ToolStrip.BeginInvoke(new MethodInvoker(e.ToolStrip.PerformLayout));
            }

            protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
            {
                if (!(e.Item is RoundedToolButton))
                    base.OnRenderItemImage(e);
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                if (!(e.Item is RoundedToolButton))
                    base.OnRenderItemText(e);
            }
        }
    }
}
