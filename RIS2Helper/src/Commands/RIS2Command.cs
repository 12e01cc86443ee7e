/*
 * Pairs a request with the result object to be filled, plus a fault flag and a fault reason.
 * PendingCommands sets the fault fields and uses the command itself as the lock it signals on.
 */
namespace RIS2.Commands
{
    public class RIS2Command
    {
        private bool hasThrownException = false;
        public bool HasThrownException
        {
            get { return hasThrownException; }
            set { hasThrownException = value; }
        }
        private string faultReason;
        public string FaultReason
        {
            get { return faultReason; }
            set { faultReason = value; }
        }

        private RIS2Request request;
        public RIS2Request Request
        {
            get { return request; }
        }

        private RIS2Result result;
        public RIS2Result Result
        {
            get { return result; }
            set { result = value; }
        }

        /// <summary>
        /// The result passed in is the empty object that later gets filled; it can also be replaced
        /// through Result.
        /// </summary>
        public RIS2Command(RIS2Request request, RIS2Result emptyResult)
        {
            this.request = request;
            this.result = emptyResult;
        }
    }
}
