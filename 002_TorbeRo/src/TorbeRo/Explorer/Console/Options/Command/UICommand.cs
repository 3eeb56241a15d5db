/*
 * Turns a stored SaveCommand back into a runnable command. When run, it resolves the saved source
 * and destination and asks the options factory for a concrete command of the saved type. It then
 * configures that command with headers, upload values and the group strategy, runs it, and passes
 * its progress on. Before a run, most properties read from the SaveCommand; afterwards, byte
 * counts, headers and errors come from the inner command.
 */
using System;
using TorbeRo.Base.Helpers;
using TorbeRo.Base.Options;
using TorbeRo.Client;
using TorbeRo.Client.Command;
using TorbeRo.S3Client.Options;

using OptionsFactory = TorbeRo.Explorer.Console.Options.OptionsFactory;

namespace TorbeRo.Explorer.Console.Options.Command
{
    /// <summary>
    /// Splitted command
    /// </summary>
    [Obsolete("Adding this class was very bad idea. Use IQueueSerializable to implement queue serialization.")]
    public class UICommand : CommandBase, ICommand2
    {
        private readonly SaveCommand m_saveCommand;
        private readonly CommandGroup m_strategy;
        /// <summary>
        /// The command built by the last run. It stays null until a run gets past the factory call,
        /// so the members that delegate to it return defaults until then.
        /// </summary>
        private ICommand2 m_command;
        /// <summary>
        /// Holds either the error message loaded from the SaveCommand at construction or the
        /// exception caught during the last run.
        /// </summary>
        private Exception lastError;
        private string m_commandKey;

        /// <summary>
        /// Gets the type of the command.
        /// </summary>
        /// <value>The type of the command.</value>
        public override CommandType CommandType
        {
            get
            {
                return m_saveCommand.Type;
            }
        }

        /// <summary>
        /// Gets the SaveCommand.
        /// </summary>
        /// <value>The SaveCommand.</value>
        public SaveCommand SaveCommand
        {
            get { return m_saveCommand; }
        }

        public IdleRunnableState IdlyRunnable { get; protected set; }

        public UICommand(SaveCommand saveCommand, CommandGroup simpleStrategy)
        {
            m_saveCommand = saveCommand;
            m_strategy = simpleStrategy;

            // A stored error message is turned back into an Exception, so a reloaded command
            // reports its earlier failure before it runs again.
            this.lastError = (saveCommand == null || saveCommand.Error == null) ? null :
                              new Exception(m_saveCommand.Error);
        }



