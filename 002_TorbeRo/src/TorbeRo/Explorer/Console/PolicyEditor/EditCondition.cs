using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.PolicyEditor
{
    public class EditCondition : BaseDialog
    {
        private static readonly string[] s_operators = { "StringEquals", "StringNotEquals", "StringEqualsIgnoreCase", "StringNotEqualsIgnoreCase", "StringLike", "StringNotLike", "NumericEquals", "NumericNotEquals", "NumericLessThan", "NumericLessThanEquals", "NumericGreaterThan", "NumericGreaterThanEquals", "DateEquals", "DateNotEquals", "DateLessThan", "DateLessThanEquals", "DateGreaterThan", "DateGreaterThanEquals", "Bool", "IpAddress", "NotIpAddress", "ArnEquals", "ArnNotEquals", "ArnLike", "ArnNotLike", "Null" };
        private static readonly string[] s_keys = { "aws:CurrentTime", "aws:EpochTime", "aws:MultiFactorAuthPresent", "aws:SecureTransport", "aws:SourceIp", "aws:UserAgent", "aws:Referer", "aws:username", "s3:prefix", "s3:delimiter", "s3:max-keys", "s3:x-amz-acl", "s3:LocationConstraint" };

        private ConditionBlock2 m_condition;
        private List<ConditionBlock> m_operators;
        private IContainer components;
        private ListView lvConditions;
        private ColumnHeader chOperator;
        private ColumnHeader chKey;
        private ColumnHeader chValue;
        private Label lblOperator;
        private ComboBox cbOperator;
        private Label lblKey;
        private ComboBox cbKey;
        private Label lblValue;
        private TextBox txtValue;
        private Button btnAdd;
        private Button btnRemove;

        public EditCondition()
        {
            InitializeComponent();
            cbOperator.Items.AddRange(s_operators);
            cbOperator.SelectedIndex = 0;
            cbKey.Items.AddRange(s_keys.Select(GetConditionKey).ToArray());
        }

        public static ConditionInfo GetCondition(string operatorName)
        {
            string name = operatorName.Replace("ForAnyValue:", string.Empty).Replace("ForAllValues:", string.Empty).Replace("IfExists", string.Empty);
            if (name.StartsWith("String"))
                return new ConditionInfo(operatorName, ErrorKind.InvalidInput);
            if (name.StartsWith("Numeric"))
                return new ConditionInfo(operatorName, ErrorKind.Timeout);
            if (name.StartsWith("Date"))
                return new ConditionInfo(operatorName, ErrorKind.AccessDenied);
            if (name == "Bool")
                return new ConditionInfo(operatorName, ErrorKind.NetworkFailure);
            if (name.EndsWith("IpAddress"))
                return new ConditionInfo(operatorName, ErrorKind.NotFound);
            if (name.StartsWith("Arn"))
                return new ConditionInfo(operatorName, ErrorKind.None);
            return new ConditionInfo(operatorName, ErrorKind.Unknown);
        }

        public static ConditionKey GetConditionKey(string pattern)
        {
            return new ConditionKey(pattern);
        }

        public void SetCondition(ConditionBlock2 condition)
        {
            m_condition = condition;
            m_operators = condition.Operators.Select(block => new ConditionBlock
            {
                OperatorName = block.OperatorName,
                Entries = block.Entries.Select(entry => new ConditionEntry { Pattern = entry.Pattern, Values = new List<object>(entry.Values) }).ToList()
            }).ToList();
            FillList();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (!e.Cancel && DialogResult == DialogResult.OK)
            {
                m_condition.Operators = m_operators;
            }
        }

        private void FillList()
        {
            lvConditions.Items.Clear();
            foreach (ConditionBlock block in m_operators)
            {
                foreach (ConditionEntry entry in block.Entries)
                {
                    foreach (object value in entry.Values)
                    {
                        lvConditions.Items.Add(new ListViewItem(new[] { block.OperatorName, entry.Pattern, Convert.ToString(value) }) { Tag = new object[] { block, entry, value } });
                    }
                }
            }
            SetButtonsState(this, EventArgs.Empty);
        }

        private void SetButtonsState(object sender, EventArgs e)
        {
            btnAdd.Enabled = cbKey.Text.Trim().Length > 0 && txtValue.Text.Trim().Length > 0;
            btnRemove.Enabled = lvConditions.SelectedItems.Count > 0;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string operatorName = (string)cbOperator.SelectedItem;
            string key = cbKey.Text.Trim();
            string value = txtValue.Text.Trim();
            DateTime date;
            if (GetCondition(operatorName).StringConditionTemplate == ErrorKind.AccessDenied && DateTime.TryParse(value, out date))
            {
                value = ConfigContentProcessor.ConvertDateToString(date);
            }
            ConditionBlock block = m_operators.FirstOrDefault(b => b.OperatorName == operatorName);
            if (block == null)
            {
                block = new ConditionBlock { OperatorName = operatorName };
                m_operators.Add(block);
            }
            ConditionEntry entry = block.Entries.FirstOrDefault(en => en.Pattern == key);
            if (entry == null)
            {
                entry = new ConditionEntry { Pattern = key };
                block.Entries.Add(entry);
            }
            entry.Values.Add(value);
            txtValue.Text = string.Empty;
            FillList();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            var tag = (object[])lvConditions.SelectedItems[0].Tag;
            var block = (ConditionBlock)tag[0];
            var entry = (ConditionEntry)tag[1];
            entry.Values.Remove(tag[2]);
            if (entry.Values.Count == 0)
            {
                block.Entries.Remove(entry);
            }
            if (block.Entries.Count == 0)
            {
                m_operators.Remove(block);
            }
            FillList();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditCondition));
            this.lvConditions = new System.Windows.Forms.ListView();
            this.chOperator = new System.Windows.Forms.ColumnHeader();
            this.chKey = new System.Windows.Forms.ColumnHeader();
            this.chValue = new System.Windows.Forms.ColumnHeader();
            this.lblOperator = new System.Windows.Forms.Label();
            this.cbOperator = new System.Windows.Forms.ComboBox();
            this.lblKey = new System.Windows.Forms.Label();
            this.cbKey = new System.Windows.Forms.ComboBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvConditions
            // 
            resources.ApplyResources(this.lvConditions, "lvConditions");
            this.lvConditions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.chOperator, this.chKey, this.chValue });
            this.lvConditions.FullRowSelect = true;
            this.lvConditions.HideSelection = false;
            this.lvConditions.MultiSelect = false;
            this.lvConditions.Name = "lvConditions";
            this.lvConditions.UseCompatibleStateImageBehavior = false;
            this.lvConditions.View = System.Windows.Forms.View.Details;
            this.lvConditions.SelectedIndexChanged += new System.EventHandler(this.SetButtonsState);
            resources.ApplyResources(this.chOperator, "chOperator");
            resources.ApplyResources(this.chKey, "chKey");
            resources.ApplyResources(this.chValue, "chValue");
            // 
            // lblOperator
            // 
            resources.ApplyResources(this.lblOperator, "lblOperator");
            this.lblOperator.Name = "lblOperator";
            // 
            // cbOperator
            // 
            resources.ApplyResources(this.cbOperator, "cbOperator");
            this.cbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOperator.Name = "cbOperator";
            // 
            // lblKey
            // 
            resources.ApplyResources(this.lblKey, "lblKey");
            this.lblKey.Name = "lblKey";
            // 
            // cbKey
            // 
            resources.ApplyResources(this.cbKey, "cbKey");
            this.cbKey.Name = "cbKey";
            this.cbKey.TextChanged += new System.EventHandler(this.SetButtonsState);
            // 
            // lblValue
            // 
            resources.ApplyResources(this.lblValue, "lblValue");
            this.lblValue.Name = "lblValue";
            // 
            // txtValue
            // 
            resources.ApplyResources(this.txtValue, "txtValue");
            this.txtValue.Name = "txtValue";
            this.txtValue.TextChanged += new System.EventHandler(this.SetButtonsState);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // EditCondition
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lvConditions);
            this.Controls.Add(this.lblOperator);
            this.Controls.Add(this.cbOperator);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.cbKey);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnRemove);
            this.Name = "EditCondition";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
