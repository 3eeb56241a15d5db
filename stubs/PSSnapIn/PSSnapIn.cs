// Stands in for Windows PowerShell 5.1's System.Management.Automation.PSSnapIn, the installer base
// class of snap-ins, which PowerShell 7 does not have. PowerShell 7 loads the cmdlets with Import-Module
// and never reads this class; it only lets CloudClientSnapIn compile, with the members it overrides.
namespace System.Management.Automation
{
    public abstract class PSSnapIn
    {
        public abstract string Name { get; }

        public abstract string Vendor { get; }

        public virtual string VendorResource
        {
            get { return null; }
        }

        public abstract string Description { get; }

        public virtual string DescriptionResource
        {
            get { return null; }
        }

        public virtual string[] Formats
        {
            get { return null; }
        }
    }
}
