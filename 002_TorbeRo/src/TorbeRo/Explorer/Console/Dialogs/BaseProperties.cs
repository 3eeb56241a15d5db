using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Shared.Dialogs;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class BaseProperties : BaseDialog
    {
        protected readonly Dictionary<IWizardPage, BackgroundWorker> dicWorkers = new Dictionary<IWizardPage, BackgroundWorker>();

        private IContainer components;
        protected TabControl tabControl;
        protected TabPage tabGeneral;
        protected Button btnApply;

        public BaseProperties()
        {
            InitializeComponent();
        }

        public virtual void LoadLogging(FolderItem bucket)
        {
        }

        public virtual void SelectTab(PropertyContext context)
        {
        }

        protected virtual void InvalidateAll()
        {
        }

        protected virtual void OnReset()
        {
        }

        protected IEnumerable<IWizardPage> GetPages()
        {
            foreach (TabPage tabPage in tabControl.TabPages)
            {
                if (tabPage.Controls.Count > 0 && tabPage.Controls[0] is IWizardPage)
                    yield return (IWizardPage)tabPage.Controls[0];
            }
        }

        protected virtual bool ApplyChanges()
        {
            foreach (TabPage tabPage in tabControl.TabPages)
            {
                var content = tabPage.Controls.Count > 0 ? tabPage.Controls[0] as IWizardPage : null;
                if (content == null || !content.IsChanged)
                    continue;

                string error;
                if (!content.TryGetError(out error))
                {
                    tabControl.SelectedTab = tabPage;
                    MessageBox.Show(this, error, OptionsFactory.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                Cursor = Cursors.WaitCursor;
                try
                {
                    if (!content.Apply())
                    {
                        tabControl.SelectedTab = tabPage;
                        return false;
                    }
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }

            PerformApply();
            return true;
        }

        protected void PerformApply()
        {
            foreach (IWizardPage page in GetPages())
            {
                if (page.IsChanged)
                    page.Validate();
            }
            btnApply.Enabled = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            foreach (IWizardPage page in GetPages())
            {
                page.AddChangedHandler(OnPageChanged);
                page.PreInit();

                var worker = new BackgroundWorker { WorkerSupportsCancellation = true };
                worker.DoWork += page.InitDoWork;
                worker.RunWorkerCompleted += page.InitCompleted;
                dicWorkers[page] = worker;
                worker.RunWorkerAsync();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.Cancel)
                return;

            foreach (KeyValuePair<IWizardPage, BackgroundWorker> worker in dicWorkers)
            {
                worker.Value.RunWorkerCompleted -= worker.Key.InitCompleted;
                if (worker.Value.IsBusy)
                    worker.Value.CancelAsync();
            }
        }

        private void OnPageChanged(object sender, EventArgs e)
        {
            btnApply.Enabled = true;
        }

        protected void tabControlCustom_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            var content = e.TabPage != null && e.TabPage.Controls.Count > 0 ? e.TabPage.Controls[0] as IWizardPage : null;
            string error;
            if (content == null || !content.IsChanged || content.TryGetError(out error))
                return;

            MessageBox.Show(this, error, OptionsFactory.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            e.Cancel = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = ApplyChanges() ? DialogResult.OK : DialogResult.None;
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            ApplyChanges();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BaseProperties));
            this.tabControl = new TabControl();
            this.tabGeneral = new TabPage();
            this.btnApply = new Button();
            this.tabControl.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = DialogResult.None;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new EventHandler(this.btnApply_Click);
            // 
            // bottomLine
            // 
            resources.ApplyResources(this.bottomLine, "bottomLine");
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.Controls.Add(this.btnApply);
            resources.ApplyResources(this.ButtonsPanel, "ButtonsPanel");
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabGeneral);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabGeneral
            // 
            resources.ApplyResources(this.tabGeneral, "tabGeneral");
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // BaseProperties
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Name = "BaseProperties";
            this.Controls.SetChildIndex(this.tabControl, 0);
            this.tabControl.ResumeLayout(false);
            this.ButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
