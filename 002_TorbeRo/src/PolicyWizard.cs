/*
 * Runs a Windows Forms wizard that builds an access policy and applies it to IAM users or groups
 * through a UserPolicyManager created from the account chosen on the welcome page. Each step's
 * show or hide handler hands data to the next. The account goes to the user, bucket and preview
 * steps. The chosen permission level and buckets shape the previewed policy. The chosen or typed
 * principals become a list of progress operations. Leaving the progress step the first time starts
 * a BackgroundWorker that runs those operations in order. The worker writes to shared fields, and
 * the completion handler and the summary step read them back.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Text;
using TorbeRo.Explorer.Console.Wizard.Base;
using TorbeRo.Explorer.Console.Wizard.Policy;
using TorbeRo.S3Client.IAM;
using Localization;
using Properties = TorbeRo.Explorer.Console.Properties;

public class PolicyWizard : WizardLauncher {

	// Steps
	private SpecifyUser specifyUserStep;
	private SelectPermissions selectPermissionStep;
	private SelectBuckets selectBucketsStep;
	private PolicyPreview policyPreviewStep;
	private ProgressStep progressStep;
	private TorbeRo.Wizard.Summary summaryStep;


	/// <summary>
	/// Set only when the welcome step is left, so every later handler that calls it depends on the
	/// wizard having passed that page first.
	/// </summary>
	private UserPolicyManager iamClient;
	private List<ProgressStep.ProgressOperation> actionsList;

	/// <summary>
	/// Created anew on each run. It stays null until the progress step is first left, which is how
	/// the closing handler tells whether any work was ever started.
	/// </summary>
	private BackgroundWorker bw;
	private bool operationCompleted;
	private bool errorOccurred;
	/// <summary>
	/// Filled only when user names are typed, with one entry per create-user operation in list
	/// order: the new user, the existing user, or null. Index-tagged operations rely on this order.
	/// </summary>
	private List<AccessKey> iamUsers;
	private string _assignedPolicyName;

	private string policyBody;

	/// <summary>
	/// Set once any access key is attached or filled in. It makes the summary include a link for
	/// the first created user.
	/// </summary>
	private bool _haveNotAddedPolicyUsers;
	private bool needNewAccessKey;

	/// <summary>
	/// Acts as a pause gate for the worker. It starts signalled, and the closing handler resets it
	/// while the cancel prompt is open so no new operation begins.
	/// </summary>
	private ManualResetEvent resetEvent;

	/// <summary>
	/// Recreated at the start of each run by the worker. It is read on the UI thread only after
	/// completion, for the summary details.
	/// </summary>
	private StringBuilder log;

	public PolicyWizard() {
		InitializeComponents();
	}

	private void InitializeComponents() {
		GetForm().Text = Properties.Resources.strPolicyWizard;
		GetForm().PageImage = Properties.Resources.PolicyWizardLeftImage;

		GetForm().Closing += PolicyWizard_FormClosing;

		// Welcome step
		welcomeStep = new WelcomeWithAccount();
		welcomeStep.Title = Properties.Resources.strPolicyWizardWelcomeTitle;
		welcomeStep.Description = Properties.Resources.strPolicyWizardWelcomeDescription;
		welcomeStep.StepHide += welcomeStep_StepHide;

		GetForm().Wizard.AddStep(welcomeStep);

		// Specify User step
		specifyUserStep = new SpecifyUser();
		GetForm().Wizard.AddStep(specifyUserStep);

		// Select Permissions step
		selectPermissionStep = new SelectPermissions();
		selectPermissionStep.PolicyChanged += this.selectProtocolStep_ProtocolChanged;
		GetForm().Wizard.AddStep(selectPermissionStep);

		// Select Buckets step
		selectBucketsStep = new SelectBuckets();
		GetForm().Wizard.AddStep(selectBucketsStep);

		// Policy Preview
		policyPreviewStep = new PolicyPreview();
		policyPreviewStep.StepShow += new EventHandler(policyTextStep_AddExtraActions);
		policyPreviewStep.NextStep += policyTextStep_NextStep;
		GetForm().Wizard.AddStep(policyPreviewStep);

		// Progress step
		progressStep = new ProgressStep();
		progressStep.Title = Properties.Resources.strPolicyWizardProgressTitle;
		progressStep.StepHide += progressStep_StepHide;
		progressStep.StepShow += progressStep_DoProgress;
		GetForm().Wizard.AddStep(progressStep);

		// Summary step
		summaryStep = new TorbeRo.Wizard.Summary();
		summaryStep.Title = Properties.Resources.strPolicyWizardSummaryTitle;
		summaryStep.Description = string.Empty;
		summaryStep.Message = string.Empty;
		summaryStep.CanBack = true;
		summaryStep.StepShow += summaryStep_StepShow;
		GetForm().Wizard.AddStep(summaryStep);
	}


	/// <summary>
	/// Builds the policy name from a fixed prefix, a suffix for the permission level, a separator
	/// and the current UTC time. Because it is called at the start of each run, a repeated run gets
	/// a new, time-stamped name.
	/// </summary>
	private void AssignedPolicyName() {
		_assignedPolicyName = StringTable.GetString411();

		switch (selectPermissionStep.SelectedAction) {
			case PermissionLevel.FullControlOnS3:
				_assignedPolicyName += StringTable.GetString412();
				break;
			case PermissionLevel.FullControlOnBucket:
				_assignedPolicyName += StringTable.GetString413();
				break;
			case PermissionLevel.ReadWrite:
				_assignedPolicyName += StringTable.GetString414();
				break;
			case PermissionLevel.MBSUserActions:
				_assignedPolicyName += StringTable.GetString415();
				break;
			default:
				_assignedPolicyName += StringTable.GetString416();
				break;
		}
		_assignedPolicyName += StringTable.GetString417() + DateTime.UtcNow.ToString(StringTable.GetString418());
	}

	void welcomeStep_StepHide(System.ComponentModel.CancelEventArgs c) {
		var botoS3 = ((WelcomeWithAccount)welcomeStep).Account;
		specifyUserStep.Account = botoS3;

		selectBucketsStep.Account = botoS3;

		// Rebuilt each time the welcome page is left, so going back and picking another account
		// also switches the IAM client.
		iamClient = UserPolicyManager.Create(botoS3, botoS3.GetSettings());
	}

	void selectProtocolStep_ProtocolChanged(object sender, EventArgs e) {
		// Full control on S3 covers every bucket, so the bucket step is told not to load buckets
		// for a per-bucket policy; every other level needs them.
		if (selectPermissionStep.SelectedAction == PermissionLevel.FullControlOnS3) {
			selectBucketsStep.GetBucketsForUserPolicyProgress = false;
		} else {
			selectBucketsStep.GetBucketsForUserPolicyProgress = true;
		}
	}

	void policyTextStep_AddExtraActions(object sender, EventArgs e) {
		// Re-arms the progress step whenever the preview is shown, so returning to change settings
		// allows another run.
		progressStep.NeedRun = true;

		policyPreviewStep.Account = ((WelcomeWithAccount)welcomeStep).Account;

		PolicyDocument policyBuilder = new PolicyDocument();
		switch (selectPermissionStep.SelectedAction) {
			case PermissionLevel.FullControlOnS3:
				policyBuilder = PolicyDocument.Parse(Properties.Resources.strPolicyFullControlOnS3);
				break;
			case PermissionLevel.FullControlOnBucket:
				policyBuilder = PolicyDocument.Parse(Properties.Resources.strPolicyFullControlOnBucket);
				break;
			case PermissionLevel.ReadWrite:
				policyBuilder = PolicyDocument.Parse(Properties.Resources.strPolicyReadWriteAccess);
				break;
			case PermissionLevel.MBSUserActions:
				policyBuilder = PolicyDocument.Parse(Properties.Resources.strPolicyUserMBS);
				break;
			default:
				policyBuilder = PolicyDocument.Parse(Properties.Resources.strPolicyReadOnlyAccess);
				break;
		}

		// Per-bucket levels expect the parsed template to have at least two statements. The first
		// takes bucket-level resources and the second takes resources for the remaining actions.
		if (selectPermissionStep.SelectedAction != PermissionLevel.FullControlOnS3) {
			PolicyStatement listStatement = policyBuilder.Statements[0];
			PolicyStatement actionsWitoutList = policyBuilder.Statements[1];

			if (listStatement.Resource == null) {
				listStatement.Resource = new List<string>();
			}
			if (actionsWitoutList.Resource == null) {
				actionsWitoutList.Resource = new List<string>();
			}

			// Each checked bucket adds exactly one entry to each of the two statements, both built
			// from the provider's resource prefix and the bucket name. For example, two checked
			// buckets add two resources to each statement.
			foreach (FolderItem bucket in selectBucketsStep.BucketsToAssign_CheckedTreeViewItems) {
				listStatement.Resource.Add(string.Format(StringTable.GetString392(), ResourceNamer.GetResourcePrefix(iamClient.GetProviderType()), bucket.GetName()));
				actionsWitoutList.Resource.Add(string.Format(StringTable.GetString393(), ResourceNamer.GetResourcePrefix(iamClient.GetProviderType()), bucket.GetName()));
			}

			// When access keys will be created, one more parsed statement is appended after the
			// bucket statements.
			if (selectPermissionStep.CreateAccessKeys) {
				PolicyStatement extraStatement = PolicyStatement.Parse(new PolicyJsonReader(new StringReader(StringTable.GetString419())));
				policyBuilder.Statements.Add(extraStatement);
			}
		}

		policyPreviewStep.Policy = policyBuilder;
	}

	void policyTextStep_NextStep(object sender, EventArgs e) {
		progressStep.NeedRun = true;
	}

	/// <summary>
	/// Rebuilds the operation list each time the page is shown. Stale results from an earlier visit
	/// are dropped, and the error and completion flags are reset.
	/// </summary>
	void progressStep_DoProgress(object sender, EventArgs e) {
		operationCompleted = false;
		errorOccurred = false;

		progressStep.RunProgressText = Properties.Resources.strClickNextToStartOperations;

		actionsList = new List<ProgressStep.ProgressOperation>();

		if (specifyUserStep.IsProvideUserName) {
			// i counts typed names and matches each user's index in iamUsers. For names a and b
			// the list becomes: create a, key a (tag 0), apply a (tag 0), create b, key b (tag 1),
			// apply b (tag 1). Each create is queued before the operations that read its slot.
			int i = 0;
			foreach (string userName in specifyUserStep.UserNames) {
				ProgressStep.ProgressOperation createUserOperation = new ProgressStep.ProgressOperation();
				createUserOperation.id = StringTable.GetString420() + userName;
				createUserOperation.Value.Text = string.Format(Properties.Resources.strCreateUserOperation, userName);
				// The create operation carries the user name as a string, while the key and apply
				// operations carry the integer index. The worker casts tag differently per prefix.
				createUserOperation.tag = userName;
				actionsList.Add(createUserOperation);

				if (selectPermissionStep.CreateAccessKeys) {
					ProgressStep.ProgressOperation createAccessKeyOperation = new ProgressStep.ProgressOperation();
					createAccessKeyOperation.id = StringTable.GetString421() + userName;
					createAccessKeyOperation.Value.Text = string.Format(StringTable.GetString422(), userName);
					createAccessKeyOperation.tag = i;
					actionsList.Add(createAccessKeyOperation);
				}

				ProgressStep.ProgressOperation applyPolicyOperation = new ProgressStep.ProgressOperation();
				applyPolicyOperation.id = StringTable.GetString423() + userName;
				applyPolicyOperation.Value.Text = string.Format(Properties.Resources.strApplyPolicyForUserOperation, userName);
				applyPolicyOperation.tag = i;
				actionsList.Add(applyPolicyOperation);

				i++;
			}
		} else {
			// Existing principals are handled directly: the tag holds the principal itself, and
			// key operations are queued only for principals that are AccessKey instances.
			foreach (IamPrincipal info in specifyUserStep.SelectedUsers) {
				ProgressStep.ProgressOperation applyPolicyOperation = new ProgressStep.ProgressOperation();
				applyPolicyOperation.id = StringTable.GetString424() + info.Name();
				applyPolicyOperation.Value.Text = string.Format(info is AccessKey ? Properties.Resources.strApplyPolicyForUserOperation : Properties.Resources.strApplyPolicyForGroupOperation, info.Name());
				applyPolicyOperation.tag = info;
				actionsList.Add(applyPolicyOperation);

				if (info is AccessKey) {
					if (selectPermissionStep.CreateAccessKeys) {
						// The prefix decides worker behaviour. One prefix fills an existing key
						// when present; the other only attaches a key when none exists and warns
						// otherwise.
						if (selectPermissionStep.NeedToCreateNewAccessKey) {
							ProgressStep.ProgressOperation createAccessKeyOperation = new ProgressStep.ProgressOperation();
							createAccessKeyOperation.id = StringTable.GetString425() + info.Name();
							createAccessKeyOperation.Value.Text = string.Format(StringTable.GetString426(), info.Name());
							createAccessKeyOperation.tag = info;
							actionsList.Add(createAccessKeyOperation);
						} else {
							ProgressStep.ProgressOperation createAccessKeyOperation = new ProgressStep.ProgressOperation();
							createAccessKeyOperation.id = StringTable.GetString427() + info.Name();
							createAccessKeyOperation.Value.Text = string.Format(StringTable.GetString422(), info.Name());
							createAccessKeyOperation.tag = info;
							actionsList.Add(createAccessKeyOperation);
						}
					}
				}
			}
		}

		progressStep.ShowActions(actionsList);
	}

	private void progressStep_StepHide(System.ComponentModel.CancelEventArgs c) {
		// The first Next press starts the run and cancels navigation. After the worker finishes,
		// the next press lets the wizard move on, with the log shown on the summary.
		if (operationCompleted) {
			// iamUsers is empty when existing principals were selected, so the count check keeps
			// index zero from being read in that case.
			if (_haveNotAddedPolicyUsers && iamUsers.Count > 0 && iamUsers[0] != null) {
				this.log.AppendLine(string.Format(StringTable.GetString428(), iamClient.GetUserLink(iamUsers[0].Name())));
			}

			//Log
			summaryStep.Details = this.log.ToString();
			progressStep.NeedRun = false;
		} else {
			c.Cancel = true;
			iamUsers = new List<AccessKey>();
			_haveNotAddedPolicyUsers = false;
			// Read here on the UI thread, before the worker starts, so the background thread uses
			// a copied flag rather than reading the step control.
			needNewAccessKey = selectPermissionStep.NeedToCreateNewAccessKey;

			AssignedPolicyName();

			// The policy text is also captured before the worker starts, so every apply operation
			// uses the same body.
			policyBody = policyPreviewStep.PolicyText();
			GetForm().ButtonBack.Enabled = false;
			GetForm().ButtonNext.Enabled = false;
			GetForm().ButtonCancel.Text = Properties.Resources.strCancel;
			progressStep.RunProgressText = Properties.Resources.strExecutingOperations;

			resetEvent = new ManualResetEvent(true);
			bw = new BackgroundWorker();
			bw.WorkerSupportsCancellation = true;
			bw.WorkerReportsProgress = true;
			bw.DoWork += new DoWorkEventHandler(operationList_DoWork);
			bw.ProgressChanged += new ProgressChangedEventHandler(operationList_ProgressChanged);
			bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(operationList_RunWorkerCompleted);
			bw.RunWorkerAsync();
		}
	}

	private void summaryStep_StepShow(object sender, EventArgs e) {
		GetForm().ButtonBack.Enabled = false;
	}

	/// <summary>
	/// Records the exception on the operation, marks it as an error, sets the shared error flag and
	/// copies the message into the log. Callers may then lower the state to a warning.
	/// </summary>
	private void ERROPERATION(Exception ex, ProgressStep.ProgressOperation op) {
		op.op_status = ex;
		op.status = ProgressStep.OperationState.Error;
		errorOccurred = true;
		this.log.AppendLine(ex.Message);
	}


	private void operationList_DoWork(object sender, DoWorkEventArgs e) {
		this.log = new StringBuilder();

		// Runs on the worker thread. Operations run strictly in list order, and each one is
		// reported twice: once as executing and once with its final state.
		foreach (var op in actionsList) {
			op.status = ProgressStep.OperationState.Executing;

			// Blocks here while the closing prompt holds the gate reset. The cancellation check
			// right after sees a Yes answer before the next operation starts.
			resetEvent.WaitOne();

			if (bw.CancellationPending) {
				op.op_status = new Exception(Properties.Resources.strOperationWasCancelled);
				op.status = ProgressStep.OperationState.Error;
				bw.ReportProgress(0, op);
				errorOccurred = true;
				e.Cancel = true;
				return;
			}

			bw.ReportProgress(0, op);

			if (op.id.StartsWith(StringTable.GetString420())) {
				try {
					this.iamUsers.Add(iamClient.CreateUser((string)op.tag, StringTable.GetString429()));

					op.status = ProgressStep.OperationState.Done;

					this.log.AppendLine(string.Format(Properties.Resources.strCreatedUser, op.tag));
				} catch (Exception ex) {
					ERROPERATION(ex, op);
					// A user that already exists is fetched and kept, so its later key and apply
					// operations still have a target. The operation ends as a warning, and the
					// error flag stays set.
					if (ex is IamException && ((IamException)ex).Code == ErrorCode.EntityAlreadyExists) {
						this.iamUsers.Add(iamClient.GetUser((string)op.tag, null));
						op.status = ProgressStep.OperationState.Warning;
					} else {
						// A null placeholder keeps later indices aligned; the key and apply
						// operations for this user then report an error instead of throwing.
						this.iamUsers.Add(null);
					}
				}
			} else if (op.id.StartsWith(StringTable.GetString421())) {
				try {
					var iamUser = iamUsers[(int)op.tag];

					if (iamUser == null) {
						op.op_status = new Exception(StringTable.GetString430());
						op.status = ProgressStep.OperationState.Error;
						errorOccurred = true;
					} else if (iamUser.GetAccessKey() == null) {
						string key_id = iamUser.AttachAccessKey();
						op.status = ProgressStep.OperationState.Done;
						this.log.AppendLine(string.Format(StringTable.GetString431(), iamUser.Name(), key_id));
						_haveNotAddedPolicyUsers = true;
					} else if (needNewAccessKey) {
						string key_id = iamUser.GetAccessKey().FillWithExistingKey();
						op.status = ProgressStep.OperationState.Done;
						this.log.AppendLine(string.Format(StringTable.GetString432(), iamUser.Name(), key_id));
						_haveNotAddedPolicyUsers = true;
					} else {
						op.op_status = new Exception(string.Format(StringTable.GetString433(), iamUser.Name()));
						op.status = ProgressStep.OperationState.Warning;
						errorOccurred = true;
						this.log.AppendLine(op.op_status.Message);
					}
				} catch (Exception ex) {
					ERROPERATION(ex, op);
				}
			} else if (op.id.StartsWith(StringTable.GetString423())) {
				try {
					var iamUser = iamUsers[(int)op.tag];

					if (iamUser == null) {
						op.op_status = new Exception(StringTable.GetString430());
						op.status = ProgressStep.OperationState.Error;
						errorOccurred = true;
					} else {
						iamUser.AttachPolicy(_assignedPolicyName, policyBody);
						op.status = ProgressStep.OperationState.Done;
						this.log.AppendLine(string.Format(Properties.Resources.strAddedPolicyForUser, iamUser.Name()));
					}
				} catch (Exception ex) {
					ERROPERATION(ex, op);
				}
			} else if (op.id.StartsWith(StringTable.GetString427())) {
				try {
					var iamUser = (AccessKey)op.tag;

					if (iamUser.GetAccessKey() != null) {
						op.op_status = new Exception(string.Format(StringTable.GetString433(), iamUser.Name()));
						op.status = ProgressStep.OperationState.Warning;
						errorOccurred = true;
						this.log.AppendLine(op.op_status.Message);
					} else {
						string key_id = iamUser.AttachAccessKey();
						op.status = ProgressStep.OperationState.Done;
						this.log.AppendLine(string.Format(StringTable.GetString431(), iamUser.Name(), key_id));
						_haveNotAddedPolicyUsers = true;
					}
				} catch (Exception ex) {
					ERROPERATION(ex, op);
				}
			} else if (op.id.StartsWith(StringTable.GetString425())) {
				try {
					var iamUser = (AccessKey)op.tag;
					if (iamUser.GetAccessKey() == null) {
						string key_id = iamUser.AttachAccessKey();
						op.status = ProgressStep.OperationState.Done;
						this.log.AppendLine(string.Format(StringTable.GetString431(), iamUser.Name(), key_id));
						_haveNotAddedPolicyUsers = true;
					} else {
						string key_id = iamUser.GetAccessKey().FillWithExistingKey();
						op.status = ProgressStep.OperationState.Done;
						this.log.AppendLine(string.Format(StringTable.GetString432(), iamUser.Name(), key_id));
						_haveNotAddedPolicyUsers = true;
					}
				} catch (Exception ex) {
					ERROPERATION(ex, op);
				}
			} else if (op.id.StartsWith(StringTable.GetString424())) {
				try {
					IamPrincipal info = (IamPrincipal)op.tag;
					info.AttachPolicy(_assignedPolicyName, policyBody);
					op.status = ProgressStep.OperationState.Done;
					this.log.AppendLine(string.Format(info is AccessKey ? Properties.Resources.strAddedPolicyForUser : Properties.Resources.strAddedPolicyForGroup, info.Name())
						);
				} catch (Exception ex) {
					ERROPERATION(ex, op);
				}
			}

			bw.ReportProgress(0, op);
		}
	}

	/// <summary>
	/// BackgroundWorker raises this on the thread that started it, so the row update happens on the
	/// UI thread.
	/// </summary>
	private void operationList_ProgressChanged(object sender, ProgressChangedEventArgs e) {
		((ProgressStep.ProgressOperation)e.UserState).Update();
	}

	/// <summary>
	/// Any error or warning leaves the wizard open with Back and Next enabled so the results can be
	/// reviewed; a clean run closes the wizard at once.
	/// </summary>
	private void operationList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
		operationCompleted = true;
		GetForm().ButtonCancel.Text = Properties.Resources.strClose2;

		if (errorOccurred) {
			GetForm().ButtonBack.Enabled = true;
			GetForm().ButtonNext.Enabled = true;
			progressStep.RunProgressText = Properties.Resources.strSomeOperationsCompletedWithErrors;
		} else {
			GetForm().CloseWizard();
		}
	}

	private void PolicyWizard_FormClosing(object sender, CancelEventArgs e) {
		if (bw == null) {
			return;
		}

		// The worker is paused while the question is shown. Cancellation is requested before the
		// gate is released, so the worker stops at the next operation. The form stays open either
		// way until the worker completes.
		if (bw.IsBusy && !operationCompleted) {
			this.resetEvent.Reset();
			if (MessageBox.Show(GetForm(), Properties.Resources.strCancelOperations, GetForm().Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
				bw.CancelAsync();

				this.resetEvent.Set();

				e.Cancel = true;
			} else {
				e.Cancel = true;
				this.resetEvent.Set();
			}
		}
	}
}
