using System;
using System.Collections.Generic;
using System.Threading;
using TorbeRo.Base.Options;

namespace TorbeRo.Client.Command
{
    public class CommandQueue : IDisposable
    {
        public enum QueueItemStatus
        {
            Pending,
            Processing,
            Success,
            Warning,
            Fail,
            Canceled,
            CanceledByFailed
        }

        private static readonly AppLog s_log = AppLog.GetLogger("Queue");

        private readonly List<QueueItem> m_items = new List<QueueItem>();
        private readonly object m_lock = new object();
        private readonly int[] m_counts = new int[Enum.GetValues(typeof(QueueItemStatus)).Length];
        private CommandEventArgs m_info;
        private int m_workers;
        private int m_busy;
        private int m_next;
        private int m_insertAt;
        private bool m_sleeping = true;
        private bool m_closed;
        private bool m_cancelled;
        private bool m_disposed;

        public event StatusChangedEventHandler StatusChanged;

        public event EventHandler<QueueCompleletedEventArg> QueueCompleted;

        public event EventHandler Cancelling;

        public event EventHandler EnterSleepingMode;

        public event EventHandler ItemRangeAdded;

        public event EventHandler<QueueItemEventArgs> QueueItemCompleted;

        public event EventHandler<QueueProgressChangedEventArgs> ProgressChanged;

        public int SuccessCount
        {
            get { return Count(QueueItemStatus.Success); }
        }

        public int WarningOrSkippedCount
        {
            get { return Count(QueueItemStatus.Warning); }
        }

        public int PendingOrFailedCount
        {
            get { return Count(QueueItemStatus.Pending, QueueItemStatus.Fail); }
        }

        public int RunningCount
        {
            get { return Count(QueueItemStatus.Processing); }
        }

        public int CancelledOrSkippedCount
        {
            get { return Count(QueueItemStatus.Canceled); }
        }

        public int GetProgress()
        {
            lock (m_lock)
            {
                return m_items.Count == 0 ? 0 : Count(QueueItemStatus.Success, QueueItemStatus.Warning, QueueItemStatus.Canceled) * 100 / m_items.Count;
            }
        }

        public static string GetCommandKey(BaseCloudCommand command)
        {
            return command.CommandType + " " + command.SourceToString();
        }

        public CommandEventArgs GetQueueInfo()
        {
            return m_info;
        }

        internal void SetQueueInfo(CommandEventArgs info)
        {
            m_info = info;
        }

        public List<QueueItem> GetItems()
        {
            lock (m_lock)
            {
                return new List<QueueItem>(m_items);
            }
        }

        public void Add(BaseCloudCommand command)
        {
            lock (m_lock)
            {
                m_items.Add(new QueueItem(command));
                m_counts[(int)QueueItemStatus.Pending]++;
                Wake();
            }
            Raise(ItemRangeAdded);
        }

        internal void InsertNext(BaseCloudCommand command)
        {
            lock (m_lock)
            {
                m_items.Insert(m_insertAt++, new QueueItem(command));
                m_counts[(int)QueueItemStatus.Pending]++;
            }
        }

        internal void Close()
        {
            lock (m_lock)
            {
                m_closed = true;
                Wake();
            }
        }

        public void Cancel()
        {
            lock (m_lock)
            {
                m_cancelled = true;
                foreach (QueueItem item in m_items)
                {
                    if (item.Status == QueueItemStatus.Pending)
                    {
                        SetStatus(item, QueueItemStatus.Canceled);
                    }
                }
                Monitor.PulseAll(m_lock);
            }
            Raise(Cancelling);
        }

        public void RemoveCompleted()
        {
            lock (m_lock)
            {
                for (int i = m_items.Count - 1; i >= 0; i--)
                {
                    QueueItemStatus status = m_items[i].Status;
                    if (status == QueueItemStatus.Success || status == QueueItemStatus.Warning)
                    {
                        m_counts[(int)status]--;
                        m_items.RemoveAt(i);
                        m_next -= i < m_next ? 1 : 0;
                        m_insertAt -= i < m_insertAt ? 1 : 0;
                    }
                }
            }
        }

