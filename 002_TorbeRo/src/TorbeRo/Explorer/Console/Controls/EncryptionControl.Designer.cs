namespace TorbeRo.Explorer.Console.Controls
{
    using TorbeRo.Base.Encryption;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class EncryptionControl : UserControl
    {
        private EncryptionAlgorithm initialAlgorithm;

        private int initialKeySize;

        [Localizable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Browsable(false)]
        public string Password
        {
            get
            {
                return this.txtFolderCryptKey.Text;
            }
            set
            {
                this.txtFolderCryptKey.Text = value;
            }
        }

        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Localizable(false)]
        public string ConfirmPassword
        {
            get
            {
                return this.txtInitializationVector.Text;
            }
            set
            {
                this.txtInitializationVector.Text = value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Browsable(false),Localizable(false)]
        public EncryptionAlgorithm Algorithm
        {
            get
            {
                return ((EncryptionOption)this.cmbAlgorithm.SelectedItem).GetAlgorithm();
            }
            set
            {
                this.initialAlgorithm = value;
                if ((this.initialAlgorithm != EncryptionAlgorithm.NoEncryption) && (this.initialKeySize > 0))
                {
                    this.SetSelectedEncryption();
                }
            }
        }

        [Localizable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),Browsable(false)]
        public int KeySize
        {
            get
            {
                return ((EncryptionOption)this.cmbAlgorithm.SelectedItem).GetKeySize();
            }
            set
            {
                this.initialKeySize = value;
                if ((this.initialAlgorithm != EncryptionAlgorithm.NoEncryption) && (this.initialKeySize > 0))
                {
                    this.SetSelectedEncryption();
                }
            }
        }

        public EncryptionControl()
        {
            this.InitializeComponent();
        }

        public void PopulateOptions()
        {
            this.cmbAlgorithm.Items.Add(new EncryptionOption(EncryptionAlgorithm.Rijndael, 128));
            this.cmbAlgorithm.Items.Add(new EncryptionOption(EncryptionAlgorithm.Rijndael, 0xc0));
            this.cmbAlgorithm.Items.Add(new EncryptionOption(EncryptionAlgorithm.Rijndael, 0x100));
            this.cmbAlgorithm.Items.Add(new EncryptionOption(EncryptionAlgorithm.DES, 0x40));
            for (int i = 40; i <= 0x80; i += 8)
            {
                this.cmbAlgorithm.Items.Add(new EncryptionOption(EncryptionAlgorithm.RC2, i));
            }
            this.cmbAlgorithm.Items.Add(new EncryptionOption(EncryptionAlgorithm.TripleDES, 0x80));
            this.cmbAlgorithm.Items.Add(new EncryptionOption(EncryptionAlgorithm.TripleDES, 0xc0));
            this.cmbAlgorithm.SelectedIndex = 0;
        }

        private void SetSelectedEncryption()
        {
            this.cmbAlgorithm.SelectedItem = new EncryptionOption(this.initialAlgorithm, this.initialKeySize);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(EncryptionControl));
            this.label1 = new System.Windows.Forms.Label();
            this.cmbAlgorithm = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFolderCryptKey = new System.Windows.Forms.TextBox();
            this.txtInitializationVector = new System.Windows.Forms.TextBox();
            this.lbIV = new System.Windows.Forms.Label();
            base.SuspendLayout();
            manager.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            manager.ApplyResources(this.cmbAlgorithm, "cmbAlgorithm");
            this.cmbAlgorithm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAlgorithm.FormattingEnabled = true;
            this.cmbAlgorithm.Name = "cmbAlgorithm";
            manager.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            manager.ApplyResources(this.txtFolderCryptKey, "txtFolderCryptKey");
            this.txtFolderCryptKey.Name = "txtFolderCryptKey";
            manager.ApplyResources(this.txtInitializationVector, "txtInitializationVector");
            this.txtInitializationVector.Name = "txtInitializationVector";
            manager.ApplyResources(this.lbIV, "lbIV");
            this.lbIV.Name = "lbIV";
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            base.Controls.Add(this.label1);
            base.Controls.Add(this.cmbAlgorithm);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.txtFolderCryptKey);
            base.Controls.Add(this.txtInitializationVector);
            base.Controls.Add(this.lbIV);
            base.Name = "EncryptionWizardDialog2";
            manager.ApplyResources(this, "$this");
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private ComboBox cmbAlgorithm;
        private IContainer components;
        private Label label1;
        private Label label3;
        private TextBox txtFolderCryptKey;
        private TextBox txtInitializationVector;
        private Label lbIV;
    }
}
