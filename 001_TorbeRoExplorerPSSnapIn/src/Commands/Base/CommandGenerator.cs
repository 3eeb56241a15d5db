/*
 * Runs a factory's GenerateCommand on a thread-pool task and returns at once. A continuation
 * stores any exception from that task in Error and then raises Finished. The constructor registers
 * the generator as Generator on the args it is given, and OnItemSkipped raises ItemSkipped for
 * anyone subscribed. Both events fire on the thread that triggers them, not on the thread that
 * called Run.
 */
using System;
using TorbeRo.Client.Command;

namespace TorbeRo.Explorer.PSSnapIn.Commands.Base
{
  class CommandGenerator : GeneratorBase
  {
    private delegate void GenerateCommandDelegate(CommandEventArgs args);

    private CommandFactory m_factory;
    private EventHandler m_finishedEvent;
    private EventHandler<ServerItemSkippedEventArg> m_itemSkippedEventHandler;
    private CommandEventArgs m_commandEventArgs;
    private volatile Exception m_error;

    /// <summary>
    /// Explicit accessors keep the handlers in private delegate fields so that this class can raise
    /// the events itself.
    /// </summary>
    public event EventHandler<ServerItemSkippedEventArg> ItemSkipped
    {
      add
      {
        m_itemSkippedEventHandler += value;
      }
      remove
      {
        m_itemSkippedEventHandler -= value;
      }
    }

    public event EventHandler Finished
    {
      add
      {
        m_finishedEvent += value;
      }
      remove
      {
        m_finishedEvent -= value;
      }
    }


    public CommandGenerator(CommandFactory factory, CommandEventArgs ea)
    {
      m_factory = factory;
      m_commandEventArgs = ea;
      // Changes the caller's args object, which is the same object later passed to
      // GenerateCommand.
      m_commandEventArgs.Generator = this;
    }

    public Exception Error
    {
      get
      {
        return m_error;
      }
      private set
      {
        m_error = value;
      }
    }

    private void OnFinished()
    {
      if (m_finishedEvent != null)
      {
        m_finishedEvent(this, new EventArgs());
      }
    }

    public void OnItemSkipped(ServerItemSkippedEventArg args)
    { 
      if (m_itemSkippedEventHandler != null)
      {
        m_itemSkippedEventHandler(this, args);
      }    
    }

    /// <summary>
    /// ar is the finished task that ContinueWith passes in; GetAwaiter().GetResult() rethrows its
    /// exception unwrapped rather than as an AggregateException.
    /// </summary>
    private void AsyncCallback(IAsyncResult ar)
    {
      GenerateCommandDelegate del = (GenerateCommandDelegate)ar.AsyncState;
      try
      {
        ((System.Threading.Tasks.Task)ar).GetAwaiter().GetResult();
      }
      catch (Exception e)
      {
        Error = e;
      }
      // Finished is raised on success and on failure alike, so listeners must inspect Error.
      OnFinished();
    }

    public void Run()
    {
      GenerateCommandDelegate del = delegate(CommandEventArgs args)
      {
        m_factory.GenerateCommand(m_commandEventArgs);
      };
      // The delegate is passed as task state and called with m_commandEventArgs; the body uses the
      // field directly, which is the same object.
      System.Threading.Tasks.Task.Factory.StartNew(state => ((GenerateCommandDelegate)state)(m_commandEventArgs), del).ContinueWith(AsyncCallback);
    }
  }
}
