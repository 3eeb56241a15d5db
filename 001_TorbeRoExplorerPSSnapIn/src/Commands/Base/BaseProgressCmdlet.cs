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
        return queue.ProcessedCount + queue.WarningCount + queue.Count + queue.RetryCount;
      }
    }

    protected int SuccessCount
    {
      get
      {
        return queue.ProcessedCount;
      }
    }

    protected int WarningCount
    {
      get
      {
        return queue.WarningCount;
      }
    }

    protected int Progress
    {
      get
      {
        return queue.TotalOriginal;
      }
    }

    protected void StartOperation(CommandEventArgs arg)
    {
      if (arg.GetSourceObjects().Count == 0)
        return;
      CommandFactory f = GetCommandFactory();

      try
      {
        CommandManager.Instance.RunCommand(f, arg, true);
        queue = arg.Queue;
        queue.StatusChanged += new StatusChangedEventHandler(queue_StatusChanged);
        queue.QueueCompleted += new EventHandler<QueueCompleletedEventArg>(queue_QueueCompleted);
        queue.Cancelling += new EventHandler(queue_Cancelling);
        while (waitForComplete)
        {
          WriteProgress();
          Thread.Sleep(100);
        }
      }
      finally
      {
        if (queue != null)
        {
          queue.Dispose();
          CommandManager.Instance.Remove(f);
          CommandManager.Instance.NotifyCompleted(f);
        }
      }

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

    void queue_StatusChanged(object sender, StatusChangedEventArg ea)
    {
      if (ea != null)
      {
        if (ea.Item.Status == CommandQueue.QueueItemStatus.Processing || ea.Item.Status == CommandQueue.QueueItemStatus.Finished)
        {
          CurrentObject = GetCurrentObjectName(ea.Item.Command);
          CurrentType = ea.Item.Command.CommandType;
        }
        else if (CommandQueue.QueueItemStatus.Terminated == ea.Item.Status)
        {
          lasterror = ea.Item.Command.LastError;
          queue.Cancel();
          waitForComplete = false;
        }
      }
    }

    protected virtual void WriteProgress()
    {
      if (String.IsNullOrEmpty(CurrentObject))
        return;

      if (CommandType.Enumerate == CurrentType)
      {
        WriteProgress(
          new ProgressRecord(
            0,
            String.Format(Resources.strEnumerateFolder, CurrentObject),
            String.Format(Resources.percentDone, 0)));
        return;
      }

      int percent = (int)((double)SuccessCount * 100 / TotalObjects);

      if (percent > 100)
        percent = 100;

      WriteProgress(
        new ProgressRecord(
          0,
          String.Format(GetProgressMessage(), SuccessCount, TotalObjects, CurrentObject),
          String.Format(Resources.percentDone, percent)));
    }

    protected virtual string GetCurrentObjectName(Command command)
    {
      if (command == null || command.Arg == null)
        return String.Empty;
      return command.Arg.FullName;
    }

    protected virtual string GetProgressMessage()
    {
      return Resources.strProgress;
    }
   
  }
}
