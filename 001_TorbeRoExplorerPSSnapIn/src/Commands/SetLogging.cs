/*
 * Configures LogService with a log path, a logging level and the size of its event list, applied
 * in that order each time a record is processed. The level defaults to Info and the list size to
 * 500 when those parameters are not given.
 */
using TorbeRo.Base;
using TorbeRo.Explorer.PSSnapIn.Commands.Base;
using TorbeRo.Client;
using System;
using System.Management.Automation;
using TorbeRo.Explorer.PSSnapIn;

namespace TorbeRo.Explorer.PSSnapIn.Commands
{
	[Cmdlet("Set", "Logging")]
	public class SetLogging : BaseCmdlet
	{
		private LoggingLevel m_level = LoggingLevel.Info;
		private int m_eventListSize = 500;

		protected override void ProcessRecord()
		{
			LogService.SetLogPath(LogPath);
			LogService.SetLoggingLevel(m_level);
			LogService.SetEventListSize(m_eventListSize);
		}

		[Parameter(Position = 0, Mandatory = true, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "LogPath")]
		public string LogPath
		{
			get;
			set;
		}

		[Parameter(Position = 1, Mandatory = false, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "LogLevel")]
        [ValidateSet(
			"debug",
            "info",
            "warning",
            "error",
            "fatal",
            "nolog")]
        public string LogLevel
		{
			get
			{
				// Returns the enum name in lower case; for example, Info gives "info".
				return m_level.ToString().ToLower();
			}
			set
			{
				// The input is matched against LoggingLevel names ignoring case. If no member name
				// matches, m_level keeps its earlier value.
				foreach (LoggingLevel value2 in Enum.GetValues(typeof(LoggingLevel)))
				{
					if (string.Equals(value2.ToString(), value, StringComparison.InvariantCultureIgnoreCase))
					{
						m_level = value2;
						break;
					}
				}
			}
		}

		[Parameter(Position = 2, Mandatory = false, HelpMessageBaseName = "TorbeRo.Explorer.PSSnapIn.HelpMessages", HelpMessageResourceId = "EventListSize")]
		public int EventListSize
		{
			get
			{
				return m_eventListSize;
			}
			set
			{
				// No range check is made; the value reaches LogService unchanged.
				m_eventListSize = value;
			}
		}
	}
}
