/*
 * Runs a cmdlet's work through a command queue and blocks the pipeline thread until that work ends
 * or is stopped. ProcessRecord calls Run, then writes the value of GetResult, and turns any
 * exception into an error record. Run builds a queue from the factory, wires the queue and
 * generator events, starts the generator, then waits on a shared lock. Every event handler and
 * StopProcessing pulse that lock so the wait loop rechecks the state watcher. A generator error is
 * stored and rethrown after the wait, and the queue is disposed and removed from the manager in
 * every case.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Threading;
using TorbeRo.Client.Command;
using TorbeRo.Explorer.PSSnapIn.Properties;

namespace TorbeRo.Explorer.PSSnapIn.Commands.Base
{
  public abstract class BaseQueueRunnerCmdlet : BaseCmdlet
  {
    #region Fields

    private delegate void RunDelegate();

    /// <summary>
    /// Written by the Finished handler on another thread; volatile so Run reads the latest value
    /// after it wakes.
    /// </summary>
    private volatile Exception m_fatalError;
    private StateWatcher m_stateWatcher = new StateWatcher();
    private CommandGenerator m_commandGenerator;
    private object m_waitLock = new object();

    protected CommandQueue m_queue;

    #endregion

    #region Methods

    /// <summary>
    /// Subclasses that return output must override this; the base throw is caught in ProcessRecord
    /// and reported as an error record.
    /// </summary>
    protected virtual object GetResult()
    {
      throw new NotSupportedException();
    }

    protected sealed override void ProcessRecord()
    {
      try
      {
        Run();
        WriteObject(GetResult());
      }
      catch (Exception ex)
      {
        Logger.Error(ex.Message, ex);
        WriteError(new ErrorRecord(ex, ex.Message, ErrorCategory.OperationStopped, null));
      }
    }

    public virtual CommandEventArgs GetCommandArgs()
    {
      throw new NotSupportedException();
    }

    protected virtual void OnBeforeRunning()
    { }

    protected override void StopProcessing()
    {
      try
      {
        // The watcher is updated before the pulse, so when Run wakes, its Running check already
        // sees the interruption.
        m_stateWatcher.Interrupted();

        lock (m_waitLock)
        {
          // The queue is still null if Run has not created it yet or is being set up.
          if (m_queue != null)
          {
            m_queue.Cancel();
          }
          Monitor.Pulse(m_waitLock);
        }
      }
      catch (Exception Exc)
      {
        Logger.Error(Exc);
      }
    }

    protected virtual void Run()
    {
      lock (m_waitLock)
      {
        CommandFactory f = GetCommandFactory();
        try
        {
          // Cleared before setup so that if GetCommandArgs or GetQueue throws, finally does not
          // dispose a queue from an earlier run.
          m_queue = null;
          CommandEventArgs args = GetCommandArgs();
          m_queue = CommandManager.Instance.GetQueue(true, true, f);

          m_queue.Reset();
          m_queue.EnterSleepingMode += new EventHandler(m_queue_EnterSleepingMode);
          m_queue.ItemRangeAdded += new EventHandler(m_queue_ItemRangeAdded);
          m_queue.QueueItemCompleted += new EventHandler<QueueItemEventArgs>(queue_QueueItemCompleted);

          args.Queue = m_queue;
          m_commandGenerator = new CommandGenerator(f, args);
          m_commandGenerator.ItemSkipped += new EventHandler<ServerItemSkippedEventArg>(m_commandGenerator_ItemSkipped);
          m_commandGenerator.Finished += new EventHandler(m_generator_Finished);
          OnBeforeRunning();
          m_commandGenerator.Run();

          // Monitor.Wait releases the lock while waiting, which lets the handlers and
          // StopProcessing enter and pulse; the loop ignores pulses that leave the watcher
          // running.
          while (m_stateWatcher.Running)
          {
            Monitor.Wait(m_waitLock);
          }

          if (m_fatalError != null)
          {
            Logger.Error("Fatal error occurred");
            // The original error is kept as the inner exception.
            throw new Exception(m_fatalError.Message, m_fatalError);
          }
        }
        finally
        {
          if (m_queue != null)
          {
            m_queue.Dispose();
            CommandManager.Instance.Remove(f);
          }
        }
      }
    }

    #endregion

    #region Event handlers

    /// <summary>
    /// Only wakes Run so it rechecks the watcher; a skipped item changes no state here.
    /// </summary>
    void m_commandGenerator_ItemSkipped(object sender, ServerItemSkippedEventArg e)
    {
      try
      { }
      finally
      {
        lock (m_waitLock)
        {
          Monitor.Pulse(m_waitLock);
        }
      }
    }

    private void m_generator_Finished(object sender, EventArgs e)
    {
      try
      {
        if (m_commandGenerator.Error != null)
        {
          Logger.Error("Command generator finished with error", m_commandGenerator.Error);
        }

        lock (m_waitLock)
        {
          // Stored under the lock before generation is marked complete, so Run sees the error once
          // the loop ends.
          m_fatalError = m_commandGenerator.Error;
          m_stateWatcher.GeneratingCompleted();
          Monitor.Pulse(m_waitLock);
        }
      }
      catch (Exception ex)
      {
        Logger.Error(ex);
      }
    }

    private void m_queue_ItemRangeAdded(object sender, EventArgs e)
    {
      try
      {
        m_stateWatcher.QueueItemsAdded();
        lock (m_waitLock)
        {
          Monitor.Pulse(m_waitLock);
        }
      }
      catch (Exception ex)
      {
        Logger.Error(ex);
      }
    }

    private void m_queue_EnterSleepingMode(object sender, EventArgs e)
    {
      try
      {
        m_stateWatcher.QueueEnteredSleepingMode();
        lock (m_waitLock)
        {
          Monitor.Pulse(m_waitLock);
        }
      }
      catch (Exception ex)
      {
        Logger.Error(ex);
      }
    }

    void queue_QueueItemCompleted(object sender, QueueItemEventArgs e)
    {
      try
      { }
      finally
      {
        lock (m_waitLock)
        {
          Monitor.Pulse(m_waitLock);
        }
      }
    }

    #endregion
  }
}
