/*
 * Decides whether a queue runner should keep waiting. Waiting continues until generation has
 * completed and the queue is in sleeping mode at the same time, and stops at once after
 * Interrupted. Handlers on other threads set the flags under one lock, and Running reads them
 * together under it.
 */
namespace TorbeRo.Explorer.PSSnapIn.Commands.Base
{
  class StateWatcher
  {
    private volatile bool m_generatingCompleted;
    /// <summary>
    /// Starts true, so if generation finishes without adding any items, Running becomes false at
    /// once.
    /// </summary>
    private volatile bool m_inSleepingMode = true;
    private volatile bool m_interrupted;
    private object m_lock = new object();

    public void GeneratingCompleted()
    {
      lock (m_lock)
      {
        m_generatingCompleted = true;
      }
    }

    public void QueueEnteredSleepingMode()
    {
      lock (m_lock)
      {
        m_inSleepingMode = true;
      }
    }

    public void QueueItemsAdded()
    {
      lock (m_lock)
      {
        m_inSleepingMode = false;
      }
    }

    public void Interrupted()
    {
      lock (m_lock)
      {
        m_interrupted = true;
      }
    }

    public bool Running
    {
      get
      {
        lock (m_lock)
        {
          if (m_interrupted)
          {
            return false;
          }
          // Example: generation done and items added but the queue not yet sleeping gives true;
          // once it sleeps, false. Nothing clears m_interrupted.
          return (!m_generatingCompleted || !m_inSleepingMode);
        }
      }
    }
  }
}
