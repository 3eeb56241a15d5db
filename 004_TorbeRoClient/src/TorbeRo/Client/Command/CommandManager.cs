using System;
using System.Collections.Generic;
using System.Threading;

namespace TorbeRo.Client.Command
{
    public class CommandManager
    {
        private static readonly CommandManager s_instance = new CommandManager();
        private static readonly AppLog s_log = AppLog.GetLogger("Commands");

        private readonly Dictionary<CommandFactory, CommandQueue> m_queues = new Dictionary<CommandFactory, CommandQueue>();

        public static CommandManager Instance
        {
            get { return s_instance; }
        }

        public CommandQueue GetQueue(bool create, bool createNew, CommandFactory factory)
        {
            lock (m_queues)
            {
                CommandQueue queue;
                if (createNew || (create && !m_queues.TryGetValue(factory, out queue)))
                {
                    m_queues[factory] = new CommandQueue();
                }
                m_queues.TryGetValue(factory, out queue);
                return queue;
            }
        }

        public List<CommandQueue> GetQueues()
        {
            lock (m_queues)
            {
                return new List<CommandQueue>(m_queues.Values);
            }
        }

        public void AddCommand(List<BaseCloudCommand> commands, int index, int count, bool close)
        {
            var queue = new CommandQueue();
            lock (m_queues)
            {
                m_queues[new DefaultCommandFactory()] = queue;
            }
            for (int i = index; i < index + count; i++)
            {
                queue.Add(commands[i]);
            }
            if (close)
            {
                queue.Close();
            }
        }

        public CommandQueue RunCommand(CommandFactory factory, CommandEventArgs args, bool async)
        {
            CommandQueue queue = args.Queue;
            lock (m_queues)
            {
                m_queues[factory] = queue;
            }
            if (async)
            {
                ThreadPool.QueueUserWorkItem(state => Generate(factory, args));
            }
            else
            {
                Generate(factory, args);
            }
            return queue;
        }

        public void Remove(CommandFactory factory)
        {
            lock (m_queues)
            {
                m_queues.Remove(factory);
            }
        }

        public void RemoveCompleted()
        {
            lock (m_queues)
            {
                foreach (CommandFactory factory in new List<CommandFactory>(m_queues.Keys))
                {
                    m_queues[factory].RemoveCompleted();
                    if (m_queues[factory].GetItems().Count == 0)
                    {
                        m_queues.Remove(factory);
                    }
                }
            }
        }

        public void NotifyCompleted(CommandFactory factory)
        {
            s_log.DebugFormat("{0}: commands completed", factory.GetType().Name);
        }

        private static void Generate(CommandFactory factory, CommandEventArgs args)
        {
            try
            {
                factory.GenerateCommand(args);
            }
            catch (Exception e)
            {
                s_log.Error("Failed to generate commands", e);
            }
            finally
            {
                args.Queue.Close();
            }
        }
    }
}
