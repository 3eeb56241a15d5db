using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using TorbeRo.Client.Command;
using TorbeRo.Explorer.Console.Options.Command;

namespace TorbeRo.Explorer.Console.Options
{
    public class QueueSerializer
    {
        public QueueSerializer()
        {
            Queues = new List<SaveQueue>();
        }

        public List<SaveQueue> Queues { get; set; }

        public static QueueSerializer GetQueueSerializer(CommandManager manager)
        {
            var target = new QueueSerializer();
            foreach (CommandQueue queue in manager.GetQueues())
            {
                SaveQueue saveQueue = SaveQueue.GetSaveQueue(queue);
                if (saveQueue != null)
                {
                    target.Queues.Add(saveQueue);
                }
            }
            return target;
        }

        public static void Save(QueueSerializer target, string fileName)
        {
            if (target.Queues.Count == 0)
            {
                File.Delete(fileName);
                return;
            }
            using (var stream = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                new XmlSerializer(typeof(QueueSerializer)).Serialize(stream, target);
            }
        }

        public static QueueSerializer Load(string fileName)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        return (QueueSerializer)new XmlSerializer(typeof(QueueSerializer)).Deserialize(stream);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Error("Failed to load queue", ex);
            }
            return null;
        }

        public static void SetQueueSerializer(CommandManager manager, QueueSerializer serializer)
        {
            if (serializer == null)
            {
                return;
            }
            foreach (SaveQueue queue in serializer.Queues)
            {
                long size;
                int count;
                List<BaseCloudCommand> commands = queue.GetCommands(out size, out count).Cast<BaseCloudCommand>().ToList();
                if (commands.Count > 0)
                {
                    manager.AddCommand(commands, 0, commands.Count, true);
                }
            }
        }
    }
}
