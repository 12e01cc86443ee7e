/*
 * Request to save the project at the given path; the path is fixed at construction.
 */
namespace RIS2.Commands
{
    public class SaveProjectRequest : RIS2Request
    {
        private string projPath;
        public string ProjectPath
        {
            get { return projPath; }
        }

        public SaveProjectRequest(string projPath)
        {
            this.projPath = projPath;
        }
    }
}
