using System;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Client.Options.UploadRules;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.UploadRules.RuleItem;

namespace TorbeRo.Explorer.Console.UploadRules
{
    /// <summary>
    /// The upload rules of an account
    /// </summary>
    public class UploadRulesDialog : BaseDialogImage
    {
        private readonly CloudAccount m_account;
        private IContainer components;
        private ListBox lbRules;
        private Button btnAdd;
        private Button btnEdit;
        private Button btnDelete;
        private BaseItem ruleItem;

        public UploadRulesDialog(CloudAccount account)
        {
            InitializeComponent();
            m_account = account;
            ruleItem.Target = account;
            Text = string.Format(Text, account);
            FillList();
        }

        private void FillList()
        {
            lbRules.Items.Clear();
            foreach (BaseRules rule in OptionsFactory.Factory.UploadRules.Rules)
            {
                if (rule.AccountID == m_account.GetSettings().Name)
                    lbRules.Items.Add(rule);
            }
            lbRules_SelectedIndexChanged(null, EventArgs.Empty);
        }

        private void lbRules_Format(object sender, ListControlConvertEventArgs e)
        {
            e.Value = DisplayTextFormatter.GetUploadRuleText((BaseRules)e.ListItem, m_account.GetSettings().CloudType);
        }

        private void lbRules_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnEdit.Enabled = btnDelete.Enabled = ruleItem.Visible = lbRules.SelectedItem != null;
            if (lbRules.SelectedItem != null)
                ruleItem.Rules = (BaseRules)lbRules.SelectedItem;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (var dialog = new RuleDialog())
            {
                dialog.BindAccount = m_account;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                OptionsFactory.Factory.UploadRules.Rules.Add(dialog.Rules);
                OnRulesChanged(null, EventArgs.Empty);
                lbRules.SelectedItem = dialog.Rules;
            }
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            var rule = (BaseRules)lbRules.SelectedItem;
            using (var dialog = new RuleDialog())
            {
                dialog.BindAccount = m_account;
                dialog.Rules = rule;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                OnRulesChanged(null, EventArgs.Empty);
                lbRules.SelectedItem = rule;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            OptionsFactory.Factory.UploadRules.Rules.Remove((BaseRules)lbRules.SelectedItem);
            OnRulesChanged(null, EventArgs.Empty);
        }

        private void ruleItem_ItemChanged(object sender, EventArgs e)
        {
            OptionsFactory.Factory.UploadRules.Save();
            lbRules.Items[lbRules.SelectedIndex] = lbRules.SelectedItem;
        }

        private void OnRulesChanged(object sender, EventArgs e)
        {
            OptionsFactory.Factory.UploadRules.Save();
            object selected = lbRules.SelectedItem;
            FillList();
            lbRules.SelectedItem = selected;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UploadRulesDialog));
            this.lbRules = new System.Windows.Forms.ListBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.ruleItem = new TorbeRo.Explorer.Console.UploadRules.RuleItem.BaseItem();
            ((System.ComponentModel.ISupportInitialize)(this.optionsIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "titleLabel");
            // 
            // dividerLine
            // 
            resources.ApplyResources(this.dividerLine, "dividerLine");
            // 
            // optionsIcon
            // 
            this.optionsIcon.Image = global::TorbeRo.Explorer.Console.Properties.Resources.rules;
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // bottomLine
            // 
            resources.ApplyResources(this.bottomLine, "bottomLine");
            // 
            // lbRules
            // 
            resources.ApplyResources(this.lbRules, "lbRules");
            this.lbRules.FormattingEnabled = true;
            this.lbRules.Name = "lbRules";
            this.lbRules.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.lbRules_Format);
            this.lbRules.SelectedIndexChanged += new System.EventHandler(this.lbRules_SelectedIndexChanged);
            this.lbRules.DoubleClick += new System.EventHandler(this.btnEdit_Click);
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
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // ruleItem
            // 
            resources.ApplyResources(this.ruleItem, "ruleItem");
            this.ruleItem.Name = "ruleItem";
            this.ruleItem.ItemChanged += new System.EventHandler(this.ruleItem_ItemChanged);
            // 
            // UploadRulesDialog
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.ruleItem);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lbRules);
            this.Name = "UploadRulesDialog";
            this.Controls.SetChildIndex(this.lbRules, 0);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.ruleItem, 0);
            this.Controls.SetChildIndex(this.optionsIcon, 0);
            this.Controls.SetChildIndex(this.dividerLine, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.optionsIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
