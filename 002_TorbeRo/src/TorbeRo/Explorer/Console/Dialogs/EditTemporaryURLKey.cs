using System;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class EditTemporaryURLKey : BaseDialog
    {
        private ContainerSource m_account;
        private System.ComponentModel.IContainer components = null;
        private Label lblKey;
        private TextBox txtKey;
        private Button btnGenerate;

        public EditTemporaryURLKey()
        {
            InitializeComponent();
        }

        public void Init(ContainerSource account)
        {
            m_account = account;
        }

        private void EditTemporaryURLKey_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                txtKey.Text = m_account.GetClient().GetTempUrlKey(null) ?? string.Empty;
            }
            catch (Exception ex)
            {
                ErrorForm.ShowError(this, ex.Message, ex);
                DialogResult = DialogResult.Cancel;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            txtKey.Text = Guid.NewGuid().ToString("N");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                m_account.GetClient().SetTempUrlKey(txtKey.Text.Trim());
            }
            catch (Exception ex)
            {
                ErrorForm.ShowError(this, ex.Message, ex);
                DialogResult = DialogResult.None;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditTemporaryURLKey));
            this.lblKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            // btnGenerate
            // 
            resources.ApplyResources(this.btnGenerate, "btnGenerate");
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // EditTemporaryURLKey
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.lblKey);
            this.Name = "EditTemporaryURLKey";
            this.Load += new System.EventHandler(this.EditTemporaryURLKey_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
