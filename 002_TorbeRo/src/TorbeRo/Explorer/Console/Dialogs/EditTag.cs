using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class EditTag : BaseDialog
    {
        private readonly IDictionary<string, string> m_tags;

        private IContainer components;
        private Label lblKey;
        private TextBox txtKey;
        private Label lblValue;
        private TextBox txtValue;

        public EditTag(IDictionary<string, string> tags)
        {
            InitializeComponent();
            m_tags = tags;
            Text = Resources.strAddBucketTag;
        }

        public string OriginalKey { get; private set; }

        public string Key
        {
            get { return txtKey.Text.Trim(); }
        }

        public string Value
        {
            get { return txtValue.Text; }
        }

        public void SetKeyValue(string key)
        {
            OriginalKey = key;
            txtKey.Text = key;
            Text = Resources.strEditBucketTag;
        }

        public void SetOldKeyValue(string value)
        {
            txtValue.Text = value;
        }

        protected override string GetErrorString()
        {
            if (Key.Length == 0)
                return Resources.strEmpty;

            return Key != OriginalKey && m_tags.ContainsKey(Key) ? Resources.strValueAlreadyExists : string.Empty;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EditTag));
            this.lblKey = new Label();
            this.txtKey = new TextBox();
            this.lblValue = new Label();
            this.txtValue = new TextBox();
            this.ButtonsPanel.SuspendLayout();
            this.SuspendLayout();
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
            // ButtonsPanel
            // 
            resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
            // 
            // lblKey
            // 
            resources.ApplyResources(this.lblKey, "lblKey");
            this.lblKey.Name = "lblKey";
            // 
            // txtKey
            // 
            resources.ApplyResources(this.txtKey, "txtKey");
            this.txtKey.Name = "txtKey";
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
            // 
            // EditTag
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.txtValue);
            this.Name = "EditTag";
            this.ButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
