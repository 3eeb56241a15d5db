using System.ComponentModel;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;

namespace TorbeRo.Explorer.Console.Dialogs
{
	[System.Reflection.Obfuscation]
	public class PublicPrivateSettings : BaseDialogImage
	{
		/// <summary>
		/// Object that maintains the resources of this instance of the class.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Private Properties

		#region Components

		private System.Windows.Forms.RadioButton rdbPrivate;
		private System.Windows.Forms.RadioButton rdbPublic;
		private System.Windows.Forms.Label lblPublicDescription;
		private System.ComponentModel.BackgroundWorker loadSettings;
		private System.Windows.Forms.Label lblPrivateDescription;
		#endregion

		#endregion

		#region Constructors and Destructor

		public PublicPrivateSettings()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		#endregion

		#region Properties
        
		public OpenStackContainerInfo OpenStackContainer { get; set; }

		#endregion

        #region Submit task
        private GetPrivateSettingsCommand m_cmdGetPrivateSettings;
		private System.Windows.Forms.Cursor m_oldCursor;

	    private void loadSettings_DoWork( object sender, DoWorkEventArgs e )
	    {
            m_cmdGetPrivateSettings = new GetPrivateSettingsCommand( OpenStackContainer );
            m_cmdGetPrivateSettings.Execute();

            if (m_cmdGetPrivateSettings.LastError != null)
            {
                throw new System.Exception(m_cmdGetPrivateSettings.LastError.Message, m_cmdGetPrivateSettings.LastError );
            }
           
            if (loadSettings.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
        }


	    private void loadSettings_RunWorkerCompleted( object sender, RunWorkerCompletedEventArgs e )
	    {
	        try
	        {
	            if ( e.Cancelled )
	            {
	                return;
	            }

	            if ( e.Error != null )
	            {
	                throw new System.Exception( e.Error.Message, e.Error );
	            }

	            this.rdbPublic.Checked = OpenStackContainer.IsPublic;
	            this.rdbPrivate.Checked = !rdbPublic.Checked;
                
	            this.rdbPrivate.Enabled = true;
	            this.rdbPublic.Enabled = true;
	            this.lblPublicDescription.Enabled = true;
                this.lblPrivateDescription.Enabled = true;

	            this.btnOK.Enabled = true;
	        }
	        finally
	        {
	            this.Cursor = m_oldCursor;
	        }
	    }

		private void PublicPrivateSettings_Load( object sender, System.EventArgs e )
		{
			this.m_oldCursor = this.Cursor;
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

			this.loadSettings.RunWorkerAsync();
		}
        #endregion

        #region Properties

		public bool IsPublic
		{
            get { return this.rdbPublic.Checked; }
		}
		#endregion

		#region Protected Methods

		/// <summary>
		/// 	Releases the unmanaged resources used by the
		/// 	<see cref="PublicPrivateSettings">PublicPrivateSettings</see> and
		/// 	optionally releases the managed resources.
		/// </summary>
		/// <param name="disposing">
		/// 	true to release both managed and unmanaged
		/// 	resources; false to release only unmanaged resources.
		/// </param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// 	Designer generated method. <b>DO NOT</b> edit it manually.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PublicPrivateSettings));
            this.rdbPrivate = new System.Windows.Forms.RadioButton();
            this.rdbPublic = new System.Windows.Forms.RadioButton();
            this.lblPublicDescription = new System.Windows.Forms.Label();
            this.loadSettings = new System.ComponentModel.BackgroundWorker();
            this.lblPrivateDescription = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.optionsIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.titleLabel, "lblDescription");
            // 
            // topLine
            // 
            resources.ApplyResources(this.dividerLine, "topLine");
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            // 
            // bottomLine
            // 
            resources.ApplyResources(this.bottomLine, "bottomLine");
            // 
            // rdbPrivate
            // 
            resources.ApplyResources(this.rdbPrivate, "rdbPrivate");
            this.rdbPrivate.Name = "rdbPrivate";
            this.rdbPrivate.TabStop = true;
            this.rdbPrivate.UseVisualStyleBackColor = true;
            // 
            // rdbPublic
            // 
            resources.ApplyResources(this.rdbPublic, "rdbPublic");
            this.rdbPublic.Name = "rdbPublic";
            this.rdbPublic.TabStop = true;
            this.rdbPublic.UseVisualStyleBackColor = true;
            // 
            // lblPublicDescription
            // 
            resources.ApplyResources(this.lblPublicDescription, "lblPublicDescription");
            this.lblPublicDescription.Name = "lblPublicDescription";
            // 
            // loadSettings
            // 
            this.loadSettings.WorkerSupportsCancellation = true;
            this.loadSettings.DoWork += new System.ComponentModel.DoWorkEventHandler(this.loadSettings_DoWork);
            this.loadSettings.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.loadSettings_RunWorkerCompleted);
            // 
            // lblPrivateDescription
            // 
            resources.ApplyResources(this.lblPrivateDescription, "lblPrivateDescription");
            this.lblPrivateDescription.Name = "lblPrivateDescription";
            // 
            // PublicPrivateSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPrivateDescription);
            this.Controls.Add(this.lblPublicDescription);
            this.Controls.Add(this.rdbPublic);
            this.Controls.Add(this.rdbPrivate);
            this.Name = "PublicPrivateSettings";
            this.Load += new System.EventHandler(this.PublicPrivateSettings_Load);
            this.Controls.SetChildIndex(this.rdbPrivate, 0);
            this.Controls.SetChildIndex(this.optionsIcon, 0);
            this.Controls.SetChildIndex(this.dividerLine, 0);
            this.Controls.SetChildIndex(this.titleLabel, 0);
            this.Controls.SetChildIndex(this.rdbPublic, 0);
            this.Controls.SetChildIndex(this.lblPublicDescription, 0);
            this.Controls.SetChildIndex(this.lblPrivateDescription, 0);
            ((System.ComponentModel.ISupportInitialize)(this.optionsIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion
	}
}
