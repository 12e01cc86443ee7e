/*
 * Request naming a project path and a position source id, both fixed by the constructor and
 * read-only afterwards, with the timeout inherited from RIS2Request.
 */
using System;

namespace RIS2.Commands
{
    public class DetailedVisionRequest : RIS2Request
    {
        string projectPath;
        public string ProjectPath
        {
            get { return projectPath; }
        }

        Guid posSrcId;
        public Guid PosSrcId
        {
            get { return posSrcId; }
        }

        public DetailedVisionRequest(string projectPath, Guid posSrcId)
        {
            this.projectPath = projectPath;
            this.posSrcId = posSrcId;
        }
    }
}
