using Inventor;

namespace Autodesk.InventorAddins.Common
{
    /// <summary>
    /// This class allows a Framework command to be registered as a transaction-
    /// enabled command and can automatically handle the starts and commits of
    /// a transaction. The constructor for this class sets a boolean value,
    /// IsTxnCommand, that tells the Framework that this command should be
    /// registered with Inventor as a Transaction-enabled AddIn command (as opposed
    /// to a non-transaction command). When registered as a transaction-enabled 
    /// command, Inventor will automatically handle the starts and commits of
    /// a transaction, and will automatically abort transactions of a call
    /// to this command results in an exception being thrown.
    /// </summary>
    /// <seealso cref="Autodesk.InventorAddins.Common.FwCommand"/>
    public abstract class FwTxnCommand: FwCommand
    {
        public FwTxnCommand()
            :base(true) //setting IsTransactionAddinCommand to true
        {}

        protected override void OnExecute()
        {
            // The work goes through the request manager with this command's request id and
            // arguments; the framework wraps the call in a transaction.
            CommandManager.RequestManager.Execute(RequestId, CmdArgs, false);

            //Do the "real work" if this method, not in your execute method.
            //This method will automatically manage transactions if transactions
            //are enabled.
        }
    }
}
