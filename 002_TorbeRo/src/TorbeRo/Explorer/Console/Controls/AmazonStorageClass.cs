using System;
using System.Windows.Forms;
using TorbeRo.GoogleClient.Google;
using TorbeRo.S3Client.S3;

namespace TorbeRo.Explorer.Console.Controls
{
    public class AmazonStorageClass : UserControl
    {
        private Label lblStorageClass;
        private ComboBox cbxStorageClass;

        public AmazonStorageClass()
        {
            InitializeComponent();
            cbxStorageClass.DataSource = Enum.GetValues(typeof(StorageClass));
        }

        private ViewState m_instanceType;

        public ViewState InstanceType
        {
            get { return m_instanceType; }
            set
            {
                m_instanceType = value;
                cbxStorageClass.DataSource = Enum.GetValues(value == ViewState.Visible ? typeof(GoogleStorageClasses) : typeof(StorageClass));
            }
        }

        public int StorageClass
        {
            get { return cbxStorageClass.SelectedIndex < 0 ? 0 : (int)cbxStorageClass.SelectedItem; }
        }

        private void InitializeComponent()
        {
            this.lblStorageClass = new Label();
            this.cbxStorageClass = new ComboBox();
            this.SuspendLayout();
            this.lblStorageClass.Location = new System.Drawing.Point(0, 4);
            this.lblStorageClass.Name = "lblStorageClass";
            this.lblStorageClass.Size = new System.Drawing.Size(100, 17);
            this.lblStorageClass.Text = Properties.Resources.strStorageClass;
            this.cbxStorageClass.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxStorageClass.Location = new System.Drawing.Point(106, 0);
            this.cbxStorageClass.Name = "cbxStorageClass";
            this.cbxStorageClass.Size = new System.Drawing.Size(200, 23);
            this.Controls.Add(this.cbxStorageClass);
            this.Controls.Add(this.lblStorageClass);
            this.Name = "AmazonStorageClass";
            this.Size = new System.Drawing.Size(306, 24);
            this.ResumeLayout(false);
        }
    }
}
