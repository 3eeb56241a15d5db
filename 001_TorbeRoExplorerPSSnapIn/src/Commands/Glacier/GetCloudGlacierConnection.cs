/*
 * Builds a Glacier connection from a key and a secret using AmazonGlacierSettings and writes it to
 * the pipeline. The static constructor copies the compression flag into the advanced options once
 * per process. ProcessRecord also switches the shared GlacierOptions instance into flat mode, a
 * change that lasts beyond this call and affects other Glacier users in the session.
 */
using System.Management.Automation;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object.Glacier;
using TorbeRo.S3Client.Options;

namespace TorbeRo.Explorer.PSSnapIn.Commands.Glacier
{
	[Cmdlet(VerbsCommon.Get, "CloudGlacierConnection")]
	public class GetCloudGlacierConnection : BaseCmdlet
	{
		static GetCloudGlacierConnection()
		{
			Settings.AdvancedOptions.UseCompression = Settings.UseCompression;
		}

		private string login;
		private string password;

		[ValidateNotNullOrEmpty]
		[
			Parameter(Position = 0, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
				HelpMessageResourceId = "Key", Mandatory = true)]
		public string Key
		{
			get { return login; }
			set { login = value; }
		}

		[
			Parameter(Position = 1, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
				HelpMessageResourceId = "Secret", Mandatory = true)]
		public string Secret
		{
			get { return password; }
			set { password = value; }
		}

		/// <summary>
		/// Unlike the S3 connection cmdlet, SSL stays off unless this switch is given, because the
		/// auto-property defaults to false.
		/// </summary>
		[
			Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
				HelpMessageResourceId = "UseSSL", Mandatory = false)]
		public SwitchParameter UseSSL { get; set; }

		protected override void ProcessRecord()
		{
			// Set on the shared singleton, not on the settings object, so every Glacier connection
			// sees flat mode from this point on.
			GlacierOptions.Instance.FlatMode = true;
			GlacierSettings settings = new AmazonGlacierSettings();
			settings.AWSKey = login;
			settings.AWSSecret = password;
			settings.UseSSL = UseSSL;

			WriteObject(new CloudGlacierConnection(settings));
		}
	}
}
