using System.Collections.Generic;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.Command
{
    public class FtpCommandFactoryHolder
    {
        private static readonly FtpCommandFactoryHolder s_instance = new FtpCommandFactoryHolder();

        private readonly Dictionary<FtpSettings, CommandFactory> m_factories = new Dictionary<FtpSettings, CommandFactory>();

        public static FtpCommandFactoryHolder GetInstance()
        {
            return s_instance;
        }

        public CommandFactory GetCommandFactory(FtpSettings settings)
        {
            lock (m_factories)
            {
                CommandFactory factory;
                if (!m_factories.TryGetValue(settings, out factory))
                {
                    factory = new DefaultCommandFactory();
                    m_factories.Add(settings, factory);
                }
                return factory;
            }
        }
    }
}
