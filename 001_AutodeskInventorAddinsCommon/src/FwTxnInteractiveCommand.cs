using Inventor;

namespace Autodesk.InventorAddins.Common
{
    /// <summary>
    /// Interactive command whose execution is run through the request manager.
    /// </summary>
    public abstract class FwTxnInteractiveCommand: FwInteractiveCommand
    {
        #region Constructors
        /// <summary>
        /// Creates the interactive command.
        /// </summary>
        public FwTxnInteractiveCommand()
            : base()
        {}

        #endregion

        #region Protected methods

        /// <summary>
        /// This method gets called when this command is executed.
        /// </summary>
        protected override void OnExecute()
        {
            // Execution goes through the request manager like FwTxnCommand, but this class passes
            // no transaction flag to its base.
            CommandManager.RequestManager.Execute(RequestId, CmdArgs, false);

            //Do the "real work" if this method, not in your execute method.
            //This method will automatically manage transactions if transactions
            //are enabled.
        }
        #endregion
    }
}
