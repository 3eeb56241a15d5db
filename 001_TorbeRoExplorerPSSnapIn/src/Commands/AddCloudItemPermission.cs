/*
 * Grants rights to a user on a cloud item, either by user name or by editing an access-control
 * entry passed in. It looks for an existing entry for the user, adds one built from the user name
 * as an email when none is found, and turns on the requested rights. The result is either saved on
 * the item and written back as a CloudACE, or, with Descendants, handed to an operation running a
 * descendants-permissions command over the item.
 */
using TorbeRo.Client.IO;
using TorbeRo.Client.Command;
using TorbeRo.Client.Security;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object;
using TorbeRo.Explorer.PSSnapIn.Object.ACL;
using System.Collections.Generic;
using System.Management.Automation;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
	[Cmdlet("Add", "CloudItemPermission")]
	public class AddCloudItemPermission : BaseProgressCmdlet
	{
		/// <summary>
		/// Backing fields for the switch parameters; the FullControl setter writes all five at
		/// once.
		/// </summary>
		private bool write;

		private bool writeACP;

		private bool read;

		private bool readACP;

		private bool full;

		protected override void ProcessRecord()
		{
			TorbeRo.Client.Security.CloudClientACE cloudACE = null;
			string parameterSetName = ParameterSetName;
			if (parameterSetName != null && parameterSetName == "ByItemAndUserName")
			{
				var source = Item.Item.GetPermissions();
				foreach (TorbeRo.Client.Security.CloudClientACE ace in source)
				{
					// User names match ignoring case, and the first matching entry is used.
					if (string.Compare(ace.UserName, UserName, true) == 0)
					{
						cloudACE = ace;
						break;
					}
				}
			}
			else if (parameterSetName != null && parameterSetName == "ByACE")
			{
				cloudACE = CloudACE.Ace;
				// Item is not bound in this set, so it is taken from the entry to give the later
				// steps an item to work on.
				Item = CloudACE.Item;
			}
			// Null here means no entry was found or given for the user. A new principal is then
			// added with the selected rights, built from UserName as an email address.
			if (cloudACE == null)
			{
				cloudACE = Item.Item.GetPermissions().AddPrincipal(new AmazonCustomerByEmail(UserName), full, write, read, writeACP, readACP);
			}
			else
			{
				// On an existing entry only switches that are set are applied, so a right already
				// granted is never turned off here. For example, -Read on an entry that has Write
				// keeps Write.
				if (full)
				{
					cloudACE.FullControl = full;
				}
				if (read)
				{
					cloudACE.Read = read;
				}
				if (readACP)
				{
					cloudACE.ReadACP = readACP;
				}
				if (write)
				{
					cloudACE.Write = write;
				}
				if (writeACP)
				{
					cloudACE.WriteACP = writeACP;
				}
			}
			// Descendants belongs only to the user-name set. This branch runs a command over a
			// one-item list and does not call Save or write an object here.
			if (Descendants.ToBool())
			{
				List<StorageItem> list = new List<StorageItem>
				{
					Item.Item
				};
				PermissionChecker arg = new PermissionChecker(list);
				CloudCommand aWSCommand = new CloudCommand(list, CommandType.AmazonAddDescendantsPermissions, arg);
				StartOperation(aWSCommand);
			}
			else
			{
				Item.Item.GetPermissions().Save();
				// In the ACE set the input entry itself is written back; otherwise a new CloudACE
				// wraps the item and the found or added entry.
				if (CloudACE != null)
				{
					WriteObject(CloudACE);
				}
				else
				{
					WriteObject(new CloudACE(Item, cloudACE));
				}
			}
		}

		[ValidateNotNullOrEmpty]
		[Parameter(ValueFromPipeline = true, Mandatory = true, ParameterSetName = "ByItemAndUserName", HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Item")]
		public CloudItem Item
		{
			get;
			set;
		}

		[ValidateNotNullOrEmpty]
		[Parameter(ParameterSetName = "ByItemAndUserName", Mandatory = true, ValueFromPipeline = false, Position = 0, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "UserName")]
		public string UserName
		{
			get;
			set;
		}

		[ValidateNotNullOrEmpty]
		[Parameter(ParameterSetName = "ByACE", Mandatory = true, ValueFromPipeline = true, Position = 0, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "ACE")]
		public CloudACE CloudACE
		{
			get;
			set;
		}

		[Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Write")]
		public SwitchParameter Write
		{
			get
			{
				return write;
			}
			set
			{
				write = value;
			}
		}

		[Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "WriteACP")]
		public SwitchParameter WriteACP
		{
			get
			{
				return writeACP;
			}
			set
			{
				writeACP = value;
			}
		}

		[Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Read")]
		public SwitchParameter Read
		{
			get
			{
				return read;
			}
			set
			{
				read = value;
			}
		}

		[Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "ReadACP")]
		public SwitchParameter ReadACP
		{
			get
			{
				return readACP;
			}
			set
			{
				readACP = value;
			}
		}

		[Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "FullControl")]
		public SwitchParameter FullControl
		{
			get
			{
				return full;
			}
			set
			{
				// Setting FullControl also sets or clears the other four rights, so -FullControl
				// alone grants all five.
				full = value;
				read = value;
				readACP = value;
				write = value;
				writeACP = value;
			}
		}

		[Parameter(ParameterSetName = "ByItemAndUserName", HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Descendants")]
		public SwitchParameter Descendants
		{
			get;
			set;
		}
	}
}
