/*
 * Carries one access call. AccessRequest holds a project path, a target path and a payload object,
 * and AccessResult holds the payload that comes back. Only the payloads can be set, so a request's
 * paths stay as they were given to the constructor.
 */
using RIS2.Resource;

namespace RIS2.Commands
{
    public class AccessRequest : RIS2Request
    {
        private string projPath;
        public string ProjectPath
        {
            get { return projPath; }
        }

        private string targetPath;
        public string TargetPath
        {
            get { return targetPath; }
        }

        private object data;
        public object Data
        {
            get { return data; }
            set { data = value; }
        }

        public AccessRequest(string projPath, string targetPath, object data)
        {
            this.projPath = projPath;
            this.targetPath = targetPath;
            this.data = data;
        }
    }

    public class AccessResult : RIS2Result
    {
        private object data;
        public object Data
        {
            get { return data; }
            set { data = value; }
        }
    }
}
