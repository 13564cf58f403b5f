using System;
using Inventor;

namespace Autodesk.InventorAddins.Common
{
    /// <summary>
    /// Base of every Framework command. The command's factory creates one instance per button
    /// click, sets its manager and arguments, and calls <see cref="Start"/>: a plain command
    /// executes and terminates at once, an interactive one stays active until it terminates.
    /// </summary>
    public abstract class FwCommand
    {
        /// <param name="isTxnCommand">Whether the command is registered as a transaction-enabled
        /// command, whose work runs inside one host transaction.</param>
        protected FwCommand(bool isTxnCommand)
        {
            IsTxnCommand = isTxnCommand;
        }

        public bool IsTxnCommand { get; private set; }

        public bool IsInteractive { get; protected set; }

        /// <summary>
        /// The command's id: the name of its type, which its button and resources are keyed by.
        /// </summary>
        public string CommandId => GetType().Name;

        public FwCommandMgr CommandManager { get; internal set; }

        /// <summary>
        /// The id of the request that the command's execution runs through the request manager.
        /// </summary>
        protected virtual string RequestId => null;

        /// <summary>
        /// The context the button click passed on.
        /// </summary>
        protected internal NameValueMap CmdArgs { get; internal set; }

        /// <summary>
        /// The failure of the last execution, or null when it succeeded.
        /// </summary>
        public Exception CommandExecutionException { get; protected set; }

        public bool Start()
        {
            CommandManager.CommandStarting(this);
            if (!OnStart())
            {
                Terminate();
                return false;
            }
            // A plain command does its work at once; an interactive one executes from its OK.
            if (!IsInteractive)
            {
                Execute();
                Terminate();
            }
            return true;
        }

        public void Execute()
        {
            CommandExecutionException = null;
            try
            {
                OnExecute();
            }
            catch (FwCmdCanceledException)
            {
            }
            catch (Exception ex)
            {
                // The request manager has already aborted the transaction of a failed request.
                CommandExecutionException = ex;
                LogFile.Log(ex.ToString());
            }
        }

        public void Terminate()
        {
            OnTerminate();
            CommandManager.CommandTerminated(this);
        }

        /// <summary>
        /// Ends the command from outside, when another command starts or the add-in unloads.
        /// </summary>
        internal virtual void Stop()
        {
            Terminate();
        }

        protected void ShowHelp()
        {
            CommandManager.AddinServer.ShowHelp(CommandId);
        }

        protected virtual bool OnStart()
        {
            return true;
        }

        protected abstract void OnExecute();

        protected virtual void OnTerminate()
        {
        }
    }

    public class FwCmdBtnPressedChangedEventArgs : EventArgs
    {
        public FwCmdBtnPressedChangedEventArgs(bool pressed)
        {
            Pressed = pressed;
        }

        public bool Pressed { get; private set; }
    }
}
