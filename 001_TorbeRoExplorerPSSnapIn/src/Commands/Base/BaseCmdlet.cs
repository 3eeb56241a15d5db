/*
 * Base class for the snap-in's cmdlets. Its static constructor runs once per process, before the
 * first instance of any subclass exists: it starts logging under the name "Explorer" with this
 * assembly's version and turns on automatic redirects in UrlEncoding. Subclasses get a command
 * factory that they can override and a helper that asks the user for confirmation.
 */
using System.Management.Automation;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Base.Log;
using TorbeRo.Client.Command;
using TorbeRo.Explorer.PSSnapIn.Properties;
using TorbeRo.S3Client.S3;

namespace TorbeRo.Explorer.PSSnapIn.Commands.Base
{
    public class BaseCmdlet : PSCmdlet
	{
		static BaseCmdlet()
		{
			TorbeRo.Base.Log.Logger.Init("Explorer");
			TorbeRo.Base.Log.Logger.SetAppVersion(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version);
			UrlEncoding.Instance.EnableAutoRedirect = true;
        }

		protected BaseCmdlet()
        {
            StaticFieldsInit();
        }

        private static void StaticFieldsInit()
        {
        }

        /// <summary>
        /// Default factory for operations; subclasses override it to route commands elsewhere, as
        /// the copy and Glacier cmdlets do.
        /// </summary>
        protected virtual CommandFactory GetCommandFactory()
		{
			return AWSCommandFactory.GetInstance();
		}

		protected internal bool forceinternal { get; set; }
		
		/// <summary>
		/// Returns true without prompting when forceinternal is set; otherwise asks through
		/// ShouldContinue with the given query and the shared caption resource.
		/// </summary>
		protected bool CanContinue(string query)
		{
			return forceinternal || ShouldContinue(query, Resources.questionCaption);
		}
	}
}
