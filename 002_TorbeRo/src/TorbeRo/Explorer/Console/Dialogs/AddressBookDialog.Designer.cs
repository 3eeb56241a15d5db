namespace TorbeRo.Explorer.Console.Dialogs
{
    partial class AddressBookDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddressBookDialog));
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.addressListView = new System.Windows.Forms.ListView();
            this.columnUserName = new System.Windows.Forms.ColumnHeader();
            this.columnCompany = new System.Windows.Forms.ColumnHeader();
            this.columnEmail = new System.Windows.Forms.ColumnHeader();
            this.columnSignum = new System.Windows.Forms.ColumnHeader();
            this.headerLabel = new System.Windows.Forms.Label();
            this.bottomLine2 = new System.Windows.Forms.Label();
            this.iconPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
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
            // listAddressBook
            // 
            resources.ApplyResources(this.addressListView, "listAddressBook");
            this.addressListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnUserName,
            this.columnCompany,
            this.columnEmail,
            this.columnSignum});
            this.addressListView.FullRowSelect = true;
            this.addressListView.GridLines = true;
            this.addressListView.HideSelection = false;
            this.addressListView.Name = "listAddressBook";
            this.addressListView.ShowItemToolTips = true;
            this.addressListView.UseCompatibleStateImageBehavior = false;
            this.addressListView.View = System.Windows.Forms.View.Details;
            this.addressListView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listAddressBook_MouseDoubleClick);
            this.addressListView.Resize += new System.EventHandler(this.listAddressBook_Resize);
            this.addressListView.SelectedIndexChanged += new System.EventHandler(this.UpdateButtonStates);
            this.addressListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listAddressBook_ColumnClick);
            // 
            // columnUserName
            // 
            resources.ApplyResources(this.columnUserName, "columnUserName");
            // 
            // columnCompany
            // 
            resources.ApplyResources(this.columnCompany, "columnCompany");
            // 
            // columnEmail
            // 
            resources.ApplyResources(this.columnEmail, "columnEmail");
            // 
            // columnSignum
            // 
            resources.ApplyResources(this.columnSignum, "columnSignum");
            // 
            // label2
            // 
            resources.ApplyResources(this.headerLabel, "label2");
            this.headerLabel.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.bottomLine2, "label1");
            this.bottomLine2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.bottomLine2.Name = "label1";
            // 
            // pictureBox1
            // 
            this.iconPictureBox.Image = global::TorbeRo.Explorer.Console.Properties.Resources.contact32;
            resources.ApplyResources(this.iconPictureBox, "pictureBox1");
            this.iconPictureBox.Name = "pictureBox1";
            this.iconPictureBox.TabStop = false;
            // 
            // AddressBookDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.Controls.Add(this.headerLabel);
            this.Controls.Add(this.bottomLine2);
            this.Controls.Add(this.iconPictureBox);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.addressListView);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.MaximizeBox = true;
            this.Name = "AddressBookDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddressBookDialog_FormClosing);
            this.Controls.SetChildIndex(this.btnAdd, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.addressListView, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.iconPictureBox, 0);
            this.Controls.SetChildIndex(this.bottomLine2, 0);
            this.Controls.SetChildIndex(this.headerLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.ColumnHeader columnCompany;
        private System.Windows.Forms.ColumnHeader columnUserName;
        private System.Windows.Forms.ColumnHeader columnSignum;
        protected System.Windows.Forms.ListView addressListView;
        private System.Windows.Forms.ColumnHeader columnEmail;
        protected System.Windows.Forms.Label headerLabel;
        protected System.Windows.Forms.Label bottomLine2;
        protected System.Windows.Forms.PictureBox iconPictureBox;
    }
}
