using System;
using System.Collections.Generic;
using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class CommandEventArgs : EventArgs
    {
        private readonly List<StorageItem> m_items;
        private CommandQueue m_queue;

        public CommandEventArgs(List<StorageItem> items, CommandType commandType)
            : this(items, commandType, null, null, null)
        {
        }

        public CommandEventArgs(List<StorageItem> items, CommandType commandType, StorageFolder source, StorageFolder destination, object parameters)
        {
            m_items = items ?? new List<StorageItem>();
            CommandType = commandType;
            Source = source;
            Destination = destination;
            Parameters = parameters;
        }

        public CommandType CommandType { get; private set; }

        public StorageFolder Source { get; protected set; }

        public StorageFolder Destination { get; protected set; }

        public object Parameters { get; protected set; }

        public GeneratorBase Generator { get; set; }

        public CommandQueue Queue
        {
            get
            {
                if (m_queue == null)
                {
                    m_queue = new CommandQueue();
                    m_queue.SetQueueInfo(this);
                }
                return m_queue;
            }
            set { m_queue = value; }
        }

        public List<StorageItem> GetSourceObjects()
        {
            return m_items;
        }
    }
}
