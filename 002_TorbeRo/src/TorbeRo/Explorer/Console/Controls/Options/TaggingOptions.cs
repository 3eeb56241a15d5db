using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Dialogs;

namespace TorbeRo.Explorer.Console.Controls.Options
{
    public class TaggingOptions : BaseOptions
    {
        private IContainer components;
        private EditTags editTags;

        private S3Bucket m_bucket;
        private TagDictionary m_tags;

        public TaggingOptions()
        {
            InitializeComponent();
        }

        public static TagDictionary ToDictionary(ListView.ListViewItemCollection items)
        {
            var tags = new TagDictionary(false);
            foreach (ListViewItem item in items)
            {
                tags[item.SubItems[0].Text] = item.SubItems.Count > 1 ? item.SubItems[1].Text : string.Empty;
            }
            return tags;
        }

        public static void Add(ListView list, EditTag editTag)
        {
            ListViewItem item = list.Items.Cast<ListViewItem>().FirstOrDefault(listed => listed.Text == (editTag.OriginalKey ?? editTag.Key));
            if (item == null)
                item = list.Items.Add(new ListViewItem(new[] { editTag.Key, editTag.Value }));
            else
                item.SubItems[1].Text = editTag.Value;
            item.Text = editTag.Key;
        }

        public void InitControls(CloudItem item)
        {
            m_bucket = S3Bucket.FromItem(item);
        }

        public override void PreInit()
        {
            editTags.SetBusy(true);
        }

        public override void InitDoWork(object sender, DoWorkEventArgs e)
        {
            m_tags = m_bucket.GetTags();
        }

        public override void InitCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Enabled = false;
                MessageBox.Show(this, e.Error.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            editTags.SetBusy(false);
            editTags.SetTags(m_tags);
            SetInitialized(true);
        }

        private void OnTagsChanged(object sender, EventArgs e)
        {
            if (isInitialized)
                SetChanged(true);
        }

        public override bool Apply()
        {
            try
            {
                m_bucket.SetTags(editTags.GetTags());
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Title, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TaggingOptions));
            this.editTags = new EditTags();
            this.SuspendLayout();
            // 
            // editTags
            // 
            resources.ApplyResources(this.editTags, "editTags");
            this.editTags.Name = "editTags";
            this.editTags.TagsChanged += new EventHandler(this.OnTagsChanged);
            // 
            // TaggingOptions
            // 
            this.Controls.Add(this.editTags);
            resources.ApplyResources(this, "$this");
            this.Name = "TaggingOptions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
