using System;
using System.Text;
using TorbeRo.Explorer.Console.Wizard.Base;

public partial class DistributionWizard
{
    private void summaryStep_Entered(object sender, EventArgs e)
    {
        var details = new StringBuilder();
        foreach (WizardStep step in GetForm().Steps)
        {
            if (step != summaryStep && step.IsActive && !string.IsNullOrEmpty(step.SummaryText))
            {
                details.AppendLine(step.SummaryText).AppendLine();
            }
        }
        summaryStep.Details = details.ToString();
    }
}