        public string CommandKey
        {
            get
            {
                // The key is computed once from CommandRunner and cached. Setting it to null or
                // empty makes the next read compute it again.
                if (string.IsNullOrEmpty(m_commandKey))
                {
                    m_commandKey = CommandRunner.GetCommandKey(this);
                }
                return m_commandKey;
            }
            set { m_commandKey = value; }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        protected override void RunInternal()
        {
            try
            {
                // Clears the previous run's error so that a retry does not report a stale failure.
                this.lastError = null;
                Source = SaveObject.ResolveObject(m_saveCommand.Source, m_saveCommand.Size);
                // The destination is cast to FolderItem, so a destination that resolves to
                // anything other than a folder becomes null.
                Destination = SaveObject.ResolveObject(m_saveCommand.Destination) as FolderItem;

                var factory = GetFactory(m_saveCommand, Source, Destination);

                var parameters = GetParameters(m_saveCommand);
                m_command = factory.GetCommand(Source, Destination, m_saveCommand.Type, parameters);
                // Decorate may return a different object, so every later setting is applied to the
                // decorated command.
                m_command = m_command.Decorate();
                m_command.CommandKey = CommandKey;
                m_command.Headers = SaveCommand.ToDictionary(m_saveCommand.Headers);

                if (m_command.ReadCommandHeaders != null)
                {
                    m_command.ReadCommandHeaders.SetKeepHeadersType(m_saveCommand.KeepHeadersType);
                }
                // Only upload commands receive the stored UploadID, IV and KeyV2 values.
                if (m_command is UploadCommand uploadCommand)
                {
                    uploadCommand.UploadID = m_saveCommand.UploadID;
                    uploadCommand.IV = m_saveCommand.IV;
                    uploadCommand.KeyV2 = m_saveCommand.KeyV2;
                }
                // Raising inner progress through OnProgress lets listeners on this wrapper follow
                // the real work.
                m_command.Progress += new EventHandler<ProgressEventArgs>(m_command_Progress);

                // The strategy is set only on commands derived from CommandBase; other ICommand2
                // implementations run without it.
                if (m_command is CommandBase)
                {
                    ((CommandBase)m_command).Strategy = m_strategy;
                }

                this.m_command.Run();
            }
            catch (Exception e)
            {
                // Every failure, including resolve and factory errors, is stored instead of
                // rethrown, so callers must check LastError.
                this.lastError = e;
            }
        }

        void m_command_Progress(object sender, ProgressEventArgs e)
        {
            this.OnProgress(e);
        }

        private static object GetParameters(SaveCommand command)
        {
            object parameters = null;
            // Only SetACL, FileGroupStats, FileGroupSearch and Move carry parameters; every other
            // type gets null.
            switch (command.Type)
            {
                case CommandType.SetACL:
                    parameters = command.ACL;
                    break;

                case CommandType.FileGroupStats:
                case CommandType.FileGroupSearch:
                case CommandType.Move:
                    parameters = SaveCommand.ToArray(command.Parameters);
                    break;
            }

            return parameters;

        }

        private static CommandFactory GetFactory(SaveCommand command, CloudItem source, CloudItem destination)
        {
            return OptionsFactory.Factory.GetCommandFactory(command.Type, source, destination);
        }

        /// <summary>
        /// Gets or sets the last error that occurred.
        /// </summary>
        /// <value>the last error that occurred, or <c>null</c> if there
        /// isn't an error.</value>
        public override Exception LastError
        {
            get
            {
                // An error from the inner command takes precedence over the wrapper's own field.
                if (m_command != null && m_command.LastError != null)
                {
                    return m_command.LastError;
                }

                return this.lastError;
            }
            set
            {
                this.lastError = value;
                // The message is copied into the SaveCommand so it is stored with it. Clearing the
                // error stores an empty string, not null.
                m_saveCommand.Error = (this.lastError == null) ? "" : value.Message;
            }
        }


        public override void SetHeaders(object parameters)
        {
            // Headers set before the first run are dropped, because no inner command exists yet.
            if (m_command != null)
            {
                m_command.SetHeaders(parameters);
            }

        }

        public override long CommandBytes
        {
            // Reports 0 bytes until an inner command exists.
            get { return (m_command != null) ? m_command.CommandBytes : 0; }
        }


        public override bool SupportInProgress
        {
            get { return m_command != null && m_command.SupportInProgress; }
        }

        /// <summary>
        /// Gets the size of the operation.
        /// </summary>
        /// <value>The size of the operation.</value>
        public override long Size
        {
            get
            {
                // Size comes from the stored record, so it is available before the command runs.
                return m_saveCommand.Size;
            }
        }

        public override string SourceToString()
        {
            if (m_saveCommand.Source != null)
            {
                // A missing source or path yields an empty string rather than null.
                return m_saveCommand.Source.Path ?? string.Empty;
            }
            return string.Empty;
        }

        public override string DestinationToString()
        {
            if (m_saveCommand.Destination != null)
                return (m_saveCommand.Destination.Path ?? string.Empty);
            return string.Empty;
        }

        public override string ObjectToString()
        {
            return (m_saveCommand.Source != null) ? m_saveCommand.Source.Name : string.Empty;
        }

        /// <summary>
        /// Is this a file or folder command
        /// </summary>
        public override bool IsFile
        {
            // Returns false when there is no stored source.
            get { return m_saveCommand.Source != null && m_saveCommand.Source.IsFile; }
        }

        /// <summary>
        /// Number of queue parameters
        /// </summary>
        public override int ParametersCount
        {
            get { return m_saveCommand.ParametersCount; }
        }
    }

}
