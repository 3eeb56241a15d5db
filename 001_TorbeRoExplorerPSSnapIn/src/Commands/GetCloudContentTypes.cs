/*
 * Loads the content-type map and writes each of its key/value pairs to the pipeline as a
 * CloudContentType.
 */
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Explorer.PSSnapIn.Object;
using System.Management.Automation;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
	[Cmdlet("Get", "CloudContentTypes")]
	public class GetCloudContentTypes : BaseCmdlet
	{
		protected override void ProcessRecord()
		{
			ContentTypeMap contentTypeMap = new ContentTypeMap();
			contentTypeMap.Load();
			CloudContentTypes cloudContentTypes = new CloudContentTypes();
			foreach (System.Collections.Generic.KeyValuePair<string, string> item in contentTypeMap.GetContentTypes())
			{
				cloudContentTypes.Add(new CloudContentType(item.Key, item.Value));
			}
			// Passing true enumerates the collection, so each content type reaches the pipeline as
			// its own object.
			WriteObject(cloudContentTypes, true);
		}
	}
}
