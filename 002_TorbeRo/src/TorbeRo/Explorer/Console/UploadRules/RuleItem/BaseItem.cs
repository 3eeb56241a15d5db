/*
 * A WinForms user control that shows one upload rule set as two clickable links, one for its file
 * filter and one for its bucket filter. Assigning Rules stores the set and refreshes both link
 * texts through DisplayTextFormatter. The bucket text also reads the cloud type from Target's
 * settings, so Target must be set before a non-null Rules is assigned. Clicking a link opens a
 * modal dialog seeded with the current filter. On OK the filter is written back into the rule set,
 * the link text is redrawn and ItemChanged is raised.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Client.Options.UploadRules;

namespace TorbeRo.Explorer.Console.UploadRules.RuleItem
{
    public class BaseItem : UserControl
    {
        /// <summary>
        /// The caller's rule set object, not a copy: the dialog handlers write the chosen filters
        /// straight into it.
        /// </summary>
        protected BaseRules RuleSet;

        private CloudAccount m_cloudAccount;

        private EventHandler m_eventHandler;

        private IContainer m_iContainer;

        protected Label TitleLabel;

        protected FlowLayoutPanel LinksPanel;

        protected LinkLabel FileFilterLink;

        protected Label BucketLabel;

        protected LinkLabel BucketFilterLink;

        public BaseRules Rules
        {
            get
            {
                return this.RuleSet;
            }
            set
            {
                this.RuleSet = value;
                this.RefreshView();
            }
        }

        public CloudAccount Target
        {
            get
            {
                return this.m_cloudAccount;
            }
            set
            {
                this.m_cloudAccount = value;
            }
        }

        /// <summary>
        /// Each accessor rereads the delegate and retries the compare-exchange until no other
        /// thread replaced it between the read and the write, so concurrent subscriptions are not
        /// lost.
        /// </summary>
        public event EventHandler ItemChanged
        {
            add
            {
                EventHandler eventHandler = this.m_eventHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.m_eventHandler, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
            remove
            {
                EventHandler eventHandler = this.m_eventHandler;
                EventHandler eventHandler2;
                do
                {
                    eventHandler2 = eventHandler;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
                    eventHandler = System.Threading.Interlocked.CompareExchange(ref this.m_eventHandler, value2, eventHandler2);
                }
                while ((object)eventHandler != eventHandler2);
            }
        }

        public BaseItem()
        {
            this.InitializeComponent();
        }

        public void Reset()
        {
        }

        /// <summary>
        /// Does nothing when no handler is attached; otherwise passes this control as sender and
        /// empty event args.
        /// </summary>
        protected void OnItemChanged()
        {
            if (this.m_eventHandler == null)
            {
                return;
            }
            this.m_eventHandler(this, EventArgs.Empty);
        }

        /// <summary>
        /// A null rule set leaves both link texts as they were. Derived items can override this to
        /// show more fields.
        /// </summary>
        protected virtual void RefreshView()
        {
            if (this.RuleSet == null)
            {
                return;
            }
            this.ShowFileFilter();
            this.ShowTargetBuckets();
        }

        private void ShowFileFilter()
        {
            this.FileFilterLink.Text = DisplayTextFormatter.GetSyncFilterText(this.RuleSet.FileFilter);
        }

        private void ShowTargetBuckets()
        {
            // Target must be non-null here, or GetSettings throws a NullReferenceException.
            this.BucketFilterLink.Text = DisplayTextFormatter.GetBucketFilterText(this.RuleSet.BucketFilter, this.Target.GetSettings().CloudType);
        }

        /// <summary>
        /// Sets the control's height to the bottom edge of the bucket link. For example, a link at
        /// Y 40 with height 15 makes the item 55 high, so a link that wraps or moves stays fully
        /// visible.
        /// </summary>
        protected void HandleLinkSizeChanged(object sender, EventArgs e)
        {
            if (!(sender is Control))
            {
                return;
            }
            Rectangle bounds = ((Control)sender).Bounds;
            base.Height = bounds.Bottom;
            base.Invalidate();
        }

        private void OnRuleChange(object sender, EventArgs e)
        {
            this.OnItemChanged();
        }

        private void HandlePanelClick(object sender, EventArgs e)
        {
            base.Select();
        }

        protected void HandleTitleClick(object sender, EventArgs e)
        {
            base.Select();
        }

        protected void HandleFileFilterClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SelectFileTypesDialog selectFileTypesDialog = new SelectFileTypesDialog();
            selectFileTypesDialog.FileFilter = this.RuleSet.FileFilter;
            // Cancel leaves the rule set unchanged and raises no ItemChanged.
            if (selectFileTypesDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            this.RuleSet.FileFilter = selectFileTypesDialog.FileFilter;
            this.ShowFileFilter();
            this.OnItemChanged();
        }

        protected void HandleBucketFilterClick(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TargetDialog targetDialog = new TargetDialog();
            targetDialog.BucketFilter = this.RuleSet.BucketFilter;
            targetDialog.CloudAccountForRule = this.Target;
            // Any result other than OK keeps the old bucket filter and notifies no one.
            if (targetDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            this.RuleSet.BucketFilter = targetDialog.BucketFilter;
            this.ShowTargetBuckets();
            this.OnItemChanged();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.m_iContainer != null)
            {
                this.m_iContainer.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while resources are applied and children are added, then resumed
        /// once. Entering the control also raises ItemChanged through OnRuleChange, so focusing an
        /// item alone notifies listeners.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(BaseItem));
            this.TitleLabel = new Label();
            this.LinksPanel = new FlowLayoutPanel();
            this.FileFilterLink = new LinkLabel();
            this.BucketLabel = new Label();
            this.BucketFilterLink = new LinkLabel();
            this.LinksPanel.SuspendLayout();
            base.SuspendLayout();
            componentResourceManager.ApplyResources(this.TitleLabel, "_fileTypesLabel");
            this.TitleLabel.Name = "_fileTypesLabel";
            this.TitleLabel.Click += new EventHandler(this.HandleTitleClick);
            this.LinksPanel.Controls.Add(this.TitleLabel);
            this.LinksPanel.Controls.Add(this.FileFilterLink);
            this.LinksPanel.Controls.Add(this.BucketLabel);
            this.LinksPanel.Controls.Add(this.BucketFilterLink);
            componentResourceManager.ApplyResources(this.LinksPanel, "_flyout");
            this.LinksPanel.Name = "_flyout";
            this.LinksPanel.Click += new EventHandler(this.HandlePanelClick);
            componentResourceManager.ApplyResources(this.FileFilterLink, "_linkLabelFilter");
            this.FileFilterLink.Name = "_linkLabelFilter";
            this.FileFilterLink.TabStop = true;
            this.FileFilterLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.HandleFileFilterClick);
            componentResourceManager.ApplyResources(this.BucketLabel, "_folderLabel");
            this.BucketLabel.Name = "_folderLabel";
            componentResourceManager.ApplyResources(this.BucketFilterLink, "_linkLabelFolder");
            this.BucketFilterLink.Name = "_linkLabelFolder";
            this.BucketFilterLink.TabStop = true;
            this.BucketFilterLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.HandleBucketFilterClick);
            this.BucketFilterLink.LocationChanged += new EventHandler(this.HandleLinkSizeChanged);
            this.BucketFilterLink.SizeChanged += new EventHandler(this.HandleLinkSizeChanged);
            componentResourceManager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            base.Controls.Add(this.LinksPanel);
            base.Name = "BaseItem";
            base.Enter += new EventHandler(this.OnRuleChange);
            this.LinksPanel.ResumeLayout(false);
            this.LinksPanel.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
