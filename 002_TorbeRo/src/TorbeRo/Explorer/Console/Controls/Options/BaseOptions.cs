/*
 * A wizard options page control that shows an icon, a title and a description label, with default
 * lifecycle methods for derived pages to override. Listeners subscribe to two private event lists
 * through the add and remove methods. SetChanged raises the change event only when the status is
 * true, and OnInitialized raises the validation event. Validate clears the changed flag without
 * raising anything.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Controls.Options
{
    public class BaseOptions : UserControl, IWizardPage
    {
        protected bool isInitialized;
        private bool m_IsChanged;

        /// <summary>
        /// OnChanged raises this list; subscribers come from AddChangedHandler.
        /// </summary>
        private EventHandler StatusChanged;
        /// <summary>
        /// OnInitialized raises this list, and derived pages must call it themselves because
        /// nothing here does; subscribers come from AddStateHandler.
        /// </summary>
        private EventHandler NeedValidate;

        private IContainer components;
        protected PictureBox iconPicture;
        protected Label titleLabel;
        protected Label descriptionLabel;

        public void AddChangedHandler(EventHandler handler)
        {
            StatusChanged += handler;
        }

        public void RemoveChangedHandler(EventHandler handler)
        {
            StatusChanged -= handler;
        }

        public void AddStateHandler(EventHandler handler)
        {
            NeedValidate += handler;
        }

        public void RemoveStateHandler(EventHandler handler)
        {
            NeedValidate -= handler;
        }

        [Localizable(true)]
        public Image Icon
        {
            get { return iconPicture.Image; }
            set
            {
                // Null is ignored, so the image loaded from resources stays shown.
                if (value == null) return;
                iconPicture.Image = value;
            }
        }

        [Localizable(true)]
        public string Title
        {
            get { return titleLabel.Text; }
            set
            {
                // Null or empty values are ignored, so the title from resources is kept.
                if (string.IsNullOrEmpty(value)) return;
                titleLabel.Text = value;
            }
        }

        public virtual bool IsChanged
        {
            get { return m_IsChanged; }
        }

        public virtual void SetChanged(bool status)
        {
            m_IsChanged = status;
            // Only true notifies listeners: SetChanged(false) clears IsChanged with no event.
            if (m_IsChanged)
            {
                OnChanged();
            }
        }

        protected void OnChanged()
        {
            if (StatusChanged != null) StatusChanged(this, EventArgs.Empty);
        }

        public virtual bool IsInit
        {
            get { return isInitialized; }
        }

        public virtual void SetInitialized(bool init)
        {
            isInitialized = init;
        }

        /// <summary>
        /// By default a page reports that it cannot navigate, which matches GetNextPage returning
        /// null.
        /// </summary>
        public virtual bool CanNavigate()
        {
            return false;
        }

        public virtual ClientCommand GetNextPage()
        {
            return null;
        }

        public BaseOptions()
        {
            InitializeComponent();
        }

        public virtual bool TryGetError(out string errorMessage)
        {
            // Base pages return true with an empty message, and subclasses override this to supply
            // their own result.
            errorMessage = string.Empty;
            return true;
        }

        public virtual void Load()
        {
        }

        public virtual bool Apply()
        {
            return true;
        }

        public virtual void Validate()
        {
            // The field is written directly rather than through SetChanged, so StatusChanged is
            // never raised here.
            m_IsChanged = false;
        }

        public virtual void Reset()
        {
        }

        public virtual void PreInit()
        {
        }

        /// <summary>
        /// These signatures match BackgroundWorker's DoWork and RunWorkerCompleted handlers.
        /// </summary>
        public virtual void InitDoWork(object sender, DoWorkEventArgs e)
        {
        }

        public virtual void InitCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        protected void OnInitialized()
        {
            if (NeedValidate != null) NeedValidate(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources looks up the keys pbCloudIcon, lGroup and lTitleDescription, so those
        /// strings must match the resource entries even though the field names differ.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BaseOptions));
            iconPicture = new PictureBox();
            descriptionLabel = new Label();
            titleLabel = new Label();
            ((ISupportInitialize)(iconPicture)).BeginInit();
            SuspendLayout();
            // 
            // pbCloudIcon
            // 
            iconPicture.Image = Properties.Resources.options;
            resources.ApplyResources(iconPicture, "pbCloudIcon");
            iconPicture.Name = "pbCloudIcon";
            iconPicture.TabStop = false;
            // 
            // lGroup
            // 
            resources.ApplyResources(descriptionLabel, "lGroup");
            descriptionLabel.BorderStyle = BorderStyle.Fixed3D;
            descriptionLabel.Name = "lGroup";
            // 
            // lTitleDescription
            // 
            resources.ApplyResources(titleLabel, "lTitleDescription");
            titleLabel.Name = "lTitleDescription";
            // 
            // BaseOptions
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(titleLabel);
            Controls.Add(descriptionLabel);
            Controls.Add(iconPicture);
            resources.ApplyResources(this, "$this");
            Name = "BaseOptions";
            ((ISupportInitialize)(iconPicture)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
