using System.Windows.Forms;
using TorbeRo.Client.Backblaze.IO;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Controls
{
    public class BucketTypeControl : UserControl
    {
        private Label lblBucketType;
        private RadioButton rbPrivate;
        private RadioButton rbPublic;

        public BucketTypeControl()
        {
            InitializeComponent();
        }

        public B2BucketTypes SelectedBucketType
        {
            get { return rbPublic.Checked ? B2BucketTypes.allPublic : B2BucketTypes.allPrivate; }
        }

        private void InitializeComponent()
        {
            this.lblBucketType = new Label();
            this.rbPrivate = new RadioButton();
            this.rbPublic = new RadioButton();
            this.SuspendLayout();
            this.lblBucketType.Location = new System.Drawing.Point(0, 4);
            this.lblBucketType.Name = "lblBucketType";
            this.lblBucketType.Size = new System.Drawing.Size(100, 17);
            this.lblBucketType.Text = Resources.strBucketType + ":";
            this.rbPrivate.Checked = true;
            this.rbPrivate.Location = new System.Drawing.Point(106, 2);
            this.rbPrivate.Name = "rbPrivate";
            this.rbPrivate.Size = new System.Drawing.Size(86, 21);
            this.rbPrivate.TabIndex = 0;
            this.rbPrivate.TabStop = true;
            this.rbPrivate.Text = Resources.strBucketTypePrivate;
            this.rbPublic.Location = new System.Drawing.Point(106, 27);
            this.rbPublic.Name = "rbPublic";
            this.rbPublic.Size = new System.Drawing.Size(86, 21);
            this.rbPublic.TabIndex = 1;
            this.rbPublic.Text = Resources.strBucketTypePublic;
            this.Controls.Add(this.rbPublic);
            this.Controls.Add(this.rbPrivate);
            this.Controls.Add(this.lblBucketType);
            this.Name = "BucketTypeControl";
            this.Size = new System.Drawing.Size(192, 51);
            this.ResumeLayout(false);
        }
    }
}
