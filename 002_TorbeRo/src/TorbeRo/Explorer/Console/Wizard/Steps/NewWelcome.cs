/*
 * First wizard page, with back navigation turned off, that introduces an import or export job. The
 * parameterless constructor keeps the resource texts. The two-flag constructor picks the title and
 * description for one of four cases: create or update, export or import. The Get/Set pairs read
 * and replace the title and description labels afterwards.
 */
using System;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Wizard.Steps
{
    public partial class NewWelcome : Wizard.Base.WizardStep
    {
        public string GetTitle()
        {
            return lblWelcome.Text;
        }

        public void SetTitle(string value)
        {
            lblWelcome.Text = value;
        }

        public string GetDescription()
        {
            return lblDescription.Text;
        }

        public void SetDescription(string value)
        {
            lblDescription.Text = value;
        }

        public NewWelcome()
        {
            InitializeComponent();
        }

        public NewWelcome(bool isExportJob, bool isUpdateJob)
        {
            InitializeComponent();

            // Update jobs hide the documentation link, the create-job step and all three step
            // labels.
            lnkDocumentation.Visible = !isUpdateJob;
            lblCreateJobStep.Visible = !isUpdateJob;
            lblStep1.Visible = !isUpdateJob;
            lblStep2.Visible = !isUpdateJob;
            lblStep3.Visible = !isUpdateJob;

            if (isUpdateJob)
            {
                // Update titles differ by job type but share one description; for example,
                // isExportJob true with isUpdateJob true gives the update-export title.
                lblWelcome.Text = isExportJob ? Resources.strImportExportWizard_Welcome_UpdateExportTitle : Resources.strImportExportWizard_Welcome_UpdateImportTitle;
                lblDescription.Text = Resources.strImportExportWizard_Welcome_UpdateDescription;
            }
            else
            {
                if (isExportJob)
                {
                    // Create jobs also set the create-job step text, which stays visible only in
                    // this branch.
                    lblDescription.Text = Resources.strImportExportWizard_Welcome_CreateExportDescription;
                    lblWelcome.Text = Resources.strImportExportWizard_Welcome_CreateExportTitle;
                    lblCreateJobStep.Text = Resources.strImportExportWizard_Welcome_Export_CreateJobStepDescription;
                }
                else
                {
                    lblWelcome.Text = Resources.strImportExportWizard_Welcome_CreateImportTitle;
                    lblDescription.Text = Resources.strImportExportWizard_Welcome_CreateImportDescription;
                    lblCreateJobStep.Text = Resources.strImportExportWizard_Welcome_Import_CreateJobStepDescription;
                }
            }
        }

        private void lnkDocumentation_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Any exception from opening the link is logged instead of propagating out of the
                // click handler.
                System.Diagnostics.Process.Start(Localization.StringTable.GetString519());
            }
            catch (Exception ex)
            {
                ErrorLogger.Error(Localization.StringTable.GetString520(), ex);
            }
        }
    }
}
