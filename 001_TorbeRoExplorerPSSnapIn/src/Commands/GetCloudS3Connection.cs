/*
 * Builds an S3 connection object from a key and a secret and writes it to the pipeline. A static
 * constructor copies the chunking and compression flags from Settings into
 * Settings.AdvancedOptions, once per process, before the first instance is created. ProcessRecord
 * fills an S3Settings from the parameters and takes the request style from Settings. It also sets
 * the SSL-validation flag, which is a static member of UrlEncoding, so that change applies to the
 * whole process, not only to this connection.
 */
using System.Management.Automation;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object.Connection;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
	[Cmdlet(VerbsCommon.Get, "CloudS3Connection")]
	public class GetCloudS3Connection : BaseCmdlet
	{
		static GetCloudS3Connection()
		{
			Settings.AdvancedOptions.UseChunks = Settings.UseChunks;
			Settings.AdvancedOptions.UseCompression = Settings.UseCompression;
		}

		private string login;
		private string password;
		private string endpoint;
		/// <summary>
		/// Default when the parameter is omitted; ValidateSet allows only 2 or 4.
		/// </summary>
		private int m_signatureVersion = 4;
		/// <summary>
		/// SSL is on by default; because UseSSL is a switch, passing -UseSSL:$false is the way to
		/// turn it off.
		/// </summary>
		private bool m_useSSL = true;

		[
			Parameter(Position = 0, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
				HelpMessageResourceId = "Key", Mandatory = true)]
		[ValidateNotNullOrEmpty]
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
		/// Optional; when omitted, it stays null and is passed through as ServicePoint unchanged.
		/// </summary>
		[
			Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
				HelpMessageResourceId = "Endpoint", Mandatory = false)]
		public string Endpoint
		{
			get { return endpoint; }
			set { endpoint = value; }
		}

		[ValidateSet("2", "4"), Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
			 HelpMessageResourceId = "SignatureVersion", Mandatory = false)]
		public int SignatureVersion
		{
			get { return m_signatureVersion; }
			set { m_signatureVersion = value; }
		}

		[
			Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
				HelpMessageResourceId = "UseSSL", Mandatory = false)]
		public SwitchParameter UseSSL
		{
			get { return m_useSSL; }
			set { m_useSSL = value; }
		}

		[
			Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
				HelpMessageResourceId = "IgnoreSSLValidation", Mandatory = false)]
		public SwitchParameter IgnoreSSLValidation { get; set; }

		protected override void ProcessRecord()
		{
			var settings = new S3Settings
			{
				AWSKey = login
				, AWSSecret = password
				, UseSSL = m_useSSL
				, ServicePoint = endpoint
			};

			// A static assignment, so every later request in the session sees this value, not only
			// requests made through this connection.
			UrlEncoding.IgnoreSSLValidation = IgnoreSSLValidation;
			// The request style comes from global Settings, not from a parameter of this cmdlet.
			settings.RequestStyle = Settings.PathRequestStyle;
			settings.SignatureVersion = m_signatureVersion;

			WriteObject(new CloudS3Connection(settings));
		}
	}
}
