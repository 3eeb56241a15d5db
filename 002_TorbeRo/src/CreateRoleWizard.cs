using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.Wizard.Base;
using TorbeRo.Explorer.Console.Wizard.Policy;
using Localization;
using Properties = TorbeRo.Explorer.Console.Properties;

public class CreateRoleWizard : WizardLauncher {

	private ProviderIdStep providerIdStep;
	private EC2Step ec2Step;
	private SelectBuckets selectBucketsStep;
	private ProgressStep progressStep;
	private TorbeRo.Wizard.Summary summaryStep;
	private ProgressStep.ProgressOperation operation;

	public CreateRoleWizard() {
		GetForm().Text = Properties.Resources.strCreateNewRoleWizardTitle;

		welcomeStep = new WelcomeCreateRole();
		welcomeStep.Title = Properties.Resources.strCreateNewCloudBerryMBSIAMRoleWizard;
		welcomeStep.Description = Properties.Resources.strCreateRoleWizardDescription;
		welcomeStep.StepHide += welcomeStep_StepHide;
		GetForm().Wizard.AddStep(welcomeStep);

		providerIdStep = new ProviderIdStep();
		GetForm().Wizard.AddStep(providerIdStep);

		ec2Step = new EC2Step();
		GetForm().Wizard.AddStep(ec2Step);

		selectBucketsStep = new SelectBuckets();
		selectBucketsStep.Title = Properties.Resources.strSpecifyBucketsForTordaFenMBSRole;
		GetForm().Wizard.AddStep(selectBucketsStep);

		progressStep = new ProgressStep();
		progressStep.Title = Properties.Resources.strCloudBerryMBSIAMWizardProgressTitle;
		progressStep.StepShow += progressStep_StepShow;
		progressStep.ButtonNextClick += progressStep_ButtonNextClick;
		GetForm().Wizard.AddStep(progressStep);

		summaryStep = new TorbeRo.Wizard.Summary();
		summaryStep.Title = Properties.Resources.strCloudBerryMBSIAMRoleWizardSummaryTitle;
		summaryStep.Description = string.Empty;
		summaryStep.CanBack = false;
		GetForm().Wizard.AddStep(summaryStep);
	}

	private string GetRoleName() {
		return StringTable.GetString411() + StringTable.GetString415() + StringTable.GetString417() + providerIdStep.ProviderId;
	}

	void welcomeStep_StepHide(CancelEventArgs c) {
		selectBucketsStep.Account = ((WelcomeCreateRole)welcomeStep).Account;
	}

	void progressStep_StepShow(object sender, EventArgs e) {
		progressStep.RunProgressText = Properties.Resources.strClickNextToStartOperations;
		operation = new ProgressStep.ProgressOperation();
		operation.Value.Text = string.Format(Properties.Resources.strCreateRoleOperation, GetRoleName());
		progressStep.ShowActions(new List<ProgressStep.ProgressOperation> { operation });
	}

	void progressStep_ButtonNextClick(CancelEventArgs c) {
		if (operation.status == ProgressStep.OperationState.Done) {
			return;
		}

		try {
			GetForm().Cursor = Cursors.WaitCursor;
			CloudAccount account = ((WelcomeCreateRole)welcomeStep).Account;
			UserPolicyManager iamClient = UserPolicyManager.Create(account, account.GetSettings());
			string prefix = ResourceNamer.GetResourcePrefix(iamClient.GetProviderType());

			string trust = Properties.Resources.strTrustPolicyUserMBS;
			if (!ec2Step.Ec2Access) {
				PolicyDocument providerTrust = new PolicyDocument();
				providerTrust.Statements.Add(new PolicyStatement {
					Principal = new PrincipalSet { Identifiers = new List<string>(), AccountArns = new List<string> { "arn:" + prefix + ":iam::" + iamClient.GetAccountId(null) + ":root" } },
					Action = new List<string> { "sts:AssumeRole" },
					Condition = new ConditionBlock2 { Operators = new List<ConditionBlock> { new ConditionBlock { OperatorName = "StringEquals", Entries = new List<ConditionEntry> { new ConditionEntry { Pattern = "sts:ExternalId", Values = new List<object> { providerIdStep.ProviderId } } } } } }
				});
				trust = providerTrust.ToString();
			}

			PolicyDocument policy = PolicyDocument.Parse(Properties.Resources.strPolicyUserMBS);
			foreach (FolderItem bucket in selectBucketsStep.BucketsToAssign_CheckedTreeViewItems) {
				policy.Statements[0].Resource.Add(string.Format(StringTable.GetString392(), prefix, bucket.GetName()));
				policy.Statements[1].Resource.Add(string.Format(StringTable.GetString393(), prefix, bucket.GetName()));
			}

			IamRole role = iamClient.CreateRole(GetRoleName(), trust);
			role.AttachPolicy(GetRoleName(), policy.ToString());
			if (ec2Step.Ec2Access) {
				role.AddInstanceProfile();
			}
			operation.status = ProgressStep.OperationState.Done;
			summaryStep.Message = string.Format(Properties.Resources.strCreatedRole, GetRoleName());
			summaryStep.Details = policy.ToString();
		} catch (Exception ex) {
			operation.op_status = ex;
			operation.status = ProgressStep.OperationState.Error;
			progressStep.RunProgressText = Properties.Resources.strSomeOperationsCompletedWithErrors;
			c.Cancel = true;
		} finally {
			GetForm().Cursor = Cursors.Default;
		}
		operation.Update();
	}
}
