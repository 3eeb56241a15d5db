/*
 * Runs a command described by a CommandEventArgs on that argument's queue and blocks the calling
 * pipeline thread until the queue finishes. While it waits it writes a PowerShell progress record
 * every 100 ms. Queue event handlers run on other threads and share state with the loop through
 * fields: they clear the volatile waitForComplete flag, record the current object name and command
 * type, and store an item's failure. After the wait the queue is disposed, the factory is removed
 * and notified, and any stored failure is rethrown. StopProcessing only cancels the queue; the
 * loop ends when a handler clears the flag.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Threading;
using TorbeRo.Client.Command;
using TorbeRo.Explorer.PSSnapIn.Properties;

namespace TorbeRo.Explorer.PSSnapIn.Commands.Base
{
  public class BaseProgressCmdlet : BaseCmdlet
  {
    /// <summary>
    /// Volatile because queue handlers clear it from other threads while StartOperation's loop
    /// reads it; true means keep waiting.
    /// </summary>
    private volatile bool waitForComplete = true;
    private CommandQueue queue;
    private Exception lasterror;
    protected string CurrentObject;
    protected CommandType CurrentType;

    protected override void StopProcessing()
    {
      if (queue != null)
        queue.Cancel();
    }

    protected int TotalObjects
    {
      get
      {
        // Counts items in every state, so it is the denominator for the percentage; for example 3
        // succeeded, 1 skipped, 2 pending and 0 running gives 6.
        return queue.SuccessCount + queue.WarningOrSkippedCount + queue.PendingOrFailedCount + queue.RunningCount;
      }
    }

    protected int SuccessCount
    {
      get
      {
        return queue.SuccessCount;
      }
    }

    protected int WarningCount
    {
      get
      {
        return queue.WarningOrSkippedCount;
      }
    }

    protected int Progress
    {
      get
      {
        return queue.GetProgress();
      }
    }

    protected void StartOperation(CommandEventArgs arg)
    {
      // With no source objects it returns before any handler is attached, so there is nothing to
      // wait for or dispose.
      if (arg.GetSourceObjects().Count == 0)
        return;
      CommandFactory f = GetCommandFactory();

      try
      {
        // The field is set first so that StopProcessing and the handlers can reach the queue as
        // soon as the command starts.
        queue = arg.Queue;
        // Reset on each call so that a flag cleared by an earlier run does not skip the wait.
        waitForComplete = true;
        queue.StatusChanged += new StatusChangedEventHandler(queue_StatusChanged);
        queue.QueueCompleted += new EventHandler<QueueCompleletedEventArg>(queue_QueueCompleted);
        queue.Cancelling += new EventHandler(queue_Cancelling);
        CommandManager.Instance.RunCommand(f, arg, true);
        // Progress is written only here on the calling thread; the handlers just update fields
        // that this loop reads.
        while (waitForComplete)
        {
          WriteProgress();
          Thread.Sleep(100);
        }
      }
      finally
      {
        // Cleanup also runs if RunCommand throws: the queue is disposed and the factory removed
        // before completion is announced.
        if (queue != null)
        {
          queue.Dispose();
          CommandManager.Instance.Remove(f);
          CommandManager.Instance.NotifyCompleted(f);
        }
      }

      // The failure recorded by queue_StatusChanged surfaces only after cleanup, with its message
      // kept and the original as inner exception.
      if (lasterror != null)
      {
        throw new Exception(lasterror.Message, lasterror);
      }
    }

    void queue_Cancelling(object sender, EventArgs e)
    {
      waitForComplete = false;
    }

    void queue_QueueCompleted(object sender, EventArgs e)
    {
      waitForComplete = false;
    }

    void queue_StatusChanged(object sender, QueueItemStatusChangedEventArgs ea)
    {
      if (ea != null)
      {
        // Both Processing and Success update the current object, so the progress line names the
        // most recent item that was started or finished.
        if (ea.GetQueueItem().Status == CommandQueue.QueueItemStatus.Processing || ea.GetQueueItem().Status == CommandQueue.QueueItemStatus.Success)
        {
          CurrentObject = GetCurrentObjectName(ea.GetQueueItem().Command);
          CurrentType = ea.GetQueueItem().Command.CommandType;
        }
        else if (CommandQueue.QueueItemStatus.Fail == ea.GetQueueItem().Status)
        {
          // A failed item stops the run: its error is kept, the rest of the queue is cancelled and
          // the wait loop is released.
          lasterror = ea.GetQueueItem().Command.LastError;
          queue.Cancel();
          waitForComplete = false;
        }
      }
    }

    protected virtual void WriteProgress()
    {
      // Nothing is written until a handler has named an object, and an empty name from
      // GetCurrentObjectName also suppresses output.
      if (String.IsNullOrEmpty(CurrentObject))
        return;

      // Enumeration gets its own folder message with a fixed 0 percent.
      if (CommandType.Enumerate == CurrentType)
      {
        WriteProgress(
          new ProgressRecord(
            0,
            String.Format(Resources.strEnumerateFolder, CurrentObject),
            String.Format(Resources.percentDone, 0)));
        return;
      }

      // Example: 3 successes out of 6 items gives 300 / 6 = 50 percent; the clamp below caps the
      // value at 100.
      int percent = (int)((double)SuccessCount * 100 / TotalObjects);

      if (percent > 100)
        percent = 100;

      WriteProgress(
        new ProgressRecord(
          0,
          String.Format(GetProgressMessage(), SuccessCount, TotalObjects, CurrentObject),
          String.Format(Resources.percentDone, percent)));
    }

    protected virtual string GetCurrentObjectName(BaseCloudCommand command)
    {
      // A missing command or argument yields an empty name.
      if (command == null || command.Arg == null)
        return String.Empty;
      return command.Arg.GetFullPath();
    }

    protected virtual string GetProgressMessage()
    {
      return Resources.strProgress;
    }
   
  }
}
