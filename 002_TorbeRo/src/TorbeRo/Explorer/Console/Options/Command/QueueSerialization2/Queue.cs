/*
 * One saved command queue for XML. Its items go under a Commands element, one Command each, and
 * the constructor starts the list empty so items can be appended.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using TorbeRo.Client.Command;

namespace TorbeRo.Explorer.Console.Options.Command.QueueSerialization2
{
    public class Queue
    {
        public Queue()
        {
            QueueItems = new List<QueueSerializationItemBase>();
        }

        [XmlArray("Commands")]
        [XmlArrayItem("Command", typeof(QueueSerializationItemBase))]
        public List<QueueSerializationItemBase> QueueItems { get; set; }
    }
}
