using System.Drawing;
using System.Windows.Forms;

namespace TorbeRo.Shared.Controls
{
    public class WarningPrompt : UserControl
    {
        private PictureBox picImage;
        private Label lblWarning;

        public WarningPrompt()
        {
            InitializeComponent();
        }

        public Image Image
        {
            get { return picImage.Image; }
            set { picImage.Image = value; }
        }

        public string WarningText
        {
            get { return lblWarning.Text; }
            set { lblWarning.Text = value; }
        }

        private void InitializeComponent()
        {
            this.picImage = new System.Windows.Forms.PictureBox();
            this.lblWarning = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            this.SuspendLayout();
            // 
            // picImage
            // 
            this.picImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(40, 40);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // lblWarning
            // 
            this.lblWarning.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // WarningPrompt
            // 
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.picImage);
            this.Name = "WarningPrompt";
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
