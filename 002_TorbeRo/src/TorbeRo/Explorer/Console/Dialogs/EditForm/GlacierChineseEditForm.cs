/*
 * Turns the Glacier edit dialog into a China-region variant. The overrides hand back the
 * GlacierChina cloud type, China-specific edit and add descriptions, and a new
 * AmazonGlacierChineseSettings object. InitializeComponent reapplies this type's localized
 * resources to the inherited controls.
 */
using System.ComponentModel;
using TorbeRo.Base;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Properties;
using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Dialogs.EditForm
{
    public class GlacierChineseEditForm : GlacierEditForm
    {
        private IContainer components = null;
        public GlacierChineseEditForm()
        {
            InitializeComponent();
        }

        public override CloudType GetCloudType()
        {
            return CloudType.GlacierChina;
        }

        protected override string GetDescription()
        {
            return Resources.strEditGlacierChinaDescription;
        }

        protected override string GetNewDescription()
        {
            return Resources.strAddNewGlacierChinaDescription;
        }

        /// <summary>
        /// Each call returns a new instance, so no two callers share one settings object.
        /// </summary>
        protected override GlacierSettings CreateSettings()
        {
            return new AmazonGlacierChineseSettings();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while resources are applied, so all the changes are laid out in one
        /// pass at the end.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GlacierChineseEditForm));
            SuspendLayout();
            resources.ApplyResources(noticePanel, "lblSlash");
            resources.ApplyResources(GovCloudCheckBox, "lblLimitedConcurrency");
            resources.ApplyResources(btnCancel, "btnCancel");
            resources.ApplyResources(btnOK, "btnOK");
            resources.ApplyResources(bottomLine, "bottomLine");
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "GlacierChineseEditForm";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
