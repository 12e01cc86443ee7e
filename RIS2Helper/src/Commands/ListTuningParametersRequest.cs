using RIS2.Resource;

namespace RIS2.Commands
{
    /// <summary>   Request for listing the tuning parameters of a project. </summary>
    public class ListTuningParametersRequest : RIS2Request
    {
        private string projPath;
        /// <summary>   Gets the project path. </summary>
        ///
        /// <value> The project path. </value>
        public string ProjectPath
        {
            get {return projPath; }
        }

        /// <summary>
        /// Stores the path as given; null is not checked.
        /// </summary>
        public ListTuningParametersRequest(string projPath)
        {
            this.projPath = projPath;
        }            
    }

    /// <summary>
    /// Result holding the root of the tuning parameter tree; it stays null until the reply sets it.
    /// </summary>
    public class ListTuningParametersResult : RIS2Result
    {
        private TuningParameterNode node;
        public TuningParameterNode Node
        {
            get { return node; }
            set { node = value; }
        }

    }
}
