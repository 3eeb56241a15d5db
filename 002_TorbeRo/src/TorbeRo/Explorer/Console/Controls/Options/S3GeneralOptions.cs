using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Properties;
using TorbeRo.Explorer.Console.Wrappers;
using TorbeRo.Explorer.Console.Wrappers.Base;
using TorbeRo.S3Client.S3;
using TorbeRo.Shared.Controls;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Controls.Options
{
    public class S3GeneralOptions : BaseOptions
    {
        private IContainer components;
        private PropertyGrid propertyGrid;
        private Label lblStorageClass;
        private ComboBox cmbStorageClass;
        private SSEOptions sseOptions;
        private ToolTip toolTip;

        private PostponedOperationsManager m_postponedOperationsManager;
        private CloudItem m_item;
        private StorageClass? m_storageClass;
        private ServerSideEncryption m_encryption;

        public S3GeneralOptions()
        {
            InitializeComponent();
            m_postponedOperationsManager = new PostponedOperationsManager();
            m_postponedOperationsManager.DataReaded += delegate { propertyGrid.Refresh(); };
            foreach (StorageClassType type in Enum.GetValues(typeof(StorageClassType)))
            {
                cmbStorageClass.Items.Add(new S3StorageClassComboboxItem(type, type == StorageClassType.RRS ? Resources.RRSHint : type == StorageClassType.STANDARD_IA ? Resources.StandardIAHint : null));
            }
        }

        public void InitControls(CloudItem item)
        {
            m_item = item;
            if (item is AzureFile)
                propertyGrid.SelectedObject = new AzureFileWrapper(item, m_postponedOperationsManager);
            else if (item is AzureFolder)
                propertyGrid.SelectedObject = new AzureFolderWrapper(item, m_postponedOperationsManager);
            else
                propertyGrid.SelectedObject = item is CloudFile ? new FileWrapper(item, m_postponedOperationsManager) : item.GetSettings() is B2Settings ? new B2FolderWrapper(item, m_postponedOperationsManager) : (object)new FolderWrapper(item, m_postponedOperationsManager);
            lblStorageClass.Visible = cmbStorageClass.Visible = sseOptions.Visible = item.ObjectType != ObjectType.Bucket && item.Account is S3Storage;
        }

        public override void InitDoWork(object sender, DoWorkEventArgs e)
        {
            var file = m_item as S3File;
            if (file != null)
                file.LoadHeaders();
        }

        public override void InitCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var file = m_item as S3File;
            if (e.Error == null && file != null)
            {
                m_storageClass = file.GetStorageClass();
                cmbStorageClass.SelectedItem = cmbStorageClass.Items.Cast<StorageClassComboboxItem>().FirstOrDefault(item => DisplayTextFormatter.GetStorageClass((StorageClassType)item.StorageClass) == m_storageClass);
                m_encryption = file.Headers.ContainsKey(HttpRequestHeaders.AmazonEncryption) ? ServerSideEncryption.AES256 : ServerSideEncryption.None;
                sseOptions.Encryption = m_encryption;
            }
            SetInitialized(true);
        }

        private StorageClass? SelectedStorageClass
        {
            get
            {
                var item = cmbStorageClass.SelectedItem as StorageClassComboboxItem;
                return item == null ? (StorageClass?)null : DisplayTextFormatter.GetStorageClass((StorageClassType)item.StorageClass);
            }
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            var item = cmbStorageClass.SelectedItem as StorageClassComboboxItem;
            toolTip.SetToolTip(cmbStorageClass, item == null ? null : item.ToolTipText);
            if (isInitialized && (SelectedStorageClass != m_storageClass || sseOptions.Encryption != m_encryption))
                SetChanged(true);
        }

        public override bool Apply()
        {
            var items = new List<CloudItem> { m_item };
            var requests = new List<CommandRequest>();
            if (SelectedStorageClass != null && SelectedStorageClass != m_storageClass)
                requests.Add(new CommandRequest(items, CommandType.SetStorageClass, new UpdateStorageClassUpdater(SelectedStorageClass.Value)));
            if (sseOptions.Encryption != m_encryption)
                requests.Add(new CommandRequest(items, CommandType.ChangeServerSideEncryption, new ChangeServerSideEncryptionUpdater(sseOptions.Encryption)));

            Form owner = FindForm().Owner ?? FindForm();
            for (int i = 0; i < requests.Count; i++)
            {
                CommandRequest request = requests[i];
                CommandRequest next = i + 1 < requests.Count ? requests[i + 1] : null;
                request.Queue.QueueCompleted += delegate
                {
                    QueueItem failed = request.Queue.GetItems().FirstOrDefault(item => item.Command.LastError != null);
                    if (failed != null)
                        owner.BeginInvoke(new Action(() => ErrorForm.ShowError(owner, failed.Command.LastError.Message, failed.Command.LastError)));
                    else if (next != null)
                        CommandExecutor.Instance.RunCommand(AWSCommandFactory.GetInstance(), next, true);
                };
            }
            if (requests.Count > 0)
                CommandExecutor.Instance.RunCommand(AWSCommandFactory.GetInstance(), requests[0], true);

            m_storageClass = SelectedStorageClass ?? m_storageClass;
            m_encryption = sseOptions.Encryption;
            return true;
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
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(S3GeneralOptions));
            this.propertyGrid = new PropertyGrid();
            this.lblStorageClass = new Label();
            this.cmbStorageClass = new ComboBox();
            this.sseOptions = new SSEOptions();
            this.toolTip = new ToolTip(this.components);
            this.SuspendLayout();
            // 
            // propertyGrid
            // 
            resources.ApplyResources(this.propertyGrid, "propertyGrid");
            this.propertyGrid.HelpVisible = false;
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.PropertySort = PropertySort.NoSort;
            this.propertyGrid.ToolbarVisible = false;
            // 
            // lblStorageClass
            // 
            resources.ApplyResources(this.lblStorageClass, "lblStorageClass");
            this.lblStorageClass.Name = "lblStorageClass";
            // 
            // cmbStorageClass
            // 
            resources.ApplyResources(this.cmbStorageClass, "cmbStorageClass");
            this.cmbStorageClass.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbStorageClass.Name = "cmbStorageClass";
            this.cmbStorageClass.SelectedIndexChanged += new EventHandler(this.OnSettingsChanged);
            // 
            // sseOptions
            // 
            resources.ApplyResources(this.sseOptions, "sseOptions");
            this.sseOptions.Name = "sseOptions";
            this.sseOptions.SettingsChanged += new EventHandler(this.OnSettingsChanged);
            // 
            // S3GeneralOptions
            // 
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.lblStorageClass);
            this.Controls.Add(this.cmbStorageClass);
            this.Controls.Add(this.sseOptions);
            resources.ApplyResources(this, "$this");
            this.Name = "S3GeneralOptions";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
