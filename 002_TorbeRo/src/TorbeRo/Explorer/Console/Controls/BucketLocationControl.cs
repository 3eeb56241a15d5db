/*
 * A user control that shows a label and a drop-down list of storage regions. It lets callers read
 * or set the chosen region and tells them when the choice changes. FillLocations must be called
 * after CloudInstance is set, because it reads the region list from that object. AddGovCloud
 * appends one extra region. Every selection change is passed on through BucketLocationChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TorbeRo.Client.IO;

namespace TorbeRo.Explorer.Console.Controls
{
    [System.Reflection.Obfuscation]
    public class BucketLocationControl : UserControl
    {
        /// <summary>
        /// Holds designer-created components; Dispose releases them only when the container exists.
        /// </summary>
        private IContainer components;

        public event EventHandler BucketLocationChanged;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(TorbeRo.Explorer.Console.Controls.BucketLocationControl));
            this.lblS3Location = new Label();
            this.cbxBucketLocation = new ComboBox();
            this.SuspendLayout();
            componentResourceManager.ApplyResources((object)this.lblS3Location, "lblS3Location");
            this.lblS3Location.Name = "lblS3Location";
            componentResourceManager.ApplyResources((object)this.cbxBucketLocation, "cbxBucketLocation");
            this.cbxBucketLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxBucketLocation.Name = "cbxBucketLocation";
            this.cbxBucketLocation.SelectedIndexChanged += new EventHandler(this.cbxBucketLocation_SelectedIndexChanged);
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add((Control)this.cbxBucketLocation);
            this.Controls.Add((Control)this.lblS3Location);
            this.Name = "BucketLocationControl";
            componentResourceManager.ApplyResources((object)this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        protected Label lblS3Location;
        protected ComboBox cbxBucketLocation;

        [Localizable(true)]
        public string Description
        {
            get { return lblS3Location.Text; }
            set { lblS3Location.Text = value; }
        }

        [Localizable(true)]
        public Point RadioButtonsLocation
        {
            get { return cbxBucketLocation.Location; }
            set
            {
                cbxBucketLocation.Location = value;
                // The width runs from the new X to the control's right edge, so with Width 300 and
                // X 120 the list is 180 wide.
                cbxBucketLocation.Size = new Size(Width - cbxBucketLocation.Location.X, cbxBucketLocation.Location.Y);
            }
        }

        public BucketRegion BucketLocation
        {
            get
            {
                // Reading the property has a side effect: when nothing is selected and items
                // exist, it selects the first item, which raises SelectedIndexChanged and so
                // BucketLocationChanged.
                if (cbxBucketLocation.SelectedItem == null && cbxBucketLocation.Items.Count > 0)
                {
                    cbxBucketLocation.SelectedIndex = 0;
                }
                if (cbxBucketLocation.SelectedItem == null)
                    return null;

                return ((AccountItem2) cbxBucketLocation.SelectedItem).Owner;
            }
            set
            {
                for (var i = 0; i < cbxBucketLocation.Items.Count; i++)
                {
                    // Items are matched by reference identity, not by value. If no item's Owner is
                    // the same object, the current selection stays unchanged.
                    if ((object)((AccountItem2) cbxBucketLocation.Items[i]).Owner == (object)value)
                    {
                        cbxBucketLocation.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        public bool IsValid
        {
            // This is true only once an item is selected; reading BucketLocation on a non-empty
            // list makes it true.
            get { return cbxBucketLocation.SelectedIndex != -1; }
        }

        [DefaultValue(true)]
        public bool RadioButtonsEnabled
        {
            get { return cbxBucketLocation.Enabled; }
            set { cbxBucketLocation.Enabled = value; }
        }

        public BucketLocationControl()
        {
            this.InitializeComponent();
            

            if (!DesignMode)
            {
                DisplayTextFormatter.IsDesignTime();
            }
        }

        public Cloud CloudInstance { get; set; }

        public void SetDefaults()
        {
        }

        public void Apply()
        {
        }

        public void AddGovCloud()
        {
            // The cast throws unless CloudInstance is an S3Storage.
            var govRegion = (RegionDetails) ((S3Storage) (object) CloudInstance).GetGovCloudRegion();
            cbxBucketLocation.Items.Add(new AccountItem2(((RegionDetails) govRegion).GetLocation(), ((RegionDetails) govRegion).GetName()));
        }

        public void FillLocations()
        {
            FillLocationsComboBox();
        }

        protected virtual void FillLocationsComboBox()
        {
            // When the cloud type's provider group is Visible, the instance is treated as
            // GoogleStorage and nothing is preselected; otherwise it is treated as S3Storage.
            if (ProviderRegistry.GetProviderGroup(CloudInstance.GetSettings().CloudType) == ViewState.Visible)
            {
                foreach (var location in ((GoogleStorage) (object) CloudInstance).GetLocations())
                {
                    var desc = new AccountItem2(location.Key, location.Value.GetName());
                    cbxBucketLocation.Items.Add(desc);
                }
            }
            else
            {
                var amazonCloud = (S3Storage) (object) CloudInstance;
                var currentLocation = amazonCloud.GetGovCloudRegion().GetLocation();
                AccountItem2 selectedLocationDescriptor = null;
                foreach (var loc in amazonCloud.GetLocations())
                {
                    var desc = new AccountItem2(loc.Key, loc.Value.GetName());
                    cbxBucketLocation.Items.Add(desc);
                    var s3Location = (object) desc.Owner as BucketRegion;
                    // Regions are matched by code rather than by reference. If several entries
                    // share the code, the last one wins.
                    if ((object) s3Location != null && ((BucketRegion) s3Location).GetCode() == ((BucketRegion) currentLocation).GetCode())
                    {
                        selectedLocationDescriptor = desc;
                    }
                }

                if (selectedLocationDescriptor != null)
                {
                   // Setting SelectedItem raises SelectedIndexChanged, so listeners hear about
                   // this default choice.
                   cbxBucketLocation.SelectedItem = selectedLocationDescriptor;
                }
            }

        }

        private void cbxBucketLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Listeners receive the combo box as sender, not this control.
            if (BucketLocationChanged != null)
                BucketLocationChanged(sender, e);
        }
    }
}
