/*
 * Registers the assembly as a PowerShell snap-in. The RunInstaller attribute lets the installer
 * tools register it, and PowerShell reads the overridden properties for the snap-in's name, vendor
 * and description. It also reads the format file that controls how this assembly's objects are
 * shown.
 */
using System.ComponentModel;
using System.Management.Automation;

namespace TorbeRo.Explorer.PSSnapIn
{
    /// <summary>
    /// RunInstaller(true) makes installer tools run this PSSnapIn installer, which writes the
    /// snap-in registration that Add-PSSnapin looks up by Name.
    /// </summary>
    [RunInstaller(true)]
    public class CloudClientSnapIn : System.Management.Automation.PSSnapIn
    {
        /// <summary>
        /// Add-PSSnapin loads the snap-in by this fixed name, so changing it changes the
        /// registration key.
        /// </summary>
        public override string Name
        {
            get
            {
                return "TorbeRo.Explorer.PSSnapIn";
            }
        }
        public override string Vendor
        {
            get
            {
                return "Contoso Inc";
            }
        }
        public override string VendorResource
        {
            get
            {
                return "TorbeRo.Explorer.PSSnapIn, Contoso";
            }
        }
        public override string Description
        {
            get
            {
                return "Contoso Explorer snap-in for PowerShell";
            }
        }
        public override string DescriptionResource
        {
            get
            {
                return "TorbeRo.Explorer.PSSnapIn, Contoso Browser snap-in for PowerShell";
            }
        }
        /// <summary>
        /// PowerShell loads this format file with the snap-in, so it must be deployed next to the
        /// assembly under exactly this name.
        /// </summary>
        public override string[] Formats
        {
            get
            {
                return new string[] { "TorbeRo.Explorer.PSSnapIn.dll.Formats.ps1xml" };
            }
        }
    }
}
