using System;
using System.Management.Automation;

using TorbeRo.Base.HttpUtil;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object;
using TorbeRo.Explorer.PSSnapIn.Properties;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
    #region New-CloudHeaders
    /// <summary>
    /// Builds a CloudHeaders collection from a flat list of alternating header names and values,
    /// written as one object.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "CloudHeaders")]
    public class NewCloudHeaders : BaseCmdlet
    {
        #region cmdlet overrides
        protected override void ProcessRecord()
        {
            var cloudHeaders = new CloudHeaders();
            // Steps two at a time so each pair is a name and its value. For example, "a 1 b"
            // yields (a, 1) and (b, "").
            for (int i = 0; i < Headers.Length; i += 2)
            {
                if (i + 1 < Headers.Length)
                {
                    cloudHeaders.Add(new CloudHeader(Headers[i].ToString(), Headers[i + 1].ToString()));
                }
                else
                {
                    // With an odd count, the last name has no partner and is added with an empty
                    // value instead of being dropped.
                    cloudHeaders.Add(new CloudHeader(Headers[i].ToString(), String.Empty));
                }
            }

            WriteObject(cloudHeaders);
        }
        #endregion

        #region parameters
        /// <summary>
        /// Gets or sets the Headers parameter of the NewCloudHeaders command.
        /// </summary>
        [Parameter(Position = 0, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Headers", Mandatory = true, ValueFromRemainingArguments = true)]
        public object[] Headers
        {
            get;
            set;
        }
        #endregion
    }
    #endregion

    #region New-CloudPolicy
    /// <summary>
    /// Builds a CloudPolicy from a private key and key pair id. The policy is either canned or
    /// carries an IP range and resource.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "CloudPolicy")]
    public class NewCloudPolicy : BaseCmdlet
    {
        #region cmdlet overrides
        protected override void ProcessRecord()
        {
            var policy = new CloudPolicy(PrivateKey, KeyPairId);
            // A canned policy never receives IpRange or Resource, even when both are supplied.
            if (IsCanned.ToBool())
            {
                policy.IsCanned = true;
            }
            else
            {
                policy.IpRange = IpRange;
                policy.Resource = Resource;
            }

            WriteObject(policy);
        }
        #endregion

        #region parameters
        /// <summary>
        /// Gets or sets the PrivateKey parameter of the NewCloudPolicy command.
        /// </summary>
        [Parameter(Position = 0, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "PrivateKey", Mandatory = true)]
        public string PrivateKey
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the KeyPairId parameter of the NewCloudPolicy command.
        /// </summary>
        [Parameter(Position = 1, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "KeyPairId", Mandatory = true)]
        public string KeyPairId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the IsCanned parameter of the NewCloudPolicy command.
        /// </summary>
        [Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "IsCanned", Mandatory = false)]
        public SwitchParameter IsCanned
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the IpRange parameter of the NewCloudPolicy command.
        /// </summary>
        [Parameter(Position = 2, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "IpRange", Mandatory = false)]
        public string IpRange
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Resource parameter of the NewCloudPolicy command.
        /// </summary>
        [Parameter(Position = 3, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "Resource", Mandatory = false)]
        public string Resource
        {
            get;
            set;
        }

        #endregion
    }
    #endregion
}
