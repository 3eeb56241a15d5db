using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Controls
{
    partial class EditTags
    {
        private System.ComponentModel.IContainer components = null;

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(EditTags));
            btnEdit = new Button();
            btnRemove = new Button();
            btnAdd = new Button();
            lblTags = new Label();
            lstTags = new ListView();
            columnKey = new ColumnHeader();
            columnValue = new ColumnHeader();
            tableMain = new TableLayoutPanel();
            tableButtons = new TableLayoutPanel();
            noteControl = new TorbeRo.Shared.Controls.NoteControl();
            tableMain.SuspendLayout();
            tableButtons.SuspendLayout();
            SuspendLayout();

            resources.ApplyResources(btnEdit, Localization.StringTable.mZ());
            btnEdit.Name = Localization.StringTable.mZ();
            btnEdit.UseVisualStyleBackColor = true;
            btnEdit.Click += new System.EventHandler(btnEdit_Click);

            resources.ApplyResources(btnRemove, Localization.StringTable.mz());
            btnRemove.Name = Localization.StringTable.mz();
            btnRemove.UseVisualStyleBackColor = true;
            btnRemove.Click += new System.EventHandler(btnRemove_Click);

            resources.ApplyResources(btnAdd, Localization.StringTable.Lu());
            btnAdd.Name = Localization.StringTable.Lu();
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += new System.EventHandler(btnAdd_Click);

            resources.ApplyResources(lblTags, Localization.StringTable.yG());
            lblTags.Name = Localization.StringTable.yG();

            lstTags.Columns.AddRange(new ColumnHeader[] { columnKey, columnValue });
            resources.ApplyResources(lstTags, Localization.StringTable.yg());
            lstTags.FullRowSelect = true;
            lstTags.GridLines = true;
            lstTags.HideSelection = false;
            lstTags.MultiSelect = false;
            lstTags.Name = Localization.StringTable.yg();
            lstTags.UseCompatibleStateImageBehavior = false;
            lstTags.View = View.Details;
            lstTags.SelectedIndexChanged += new System.EventHandler(OnSelected);

            resources.ApplyResources(columnKey, Localization.StringTable.yH());
            resources.ApplyResources(columnValue, Localization.StringTable.Vl());

            resources.ApplyResources(tableMain, Localization.StringTable.GetString571());
            tableMain.Controls.Add(tableButtons, 1, 2);
            tableMain.Controls.Add(lstTags, 0, 2);
            tableMain.Controls.Add(lblTags, 0, 1);
            tableMain.Controls.Add(noteControl, 0, 0);
            tableMain.Name = Localization.StringTable.GetString571();

            resources.ApplyResources(tableButtons, Localization.StringTable.Rx());
            tableButtons.Controls.Add(btnAdd, 0, 0);
            tableButtons.Controls.Add(btnRemove, 0, 2);
            tableButtons.Controls.Add(btnEdit, 0, 1);
            tableButtons.Name = Localization.StringTable.Rx();
            tableMain.SetRowSpan(tableButtons, 3);

            resources.ApplyResources(noteControl, Localization.StringTable.yh());
            noteControl.BackColor = System.Drawing.Color.Transparent;
            noteControl.Name = Localization.StringTable.yh();
            noteControl.TabStop = false;

            resources.ApplyResources(this, Localization.StringTable.CachedString7());
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableMain);
            Name = Localization.StringTable.yI();
            tableMain.ResumeLayout(false);
            tableMain.PerformLayout();
            tableButtons.ResumeLayout(false);
            tableButtons.PerformLayout();
            ResumeLayout(false);
        }

        private Button btnEdit;
        private Button btnRemove;
        private Button btnAdd;
        private ListView lstTags;
        private ColumnHeader columnKey;
        private ColumnHeader columnValue;
        private TorbeRo.Shared.Controls.NoteControl noteControl;
        private Label lblTags;
        private TableLayoutPanel tableMain;
        private TableLayoutPanel tableButtons;
    }
}
