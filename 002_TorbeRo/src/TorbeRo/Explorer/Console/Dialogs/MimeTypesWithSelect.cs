using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class MimeTypesWithSelect : BaseDialog
    {
        private IContainer components = null;
        private Label lblDescription;
        private ListView lvTypes;
        private ColumnHeader clmExtension;
        private ColumnHeader clmContentType;

        public MimeTypesWithSelect()
        {
            InitializeComponent();
        }

        public bool IncludeAllFileType { get; set; }

        public MimeTypeMap DataModel2 { get; set; }

        public IEnumerable<KeyValuePair<string, string>> SelectedMimeTypes
        {
            get
            {
                var types = new List<KeyValuePair<string, string>>();
                foreach (ListViewItem item in lvTypes.CheckedItems)
                {
                    types.Add(new KeyValuePair<string, string>(item.Text, item.SubItems[1].Text));
                }
                return types;
            }
        }

        public void Initialize()
        {
            var types = new MimeTypeMap(DataModel2);
            if (IncludeAllFileType)
            {
                var map = new ContentTypeMap();
                map.Load();
                foreach (KeyValuePair<string, string> type in map.GetContentTypes())
                {
                    if (!types.ContainsKey(type.Key) && !types.ContainsKey(type.Key.TrimStart('.')))
                    {
                        types.Add(type.Key, type.Value);
                    }
                }
            }
            lvTypes.Items.Clear();
            foreach (KeyValuePair<string, string> type in types)
            {
                lvTypes.Items.Add(new ListViewItem(new[] { type.Key, type.Value }) { Checked = DataModel2.ContainsKey(type.Key) });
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MimeTypesWithSelect));
            this.lblDescription = new System.Windows.Forms.Label();
            this.lvTypes = new System.Windows.Forms.ListView();
            this.clmExtension = new System.Windows.Forms.ColumnHeader();
            this.clmContentType = new System.Windows.Forms.ColumnHeader();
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
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // lvTypes
            // 
            resources.ApplyResources(this.lvTypes, "lvTypes");
            this.lvTypes.CheckBoxes = true;
            this.lvTypes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmExtension,
            this.clmContentType});
            this.lvTypes.FullRowSelect = true;
            this.lvTypes.Name = "lvTypes";
            this.lvTypes.UseCompatibleStateImageBehavior = false;
            this.lvTypes.View = System.Windows.Forms.View.Details;
            // 
            // clmExtension
            // 
            resources.ApplyResources(this.clmExtension, "clmExtension");
            // 
            // clmContentType
            // 
            resources.ApplyResources(this.clmContentType, "clmContentType");
            // 
            // MimeTypesWithSelect
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lvTypes);
            this.Controls.Add(this.lblDescription);
            this.Name = "MimeTypesWithSelect";
            this.Controls.SetChildIndex(this.lblDescription, 0);
            this.Controls.SetChildIndex(this.lvTypes, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
