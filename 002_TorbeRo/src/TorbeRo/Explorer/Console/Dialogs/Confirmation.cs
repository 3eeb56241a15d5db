using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class Confirmation : BaseDialog
    {
        private IContainer components;
        private string m_messageKey;
        private bool m_warningMode;

        protected Panel picturePanel;
        protected PictureBox picture;
        protected Label lblMain;
        protected LinkLabel lnkMain;

        public Confirmation()
        {
            InitializeComponent();
        }

        public bool WarningMode
        {
            get { return m_warningMode; }
            set
            {
                m_warningMode = value;
                picture.Image = value ? Resources.Warning_32x32 : Resources.about;
            }
        }

        public string MessageKey
        {
            get { return m_messageKey; }
            set
            {
                m_messageKey = value;
                lblMain.Text = Resources.ResourceManager.GetString(value);
            }
        }

        public bool LinkVisible
        {
            get { return lnkMain.Visible; }
            set { lnkMain.Visible = value; }
        }

        protected virtual void OnLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Confirmation));
            this.picturePanel = new Panel();
            this.picture = new PictureBox();
            this.lblMain = new Label();
            this.lnkMain = new LinkLabel();
            this.picturePanel.SuspendLayout();
            ((ISupportInitialize)(this.picture)).BeginInit();
            this.ButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // picturePanel
            // 
            this.picturePanel.Controls.Add(this.picture);
            resources.ApplyResources(this.picturePanel, "picturePanel");
            this.picturePanel.Name = "picturePanel";
            // 
            // picture
            // 
            this.picture.Image = Resources.about;
            resources.ApplyResources(this.picture, "picture");
            this.picture.Name = "picture";
            this.picture.TabStop = false;
            // 
            // lblMain
            // 
            resources.ApplyResources(this.lblMain, "lblMain");
            this.lblMain.Name = "lblMain";
            // 
            // lnkMain
            // 
            resources.ApplyResources(this.lnkMain, "lnkMain");
            this.lnkMain.Name = "lnkMain";
            this.lnkMain.TabStop = true;
            this.lnkMain.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnLinkClicked);
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Controls.Add(this.lnkMain);
            // 
            // Confirmation
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblMain);
            this.Controls.Add(this.picturePanel);
            this.Name = "Confirmation";
            this.Controls.SetChildIndex(this.picturePanel, 0);
            this.Controls.SetChildIndex(this.lblMain, 0);
            this.picturePanel.ResumeLayout(false);
            ((ISupportInitialize)(this.picture)).EndInit();
            this.ButtonsPanel.ResumeLayout(false);
            this.ButtonsPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
