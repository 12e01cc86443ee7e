/*
 * Requests the projects with a given ProjectStatus; the result holds them as an array that stays
 * null until something sets Projects.
 */
using RIS2.Resource;

namespace RIS2.Commands
{
    public class ListProjectsRequest : RIS2Request
    {
        private ProjectStatus status;
        public ProjectStatus Status
        {
            get { return status; }
        }

        public ListProjectsRequest(ProjectStatus status)
        {
            this.status = status;
        }
    }

    public class ListProjectsResult : RIS2Result
    {
        private Project[] projects;
        public Project[] Projects
        {
            get { return projects; }
            set { projects = value; }
        }
    }
}
