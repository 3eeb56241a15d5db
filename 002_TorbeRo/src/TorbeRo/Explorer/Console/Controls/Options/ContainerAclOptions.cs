/*
 * Loads a container's ACL and policies on a background worker, shows them in an embedded
 * ContainerAcl control, and turns edits into a ContainerSettings client command. SetLoader must
 * supply the loader before InitDoWork runs. InitCompleted then fills the control, edits in it mark
 * the page changed, and GetNextPage packages the current values.
 */
namespace TorbeRo.Explorer.Console.Controls.Options
{
	using TorbeRo.Client;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;

	public class ContainerAclOptions : BaseOptions
	{
		private AclLoadWorker model;

		private System.ComponentModel.IContainer components;

		private ContainerAcl aclControl;

		public ContainerAclOptions()
		{
            InitializeComponent();
            aclControl.OnChanged += ControlOnChanged;
        }

	    private void ControlOnChanged(object sender, EventArgs e)
	    {
	        SetChanged(true);
	    }

	    public void SetLoader(CommandItem o)
	    {
	        // A CommandItem that is not an AclLoadWorker leaves model null.
	        model = o as AclLoadWorker;
	    }

        public override void InitDoWork(object o, DoWorkEventArgs e)
		{
            e.Result = model.GetAcl();

			// Cancellation is checked only after GetAcl returns, so a cancelled run still waits
			// for the fetch.
			if (((System.ComponentModel.BackgroundWorker)o).CancellationPending)
			{
				e.Cancel = true;
			}
		}

		public override void InitCompleted(object o, RunWorkerCompletedEventArgs e)
		{
			// A cancelled or failed load leaves the control unfilled and the page not initialized.
			if (e.Cancelled || e.Error != null)
			{
				return;
			}

             var data = (AclData) e.Result;
		    aclControl.ACL = data.Acl;
		    aclControl.Policy = data.Policies;
		    aclControl.Enabled = true;
            SetInitialized(true);
		}

		public override bool Apply()
		{
		    // The edited ACL is not sent here; GetNextPage reads it from the control.
		    SetChanged(false);
			return true;
		}

		public override bool CanNavigate()
		{
			return true;
		}

		public override ClientCommand GetNextPage()
		{
			List<CommandItem> list = new List<CommandItem>();
			list.Add(this.model);

            var req = new AclData(aclControl.ACL, aclControl.Policy);
			return new ClientCommand(list, TorbeRo.Client.Command.CommandType.ContainerSettings, req);
		}

		#region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContainerAclOptions));
			this.aclControl = new TorbeRo.Explorer.Console.Controls.Options.ContainerAcl();
			((System.ComponentModel.ISupportInitialize)(this.iconPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// titleLabel
			// 
			resources.ApplyResources(this.titleLabel, "dProperties");
			// 
			// aclControl
			// 
			resources.ApplyResources(this.aclControl, "aclControl");
			this.aclControl.Name = "aclControl";
			// 
			// ContainerAclOptions
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.aclControl);
			this.Name = "ContainerAclOptions";
			this.Controls.SetChildIndex(this.aclControl, 0);
			this.Controls.SetChildIndex(this.iconPicture, 0);
			this.Controls.SetChildIndex(this.descriptionLabel, 0);
			this.Controls.SetChildIndex(this.titleLabel, 0);
			((System.ComponentModel.ISupportInitialize)(this.iconPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
