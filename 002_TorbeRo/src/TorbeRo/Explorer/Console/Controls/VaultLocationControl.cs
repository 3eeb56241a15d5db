/*
 * Location picker that fills its combo box with the regions of a Glacier provider and maps list
 * items to BucketRegion values. SetLocationProvider must be called before FillLocationsComboBox,
 * or the list is left unchanged. The get and set selection methods hide the base ones with new, so
 * calls made through a BucketLocationControl reference reach the base versions.
 */
using System;
using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Properties;

namespace TorbeRo.Explorer.Console.Controls
{
	public partial class VaultLocationControl : BucketLocationControl
	{
		private Glacier _settings;

		public VaultLocationControl()
		{
			InitializeComponent();
		}


		public Glacier GetLocationProvider()
		{
			return _settings;
		}

		public void SetLocationProvider(Glacier value)
		{
			_settings = value;
		}

		protected override void FillLocationsComboBox ()
		{
			if (GetLocationProvider() == null)
			{
				return;
			}
			
			cbxBucketLocation.Items.Clear();
	
			foreach (GlacierRegion location in GetLocationProvider().GetRegions().Values)
			{
				cbxBucketLocation.Items.Add(new LocationItem(location));
			}
		}
		
		public new BucketRegion GetSelectedLocation ()
		{
			// With nothing selected, the first item is chosen, so the list must hold at least one
			// item.
			if(cbxBucketLocation.SelectedItem == null)
			{
				cbxBucketLocation.SelectedIndex = 0;
			}
			
			return ((LocationItem)cbxBucketLocation.SelectedItem).Location.GetRegion();
		}

		public new void SetSelectedLocation (BucketRegion location)
		{
			// Selects the first item whose region equals location; if none matches, the selection
			// stays unchanged.
			for(int i = 0; i < cbxBucketLocation.Items.Count; i++)
			{
				if(((LocationItem)cbxBucketLocation.Items [i]).Location.GetRegion() == location)
				{
					cbxBucketLocation.SelectedIndex = i;
					break;
				}
			}
		}
		public BucketRegion GetFirstLocation()
		{
			return ((LocationItem)cbxBucketLocation.Items[0]).Location.GetRegion();
		}
	}
}