        public void Reset()
        {
            lock (m_lock)
            {
                m_items.Clear();
                Array.Clear(m_counts, 0, m_counts.Length);
                m_next = m_insertAt = 0;
                m_closed = m_cancelled = false;
            }
        }

        public void Dispose()
        {
            lock (m_lock)
            {
                m_disposed = true;
                Monitor.PulseAll(m_lock);
            }
        }

        private int Count(params QueueItemStatus[] statuses)
        {
            lock (m_lock)
            {
                int count = 0;
                foreach (QueueItemStatus status in statuses)
                {
                    count += m_counts[(int)status];
                }
                return count;
            }
        }

        private void SetStatus(QueueItem item, QueueItemStatus status)
        {
            m_counts[(int)item.Status]--;
            item.Status = status;
            m_counts[(int)status]++;
        }

        private void Wake()
        {
            while (m_workers < Math.Max(1, AdvancedOptions.Instance.ThreadCount) && !m_disposed)
            {
                m_workers++;
                new Thread(Run) { IsBackground = true, Name = "CommandQueue" }.Start();
            }
            Monitor.PulseAll(m_lock);
        }

        private QueueItem TakeNext()
        {
            for (int i = m_next; i < m_items.Count; i++)
            {
                if (m_items[i].Status == QueueItemStatus.Pending)
                {
                    if (!(m_items[i].Command is CopyCommand) && m_busy > 0)
                    {
                        return null;
                    }
                    m_busy++;
                    m_next = m_insertAt = i + 1;
                    SetStatus(m_items[i], QueueItemStatus.Processing);
                    return m_items[i];
                }
            }
            return null;
        }

        private void Run()
        {
            while (true)
            {
                QueueItem item;
                bool enteredSleeping = false;
                bool completed = false;
                lock (m_lock)
                {
                    while ((item = TakeNext()) == null && !m_disposed && (m_busy > 0 || m_sleeping && !m_closed))
                    {
                        Monitor.Wait(m_lock);
                    }
                    if (m_disposed)
                    {
                        m_workers--;
                        return;
                    }
                    if (item == null)
                    {
                        enteredSleeping = !m_sleeping;
                        m_sleeping = true;
                        if (!enteredSleeping)
                        {
                            completed = --m_workers == 0;
                        }
                    }
                    else
                    {
                        m_sleeping = false;
                    }
                }
                if (enteredSleeping)
                {
                    Raise(EnterSleepingMode);
                }
                else if (item == null)
                {
                    if (completed)
                    {
                        QueueCompleted?.Invoke(this, new QueueCompleletedEventArg());
                    }
                    return;
                }
                else
                {
                    Process(item);
                }
            }
        }

        private void Process(QueueItem item)
        {
            BaseCloudCommand command = item.Command;
            StatusChanged?.Invoke(this, new QueueItemStatusChangedEventArgs(item));
            QueueItemStatus status;
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    command.LastError = null;
                    s_log.DebugFormat("{0} {1}", command.CommandType, command.SourceToString());
                    command.Execute(this);
                    status = command.Skipped ? QueueItemStatus.Warning : QueueItemStatus.Success;
                    s_log.InfoFormat("{0} {1}: done", command.CommandType, command.SourceToString());
                    break;
                }
                catch (Exception e)
                {
                    command.LastError = e;
                    s_log.Error(string.Format("{0} {1}: attempt {2} failed", command.CommandType, command.SourceToString(), attempt), e);
                    if (attempt >= GeneralOptions.Instance.RetryAttempts || m_cancelled)
                    {
                        status = QueueItemStatus.Fail;
                        break;
                    }
                    Thread.Sleep(GeneralOptions.Instance.TimeBetweenRetryAttempts);
                }
            }
            lock (m_lock)
            {
                SetStatus(item, status);
            }
            try
            {
                StatusChanged?.Invoke(this, new QueueItemStatusChangedEventArgs(item));
                QueueItemCompleted?.Invoke(this, new QueueItemEventArgs(command.Args));
                ProgressChanged?.Invoke(this, new QueueProgressChangedEventArgs(GetProgress()));
            }
            finally
            {
                lock (m_lock)
                {
                    m_busy--;
                    Monitor.PulseAll(m_lock);
                }
            }
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
