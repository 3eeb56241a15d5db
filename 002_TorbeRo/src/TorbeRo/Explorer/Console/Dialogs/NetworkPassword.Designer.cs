using TorbeRo.Explorer.Console.Controls;

namespace TorbeRo.Explorer.Console.Dialogs
{
	[System.Reflection.Obfuscation]
	public class NetworkPassword : TorbeRo.Shared.Dialogs.BaseDialog
	{
		/// <summary>
		/// Object that maintains the resources of this instance of the class.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Protected Members

		#region Properties

		protected System.Windows.Forms.Label lblDescription;
		protected System.Windows.Forms.Label line;

		#endregion

		#region Components

		protected System.Windows.Forms.PictureBox pictureBox;

		#endregion

		#endregion

		#region Private Properties

		#region Components

		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.TextBox txtPassword;
		private System.Windows.Forms.Label lblPassword;

		#endregion

		#endregion

		#region Properties

		/// <summary>
		/// Gets the user name for network resource.
		/// The value is trimmed.
		/// </summary>
        public string UserName
        {
            get { return this.txtUserName.Text.Trim(); }
        }

		/// <summary>
		/// Gets the user password for network resource.
		/// </summary>
        public string Password
		{
            get { return this.txtPassword.Text; }
		}

		#endregion

        #region Methods

        #region Public Methods
        
        public NetworkPassword()
		{
			//
			// Required for Windows Form Designer support
			//

			InitializeComponent();
		}

		/// <summary>
		///    Displays network credentials dialog and connects to the network resource.
		/// </summary>
		/// <param name="owner">Parent dialog that called Network Password dialog.</param>
		/// <param name="networkPath">The path of the network resource.</param>
		/// <returns>DialogResult.OK, if user accepted dialog; otherwise the result of the dialog.</returns>
		public static System.Windows.Forms.DialogResult ShowDialog(System.Windows.Forms.IWin32Window owner, string networkPath)
		{
            string host = networkPath.Replace(@"\\", "");
            host = host.Split('\\')[0];

            NetworkPassword fm = new NetworkPassword();

            fm.lblDescription.Text = string.Format(fm.lblDescription.Text, host);
		    fm.txtUserName.Text = m_userName;

            System.Windows.Forms.DialogResult result = fm.ShowDialog(owner);

            if (result != System.Windows.Forms.DialogResult.OK)
            {
                return result;
            }

		    m_userName = fm.UserName;
            
            Client.Options.NetworkCredentialsSettings settings = new Client.Options.NetworkCredentialsSettings();
		    settings.Share = networkPath;
            settings.Login = fm.UserName;
            settings.Password = fm.Password;
            settings.Connect();

            return System.Windows.Forms.DialogResult.OK;
        }

		#endregion

		#region Private Methods

		/// <summary>
		/// 	Textboxes TextChanged event handler.
		/// 	User Name and Password TextBox changing
		/// 	handler.
		/// </summary>
		private void txt_TextChanged(object sender, System.EventArgs e)
		{
			this.btnOK.Enabled = !string.IsNullOrEmpty(this.UserName);
		}

		/// <summary>
		/// 	Releases the unmanaged resources used by the
		/// 	<see cref="NetworkPassword">NetworkPassword</see> and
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

		/// <summary>
		/// 	Designer generated method. <b>DO NOT</b> edit it manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkPassword));
			this.lblDescription = new System.Windows.Forms.Label();
			this.line = new System.Windows.Forms.Label();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.lblUserName = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.lblPassword = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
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
			// lblDescription
			// 
			resources.ApplyResources(this.lblDescription, "lblDescription");
			this.lblDescription.Name = "lblDescription";
			// 
			// line
			// 
			resources.ApplyResources(this.line, "line");
			this.line.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.line.Name = "line";
			// 
			// pictureBox
			// 
			this.pictureBox.Image = global::TorbeRo.Explorer.Console.Properties.Resources.set_password_32;
			resources.ApplyResources(this.pictureBox, "pictureBox");
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.TabStop = false;
			// 
			// lblUserName
			// 
			resources.ApplyResources(this.lblUserName, "lblUserName");
			this.lblUserName.Name = "lblUserName";
			// 
			// txtUserName
			// 
			resources.ApplyResources(this.txtUserName, "txtUserName");
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.TextChanged += new System.EventHandler(this.txt_TextChanged);
			// 
			// txtPassword
			// 
			resources.ApplyResources(this.txtPassword, "txtPassword");
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.UseSystemPasswordChar = true;
			// 
			// lblPassword
			// 
			resources.ApplyResources(this.lblPassword, "lblPassword");
			this.lblPassword.Name = "lblPassword";
			// 
			// NetworkPassword
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.txtUserName);
			this.Controls.Add(this.lblUserName);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.line);
			this.Controls.Add(this.pictureBox);
			this.Name = "NetworkPassword";
			this.Controls.SetChildIndex(this.pictureBox, 0);
			this.Controls.SetChildIndex(this.line, 0);
			this.Controls.SetChildIndex(this.lblDescription, 0);
			this.Controls.SetChildIndex(this.lblUserName, 0);
			this.Controls.SetChildIndex(this.txtUserName, 0);
			this.Controls.SetChildIndex(this.lblPassword, 0);
			this.Controls.SetChildIndex(this.txtPassword, 0);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
        
		#endregion

		#region Private fields
        
		private static string m_userName = string.Empty;
		#endregion

		#endregion


    }
}
