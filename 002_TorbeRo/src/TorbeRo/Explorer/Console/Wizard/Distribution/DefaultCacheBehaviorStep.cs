/*
 * Wizard step that edits the default cache behavior through a single PathPatternControl with its
 * path pattern field hidden. OriginsTable and DefaultCacheBehavior pass straight through to that
 * control. RootFolder is kept here and handed to the control's Init on each forward visit.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TorbeRo.Explorer.Console.CloudFront;
using TorbeRo.Explorer.Console.Wizard.Base;

namespace TorbeRo.Explorer.Console.Wizard.Distribution
{
	/// <summary>
	/// DefaultCacheBehavior management step
	/// </summary>
    [System.Reflection.Obfuscation]
    public class DefaultCacheBehaviorStep : WizardStep
	{
        private FolderItem m_rootFolder;
		#region Public

		public DefaultCacheBehaviorStep()
		{
			InitializeComponent();
		}

		public FolderItem RootFolder
		{
			set{ m_rootFolder = value; }
		}

		public DataTable OriginsTable
		{
			set{ pathPatternControl.OriginsTable = value; }
		}

        public CacheBehavior2 DefaultCacheBehavior
    	{
			get{ return pathPatternControl.DefaultCacheBehavior; }
			set{ pathPatternControl.DefaultCacheBehavior = value; }
		}

		#endregion

		#region Private members

		public override string SummaryText
		{
			get
			{
				// Heading followed by three tab-indented lines: target origin, query-string
				// forwarding as yes/no, and TTL description. It reads
				// DefaultCacheBehavior.ForwardedValues, so a null behavior or ForwardedValues
				// throws here.
				return Properties.Resources.strDefaultCacheBehavior +
					Environment.NewLine +
					"\t" +
					string.Format(Properties.Resources.strTargetOrigin, pathPatternControl.TargetOriginName) +
					Environment.NewLine +
					"\t" +
					string.Format(Properties.Resources.strEnableQueryString, DisplayTextFormatter.GetYesNoText(DefaultCacheBehavior.ForwardedValues.QueryString)) +
					Environment.NewLine +
					"\t" +
					pathPatternControl.TTLOptionDescription;
			}
		}

		public override void OnShowFromNext(BaseWizardForm form)
		{
			base.OnShowFromNext(form);
			// Runs after the base handler on every forward visit, with the folder last set through
			// RootFolder.
			pathPatternControl.Init(m_rootFolder, null);
		}

		#endregion

		#region Component Designer generated code

		private System.ComponentModel.IContainer components;
		private PathPatternControl pathPatternControl;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultCacheBehaviorStep));
			this.pathPatternControl = new PathPatternControl();
			this.SuspendLayout();
			// 
			// pathPatternControl
			// 
			resources.ApplyResources(this.pathPatternControl, "pathPatternControl");
			this.pathPatternControl.HidePathPattern = true;
			this.pathPatternControl.Name = "pathPatternControl";
			// 
			// DefaultCacheBehaviorStep
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pathPatternControl);
			this.Name = "DefaultCacheBehaviorStep";
			this.ResumeLayout(false);
		}

		#endregion
    }
}
