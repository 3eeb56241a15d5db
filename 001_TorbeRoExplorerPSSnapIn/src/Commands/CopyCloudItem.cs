/*
 * Copies the folders and files that match Filter from a pipeline folder into a destination folder.
 * ProcessRecord packs the matched items, the command type, both folders and a CopyParameters
 * object into CommandEventArgs and hands them to StartOperation from the progress base class. The
 * parameters combine HTTP headers, with duplicate names removed, with storage-specific settings: a
 * Glacier destination gets Glacier parameters only, while any other destination carries
 * server-side encryption, storage class and customer keys. Commands come from the destination
 * connection's own factory. Subclasses can swap the command type or the parameters through the
 * virtual hooks.
 */
using System;
using System.Management.Automation;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.Command;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object;
using TorbeRo.Explorer.PSSnapIn.Object.Connection;
using TorbeRo.Explorer.PSSnapIn.Properties;
using TorbeRo.S3Client.S3;
using TorbeRo.S3Client.S3.Headers;
using S3StorageClass = TorbeRo.S3Client.S3.StorageClass;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
	[Cmdlet(VerbsCommon.Copy, "CloudItem")]
	public class CopyCloudItem : BaseFolderOperationCmdlet
	{
		/// <summary>
		/// Backing field for Destination; ProcessRecord and GetSpecificParameters read it directly.
		/// </summary>
		protected CloudFolder destination;
		[
			Parameter(Position = 0, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
				HelpMessageResourceId = "Destination", Mandatory = true)]
		public CloudFolder Destination
		{
			get { return destination; }
			set { destination = value; }
		}

		[Parameter(Position = 1, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
			HelpMessageResourceId = "Filter", Mandatory = true)]
		public override string Filter
		{
			get { return base.Filter; } set { base.Filter = value; }
		}

		[Parameter(Position = 2, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
			HelpMessageResourceId = "Headers", Mandatory = false)]
		public CloudHeaders Headers { get; set; }

		[Parameter(Position = 3, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
			HelpMessageResourceId = "StorageClass", Mandatory = false)]
		[ValidateSet("rrs", "standard", "standard_ia")]
		public string StorageClass { get; set; }

		[Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
			HelpMessageResourceId = "UseSSE", Mandatory = false)]
		[Alias("sse")]
		public SwitchParameter UseServerSideEncryption { get; set; }

		/// <summary>
		/// Must be exactly 32 bytes when given; SseValidationHelper enforces this and throws
		/// otherwise.
		/// </summary>
		[Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
			HelpMessageResourceId = "DestinationSseCustomerKey", Mandatory = false)]
		[Alias("DstSseKey")]
		public byte[] DestinationSseCustomerKey { get; set; }

		[Parameter(HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages",
			HelpMessageResourceId = "SourceSseCustomerKey", Mandatory = false)]
		[Alias("SrcSseKey")]
		public byte[] SourceSseCustomerKey { get; set; }

		protected override void ProcessRecord()
		{
			// GetItems runs first, so a filter with no matches throws before any operation starts.
			CommandEventArgs args = new CommandEventArgs(GetItems(), GetComandType(), Folder.Folder, destination.Folder,
				GetParameters());
			StartOperation(args);
		}

		/// <summary>
		/// Virtual so a derived cmdlet can reuse this whole copy path under a different command
		/// type.
		/// </summary>
		protected virtual CommandType GetComandType()
		{
			return CommandType.Copy;
		}

		/// <summary>
		/// Headers and storage-specific settings are filled into one CopyParameters object, which
		/// travels inside CommandEventArgs.
		/// </summary>
		protected virtual object GetParameters()
		{
			CopyParameters cp = new CopyParameters();

			cp.FillHeaders(GetHeaders());
			cp.FillParameters(GetSpecificParameters());

			return cp;
		}

		protected virtual S3SpecificRequestParameters GetSpecificParameters()
		{
			S3SpecificRequestParameters s3RequestParameters;
			// A Glacier destination takes the plain Glacier parameters, so
			// UseServerSideEncryption, StorageClass and both SSE keys have no effect on it.
			if (destination.Folder is GlacierFolder)
				s3RequestParameters = new GlacierSpecificRequestParameters();
			else
			{
				S3SpecificRequestParameters parameters = new S3SpecificRequestParameters();
				if (UseServerSideEncryption)
				{
					// Encryption is attached only when the destination's settings are S3Settings;
					// otherwise a warning is written and the copy goes ahead without it.
					if (destination.Folder.GetSettings() is S3Settings)
					{
						parameters.ServerSideEncryption = new S3SSEHeader();
						// Inside this branch the switch is set, so the algorithm always resolves
						// to AES256 here.
						parameters.ServerSideEncryption.Algorithm = UseServerSideEncryption
							? ServerSideEncryption.AES256
							: ServerSideEncryption.None;
					}
					else
					{
						WriteWarning("Destination cloud storage doesn't support Server Side Encryption");
					}
				}

				// An omitted StorageClass leaves the parameter object's own default in place.
				if (StorageClass != null)
				{
					parameters.StorageClass = StringToStorageClass(StorageClass);
				}

				// A null key parameter yields null; a key of the wrong length throws, which stops
				// the cmdlet before anything is copied.
				parameters.DestinationEncryptionKey =
					SseValidationHelper.ValidateSseKeyParameter(DestinationSseCustomerKey);
				parameters.SourceEncryptionKey = SseValidationHelper.ValidateSseKeyParameter(SourceSseCustomerKey);

				s3RequestParameters = parameters;
			}

			return s3RequestParameters;
		}

		/// <summary>
		/// Case-insensitive mapping from a name to a storage class, for example "RRS" to
		/// REDUCED_REDUNDANCY or "glacier_ir" to GLACIER_IR; any unknown name, null included, falls
		/// through to the exception.
		/// </summary>
		public static S3StorageClass StringToStorageClass(string ss)
		{
			if (String.Equals(ss, "rrs", StringComparison.InvariantCultureIgnoreCase))
				return S3StorageClass.REDUCED_REDUNDANCY;
			if (String.Equals(ss, "glacier", StringComparison.InvariantCultureIgnoreCase))
				return S3StorageClass.GLACIER;
			if (String.Equals(ss, "DEEP_ARCHIVE", StringComparison.InvariantCultureIgnoreCase))
				return S3StorageClass.DEEP_ARCHIVE;
			if (String.Equals(ss, "standard_ia", StringComparison.InvariantCultureIgnoreCase))
				return S3StorageClass.STANDARD_IA;
			if (String.Equals(ss, "onezone_ia", StringComparison.InvariantCultureIgnoreCase))
				return S3StorageClass.ONEZONE_IA;
			if (String.Equals(ss, "intelligent_tiering", StringComparison.InvariantCultureIgnoreCase))
				return S3StorageClass.INTELLIGENT_TIERING;
			if (String.Equals(ss, "standard", StringComparison.InvariantCultureIgnoreCase))
				return S3StorageClass.STANDARD;
			if (String.Equals(ss, "GLACIER_IR", StringComparison.InvariantCultureIgnoreCase))
				return S3StorageClass.GLACIER_IR;

			throw new Exception("Unexpected storage class: " + ss);
		}

		/// <summary>
		/// Returns null rather than an empty collection when no Headers were given. When two
		/// headers share a name, the first one wins; for example, two entries both named "x-meta"
		/// keep only the first value.
		/// </summary>
		protected HttpHeaders GetHeaders()
		{
			if (Headers == null)
				return null;

			HttpHeaders ret = new HttpHeaders();

			if (Headers != null)
				foreach (CloudHeader header in Headers)
					if (!ret.ContainsKey(header.Name))
						ret.Add(header.Name, header.Header);

			return ret;
		}

		protected override string GetProgressMessage()
		{
			return Resources.OperationCopyInProgress;
		}

		/// <summary>
		/// Commands are built by the destination connection's factory, not by the default one in
		/// BaseCmdlet.
		/// </summary>
		protected override CommandFactory GetCommandFactory()
		{
			return Destination.GetCommandFactory();
		}
	}
}
