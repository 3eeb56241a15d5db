/*
 * Appends one name/value header to a header collection taken from the pipeline, then writes that
 * same collection back as a single object, so several calls can be chained to build it up.
 */
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object;
using System.Management.Automation;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
	[Cmdlet("Add", "CloudHeader")]
	public class AddCloudHeader : BaseCmdlet
	{
		protected override void ProcessRecord()
		{
			// The collection passed in is changed in place, and no check for an existing header
			// with the same name is made here.
			Headers.Add(new CloudHeader(Name, Value));

			WriteObject(Headers);
		}

		[Parameter(Mandatory = true, ValueFromPipeline = true, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Headers")]
		[ValidateNotNullOrEmpty]
		public CloudHeaders Headers
		{
			get;
			set;
		}

		[ValidateNotNullOrEmpty]
		[Parameter(Position = 0, Mandatory = true, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Name")]
		public string Name
		{
			get;
			set;
		}

		[ValidateNotNullOrEmpty]
		[Parameter(Position = 1, Mandatory = true, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Value")]
		public string Value
		{
			get;
			set;
		}
	}
}
