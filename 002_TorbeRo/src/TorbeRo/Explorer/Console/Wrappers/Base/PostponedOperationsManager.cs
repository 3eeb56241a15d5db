namespace TorbeRo.Explorer.Console.Wrappers.Base
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Threading;

    using Properties;

    /// <summary>
    /// Reads slow property values on a worker thread and reports when they are ready.
    /// </summary>
    public class PostponedOperationsManager
    {
        private readonly Dictionary<Tuple<object, string>, string> m_values = new Dictionary<Tuple<object, string>, string>();
        private readonly SynchronizationContext m_context = SynchronizationContext.Current ?? new SynchronizationContext();

        /// <summary>
        /// Raised on the creating thread when a value has been read.
        /// </summary>
        public event EventHandler DataReaded;

        /// <summary>
        /// Gets the value read for the calling property, or starts reading it.
        /// </summary>
        public string ReadPostponed(object owner, Func<string> read, [CallerMemberName] string property = null)
        {
            var key = Tuple.Create(owner, property);
            lock (m_values)
            {
                string value;
                if (m_values.TryGetValue(key, out value))
                    return value ?? Resources.strRetrievingData;

                m_values[key] = null;
            }

            ThreadPool.QueueUserWorkItem(state =>
            {
                string value;
                try
                {
                    value = read();
                }
                catch (Exception e)
                {
                    value = e.Message;
                }
                lock (m_values)
                {
                    m_values[key] = value;
                }
                m_context.Post(s => DataReaded?.Invoke(this, EventArgs.Empty), null);
            });
            return Resources.strRetrievingData;
        }
    }
}
