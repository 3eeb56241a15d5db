using System;
using TorbeRo.Client.Command;

namespace TorbeRo.Explorer.Console.Options
{
    public class QueueSerializer
    {
        public static QueueSerializer GetQueueSerializer(CommandManager manager)
        {
            throw new NotImplementedException();
        }

        public static void Save(QueueSerializer target, string fileName)
        {
            throw new NotImplementedException();
        }

        public static QueueSerializer Load(string fileName)
        {
            throw new NotImplementedException();
        }

        public static void SetQueueSerializer(CommandManager manager, QueueSerializer serializer)
        {
            throw new NotImplementedException();
        }
    }
}
