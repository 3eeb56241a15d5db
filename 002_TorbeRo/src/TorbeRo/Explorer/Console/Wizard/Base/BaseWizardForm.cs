using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Wizard.Base
{
    public class BaseWizardForm : Form
    {
        private readonly WizardStepCollection m_steps;
        private WizardStep m_current;
        private int m_currentIndex = -1;
        private bool m_loaded;

        private IContainer components;
        protected Panel leftPanel;
        protected Panel bodyPanel;
        protected Panel optionsPanel;
        protected Panel optionsPanelRight;
        protected Panel headerPanel;
        private Label titleLabel;
        private Label descriptionLabel;
        private Label bottomLine;
        private Button btnBack;
        private Button btnNext;
        private Button btnCancel;

        public event EventHandler Finish;

        public BaseWizardForm()
        {
            m_steps = new WizardStepCollection(this);
            InitializeComponent();
        }

        public BaseWizardForm Wizard
        {
            get { return this; }
        }

        public WizardStepCollection Steps
        {
            get { return m_steps; }
        }

        public WizardStep CurrentStep
        {
            get { return m_current; }
        }

        public int CurrentIndex
        {
            get { return m_currentIndex; }
        }

        public Button ButtonBack
        {
            get { return btnBack; }
        }

        public Button ButtonNext
        {
            get { return btnNext; }
        }

        public Button NextButton
        {
            get { return btnNext; }
        }

        public Button ButtonCancel
        {
            get { return btnCancel; }
        }

        public bool NextEnabled
        {
            get { return btnNext.Enabled; }
            set { btnNext.Enabled = value; }
        }

        public bool FinishVisible
        {
            get { return btnNext.Visible; }
            set { btnNext.Visible = value; }
        }

        public bool IsCompleted { get; set; }

        public bool AskBeforeClosing { get; set; }

        public Image OptionsPanelRight
        {
            set { optionsPanelRight.BackgroundImage = value; }
        }

        public Image PageImage
        {
            set { LeftPanelImage(value); }
        }

        public BaseWizardForm GetWizard()
        {
            return this;
        }

        public void AddStep(WizardStep step)
        {
            m_steps.Add(step);
        }

        public void LeftPanelImage(Image image)
        {
            leftPanel.BackgroundImage = image;
        }

        public void SetupPanelVisibility(bool showLeftPanel)
        {
            leftPanel.Visible = showLeftPanel;
            headerPanel.Visible = !showLeftPanel;
        }

        public void SetIsComplete(bool complete)
        {
            NextEnabled = complete;
        }

        public void CloseWizard()
        {
            IsCompleted = true;
            Close();
        }

        public void ShowStep(int index)
        {
            if (!m_loaded || (m_current != null && m_steps.Contains(m_current)) || index < 0 || index >= m_steps.Count)
            {
                return;
            }
            Show(m_steps[index], false);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            m_loaded = true;
            WizardStep first = Find(-1, 1);
            if (first != null)
            {
                Show(first, false);
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (!IsCompleted && AskBeforeClosing && DialogResult != DialogResult.OK
                && MessageBox.Show(this, Resources.strWizardCancelQuestion, Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
            }
        }

        private WizardStep Find(int from, int direction)
        {
            for (int i = from + direction; i >= 0 && i < m_steps.Count; i += direction)
            {
                if (m_steps[i].IsActive)
                {
                    return m_steps[i];
                }
            }
            return null;
        }

        private void Show(WizardStep step, bool fromNext)
        {
            bodyPanel.SuspendLayout();
            bodyPanel.Controls.Clear();
            m_current = step;
            m_currentIndex = m_steps.IndexOf(step);
            step.Dock = DockStyle.Fill;
            bodyPanel.Controls.Add(step);
            bodyPanel.ResumeLayout();
            step.Select();
            step.RaiseStepEntered();
            if (fromNext)
            {
                step.OnShowFromNext(this);
            }
            SetupPanelVisibility(step is TorbeRo.Wizard.WelcomeStep);
            titleLabel.Text = step.Title ?? step.Text;
            descriptionLabel.Text = step.Description;
            btnBack.Enabled = step.CanBack && Find(CurrentIndex, -1) != null;
            btnNext.Text = Find(CurrentIndex, 1) == null ? Resources.strFinish : Resources.strNext;
            btnNext.Enabled = step.IsValid;
            step.Selected();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            WizardStep step = m_current;
            if (step == null || !step.IsValid || !step.RaiseButtonNextClick())
            {
                return;
            }
            WizardStep next = Find(CurrentIndex, 1);
            if (next == null)
            {
                IsCompleted = true;
                if (Finish != null)
                {
                    Finish(this, EventArgs.Empty);
                }
                DialogResult = DialogResult.OK;
                return;
            }
            if (!step.RaiseStepHide())
            {
                return;
            }
            Show(next, true);
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            WizardStep previous = Find(CurrentIndex, -1);
            if (previous != null && m_current.RaiseButtonPreviousClick())
            {
                Show(previous, false);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseWizardForm));
            this.headerPanel = new System.Windows.Forms.Panel();
            this.optionsPanelRight = new System.Windows.Forms.Panel();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.leftPanel = new System.Windows.Forms.Panel();
            this.bodyPanel = new System.Windows.Forms.Panel();
            this.optionsPanel = new System.Windows.Forms.Panel();
            this.bottomLine = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.headerPanel.SuspendLayout();
            this.optionsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
            this.headerPanel.Controls.Add(this.descriptionLabel);
            this.headerPanel.Controls.Add(this.titleLabel);
            this.headerPanel.Controls.Add(this.optionsPanelRight);
            resources.ApplyResources(this.headerPanel, "headerPanel");
            this.headerPanel.Name = "headerPanel";
            // 
            // optionsPanelRight
            // 
            this.optionsPanelRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            resources.ApplyResources(this.optionsPanelRight, "optionsPanelRight");
            this.optionsPanelRight.Name = "optionsPanelRight";
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(this.descriptionLabel, "descriptionLabel");
            this.descriptionLabel.Name = "descriptionLabel";
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.Name = "titleLabel";
            // 
            // leftPanel
            // 
            this.leftPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            resources.ApplyResources(this.leftPanel, "leftPanel");
            this.leftPanel.Name = "leftPanel";
            // 
            // bodyPanel
            // 
            resources.ApplyResources(this.bodyPanel, "bodyPanel");
            this.bodyPanel.Name = "bodyPanel";
            // 
            // optionsPanel
            // 
            this.optionsPanel.Controls.Add(this.bottomLine);
            this.optionsPanel.Controls.Add(this.btnBack);
            this.optionsPanel.Controls.Add(this.btnNext);
            this.optionsPanel.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.optionsPanel, "optionsPanel");
            this.optionsPanel.Name = "optionsPanel";
            // 
            // bottomLine
            // 
            this.bottomLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.bottomLine, "bottomLine");
            this.bottomLine.Name = "bottomLine";
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // BaseWizardForm
            // 
            this.AcceptButton = this.btnNext;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.bodyPanel);
            this.Controls.Add(this.leftPanel);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.optionsPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BaseWizardForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.headerPanel.ResumeLayout(false);
            this.optionsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
