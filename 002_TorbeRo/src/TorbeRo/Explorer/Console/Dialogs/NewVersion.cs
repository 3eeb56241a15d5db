using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class NewVersion : BaseDialog
    {
        private IContainer components;
        private Label lblMessage;
        private TextBox txtReleaseDescription;
        private CheckBox chkDontShowAgain;

        public NewVersion()
        {
            InitializeComponent();
            Text = OptionsFactory.ProductName;
            lblMessage.Text = string.Format(Resources.strNewVersionAvailable, OptionsFactory.ProductName);
        }

        public static DialogResult ShowNewVersionDialog(IWin32Window owner, bool silent, out bool dontShowAgain, string releaseDescription)
        {
            using (var dialog = new NewVersion())
            {
                dialog.txtReleaseDescription.Text = releaseDescription;
                dialog.chkDontShowAgain.Visible = silent;
                DialogResult result = dialog.ShowDialog(owner) == DialogResult.OK ? DialogResult.Yes : DialogResult.No;
                dontShowAgain = dialog.chkDontShowAgain.Checked;
                return result;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NewVersion));
            lblMessage = new Label();
            txtReleaseDescription = new TextBox();
            chkDontShowAgain = new CheckBox();
            ButtonsPanel.SuspendLayout();
            SuspendLayout();
            resources.ApplyResources(btnOK, "btnOK");
            resources.ApplyResources(btnCancel, "btnCancel");
            // lblMessage
            resources.ApplyResources(lblMessage, "lblMessage");
            lblMessage.Name = "lblMessage";
            // txtReleaseDescription
            resources.ApplyResources(txtReleaseDescription, "txtReleaseDescription");
            txtReleaseDescription.Name = "txtReleaseDescription";
            txtReleaseDescription.ReadOnly = true;
            // chkDontShowAgain
            resources.ApplyResources(chkDontShowAgain, "chkDontShowAgain");
            chkDontShowAgain.Name = "chkDontShowAgain";
            chkDontShowAgain.UseVisualStyleBackColor = true;
            // NewVersion
            resources.ApplyResources(this, "$this");
            Controls.Add(lblMessage);
            Controls.Add(txtReleaseDescription);
            Controls.Add(chkDontShowAgain);
            Name = "NewVersion";
            Controls.SetChildIndex(ButtonsPanel, 0);
            ButtonsPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
