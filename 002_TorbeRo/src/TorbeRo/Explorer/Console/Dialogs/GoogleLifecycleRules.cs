using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.GoogleClient.Google;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class GoogleLifecycleRules : BaseDialog
    {
        private readonly GoogleStorage m_storage;
        private readonly string m_bucket;

        private Label lblDescription;
        private ListView listView;
        private ColumnHeader clmnAction;
        private ColumnHeader clmnConditions;
        private Button btnAdd;
        private Button btnEdit;
        private Button btnRemove;

        public GoogleLifecycleRules(GoogleStorage storage, string bucket)
        {
            InitializeComponent();
            m_storage = storage;
            m_bucket = bucket;
            lblDescription.Text = string.Format(lblDescription.Text, bucket);
            m_storage.GetLifecycleRules(bucket).ForEach(rule => listView.Items.Add(CreateItem(rule)));
            listView_SelectedIndexChanged(this, EventArgs.Empty);
        }

        private static ListViewItem CreateItem(JsonSyntax.Rule rule)
        {
            var conditions = new List<string>();
            if (rule.Age != null)
                conditions.Add("age " + rule.Age + " days");
            if (rule.CreatedBefore != null)
                conditions.Add("created before " + rule.CreatedBefore.Value.ToShortDateString());
            if (rule.Archived == true)
                conditions.Add("archived");
            if (rule.MatchesStorageClass.Count > 0)
                conditions.Add(string.Join(", ", rule.MatchesStorageClass));
            if (rule.NumNewerVersions != null)
                conditions.Add(rule.NumNewerVersions + " newer versions");
            string action = rule.Action == JsonSyntax.ActionTypes.Delete ? rule.Action.ToString() : rule.Action + " " + rule.StorageClass;
            return new ListViewItem(new[] { action, string.Join("; ", conditions) }) { Tag = rule };
        }

        private void EditRule(ListViewItem item)
        {
            var rule = item == null ? new JsonSyntax.Rule { MatchesStorageClass = new List<GoogleStorageClasses>() } : (JsonSyntax.Rule)item.Tag;
            using (var dialog = new ObjectLifecycleRuleDlg())
            {
                if (item != null)
                {
                    dialog.Action = rule.Action;
                    dialog.StorageClass = rule.StorageClass;
                    dialog.AgeDays = rule.Age;
                    dialog.DateBefore = rule.CreatedBefore;
                    dialog.Archived = rule.Archived;
                    dialog.StorageClasses = rule.MatchesStorageClass;
                    dialog.VersionCount = rule.NumNewerVersions;
                }
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                rule.Action = dialog.Action;
                rule.StorageClass = dialog.StorageClass;
                rule.Age = dialog.AgeDays;
                rule.CreatedBefore = dialog.DateBefore;
                rule.Archived = dialog.Archived;
                rule.MatchesStorageClass = dialog.StorageClasses;
                rule.NumNewerVersions = dialog.VersionCount;
            }
            if (item == null)
                listView.Items.Add(CreateItem(rule));
            else
                listView.Items[item.Index] = CreateItem(rule);
        }

        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnEdit.Enabled = listView.SelectedItems.Count == 1;
            btnRemove.Enabled = listView.SelectedItems.Count > 0;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            EditRule(null);
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            EditRule(listView.SelectedItems[0]);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView.SelectedItems)
                listView.Items.Remove(item);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                m_storage.SetLifecycleRules(m_bucket, listView.Items.Cast<ListViewItem>().Select(item => (JsonSyntax.Rule)item.Tag).ToList());
            }
            catch (Exception ex)
            {
                DialogResult = DialogResult.None;
                ErrorForm.ShowError(this, ex.Message, ex);
            }
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GoogleLifecycleRules));
            this.lblDescription = new System.Windows.Forms.Label();
            this.listView = new System.Windows.Forms.ListView();
            this.clmnAction = new System.Windows.Forms.ColumnHeader();
            this.clmnConditions = new System.Windows.Forms.ColumnHeader();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.ButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // listView
            // 
            resources.ApplyResources(this.listView, "listView");
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmnAction,
            this.clmnConditions});
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.Name = "listView";
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // clmnAction
            // 
            resources.ApplyResources(this.clmnAction, "clmnAction");
            // 
            // clmnConditions
            // 
            resources.ApplyResources(this.clmnConditions, "clmnConditions");
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // GoogleLifecycleRules
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.lblDescription);
            this.Name = "GoogleLifecycleRules";
            this.Controls.SetChildIndex(this.lblDescription, 0);
            this.Controls.SetChildIndex(this.listView, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnRemove, 0);
            this.ButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
