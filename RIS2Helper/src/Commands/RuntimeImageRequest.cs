/*
 * Request naming a project path and a position source id, both fixed by the constructor and
 * read-only afterwards; the timeout comes from RIS2Request.
 */
using System;

namespace RIS2.Commands
{
    public class RuntimeImageRequest : RIS2Request
    {
        private string projectPath;
        public string ProjectPath
        {
            get { return projectPath; }
        }

        private Guid posSrcId;
        public Guid PosSrcId
        {
            get { return posSrcId; }
        }

        public RuntimeImageRequest(string projectPath, Guid posSrcId)
        {
            this.projectPath = projectPath;
            this.posSrcId = posSrcId;
        }
    }
}
