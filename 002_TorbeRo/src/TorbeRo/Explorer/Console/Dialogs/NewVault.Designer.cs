using System.Text.RegularExpressions;

using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Controls;
using Resources = TorbeRo.Explorer.Console.Properties.Resources;

namespace TorbeRo.Explorer.Console.Dialogs
{
	public class NewVault : NewFolder
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	    private VaultLocationControl vaultLocationControl;
		System.Windows.Forms.Label lblBucketDescirption;

        #region properties
		
		/// <summary>
		/// 	Gets the selected bucket region.
		/// </summary>
        public BucketRegion SelectedLocation()
		{
            return vaultLocationControl.GetSelectedLocation();
		}

        /// <summary>
        /// 	Gets the first bucket region of the location list.
        /// </summary>
        public BucketRegion DefaultLocation()
		{
            return vaultLocationControl.GetFirstLocation();
		}
		#endregion

		#region methods
		private static readonly Regex IpElement = new Regex(Resources.ValidIpElementRegExpr);

        public NewVault()
		{
			InitializeComponent();
		}

	    private void UpdateButton()
	    {
	        string errMessage;
	        bool makeRed;

	        if (!VerifyBucket(out errMessage, out makeRed))
	        {
	            OkButton.Enabled = !makeRed;
	            lblBucketDescirption.Text = errMessage;
	            if (makeRed)
	                lblBucketDescirption.ForeColor = System.Drawing.Color.Red;
	            else
	                lblBucketDescirption.ForeColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.ControlText);
	        }
	        else
	        {
                OkButton.Enabled = ! string.IsNullOrEmpty(EnteredName);
                lblBucketDescirption.Text = string.Empty;
	        }
	    }

		/// <summary>
        /// 	Performs bucket name validation.
		/// </summary>
        bool VerifyBucket(out string errMessage, out bool makeRed)
		{
			errMessage = string.Empty;
		    makeRed = true;
            if (EnteredName.Length > 0 )
            {
                if ( ! (char.IsLetter( EnteredName[ 0 ] ) || char.IsDigit( EnteredName[ 0 ] )))
                {
                    errMessage = Properties.Resources.strValidBucketStartWithNumberOrLetter;
					return false;
                }
                else if (EnteredName.Length < 3 || EnteredName.Length > 255)
                {
                    errMessage = Properties.Resources.strValidBucketBetween3and255;
					return false;
                }
                else if ( ! CheckBucketName( EnteredName ))
                {
                    errMessage = Properties.Resources.strValidBucketMustContain;
					return false;
                }
                else if ( IpElement.Match( EnteredName ).Success )
                {
                    errMessage = Properties.Resources.strValidBucketIpStyle;
                    return false;
                }
                else if (!IsContainsCharachaters(EnteredName))
                {
                    errMessage = Properties.Resources.strCantContainNationalCharachters;
                    return false;
                }
                
                if (SelectedLocation() == vaultLocationControl.GetFirstLocation())
                {
                    makeRed = false;
                }

                if ( ! EnteredName.ToLower().Equals(EnteredName) )
                {
                    errMessage = Properties.Resources.strValidBucketLowercase;
					return false;
                }
                else if ( EnteredName.Contains( Resources.BucketNameUnderscores ))
                {
                    errMessage = Properties.Resources.strValidBucketUnderscores;
					return false;
                }
                else if ( EnteredName[EnteredName.Length-1] == '-' )
                {
                    errMessage = Properties.Resources.strValidBucketEndWithDash;
					return false;
                }
                else if ( EnteredName.Contains( Resources.BucketNameDoubleDot ) || EnteredName.Contains( Resources.BucketNameSlashedDot ) )
                {
                    errMessage = Properties.Resources.strValidBucketDashesNextPeriods;
					return false;
                }
                else if ( EnteredName.Length > 63 )
                {
                    errMessage = Properties.Resources.strValidBucketBetween3and63;
					return false;
                }
            }
			
			return true;
		}

	    private static bool CheckBucketName(string text)
		{
            foreach (char c in text)
            {
            	if (char.IsPunctuation(c))
                {
                    switch (c)
                    {
                        case '.':
                            continue;
                        case '_':
                            continue;
                        case '-':
                            continue;
                    }

                    return false;
                }

                if (!(char.IsLetter(c) || char.IsDigit(c)))
                {
                    return false;
                }
            }

            return true;
        }

        private static bool IsContainsCharachaters(string text)
		{
            foreach(char c in text)
            {
            	if (char.IsLetter(c))
                {
                    if (c < 'a' || c > 'z')
                    {
                        if (c < 'A' || c > 'Z')
                            return false;
                    }
                }
            }

            return true;
        }
		#endregion

        #region event handlers

		protected override void txtName_TextChanged( object sender, System.EventArgs e )
		{
			UpdateButton();
		}

        public void SetLocation(Glacier account)
        {
            vaultLocationControl.SetLocationProvider(account);
            vaultLocationControl.FillLocations();
        }
		#endregion

		#region IDisposable implementation

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
		private void InitializeComponent()
		{
			this.vaultLocationControl = new VaultLocationControl();
			this.lblBucketDescirption = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// okBtn
			// 
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewVault));
			resources.ApplyResources(this.OkButton, "okBtn");
			// 
			// CancelButton
			// 
			resources.ApplyResources(this.CancelButton, Localization.StringTable.GetString434());
			// 
			// lblDescription
			// 
			resources.ApplyResources( this.FolderNameLabel, "lblDescription" );
			// 
			// vaultLocationControl
			// 
			resources.ApplyResources( vaultLocationControl, "vaultLocationControl" );
			this.vaultLocationControl.Name = "vaultLocationControl";
			// 
			// lblBucketDescirption
			// 
			resources.ApplyResources( this.lblBucketDescirption, "lblBucketDescirption" );
			this.lblBucketDescirption.Name = "lblBucketDescirption";
			// 
			// NewVault
			// 
			resources.ApplyResources( this, "$this" );
			this.Controls.Add( this.lblBucketDescirption );
			this.Controls.Add( this.vaultLocationControl );
			this.Name = "NewVault";
			this.Controls.SetChildIndex( this.vaultLocationControl, 0 );
			this.Controls.SetChildIndex( this.OkButton, 0 );
			this.Controls.SetChildIndex( this.CancelButton, 0 );
			this.Controls.SetChildIndex( this.FolderNameLabel, 0 );
			this.Controls.SetChildIndex( this.NameTextBox, 0 );
			this.Controls.SetChildIndex( this.lblBucketDescirption, 0 );

            this.ResumeLayout(false);
		    this.PerformLayout();

		}

		#endregion

	}
}
