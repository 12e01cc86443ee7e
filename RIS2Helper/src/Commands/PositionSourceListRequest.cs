using System.Collections.Generic;
using RIS2.Resource;

namespace RIS2.Commands
{
    public class PositionSourceListRequest : RIS2Request
    {
        private string projectPath;
        public string ProjectPath
        {
            get { return projectPath; }
        }

        public PositionSourceListRequest(string projectPath)
        {
            this.projectPath = projectPath;
        }
    }

    public class PositionSourceListResult : RIS2Result
    {
        /// <summary>
        /// Created in the constructor, so Add, Clear and PosSourceList never see null.
        /// </summary>
        private List<PositionSource> posSourceList;

        public PositionSourceListResult()
        {
            posSourceList = new List<PositionSource>();
        }

        public void Add(PositionSource source)
        {
            posSourceList.Add(source);
        }

        public void Clear()
        {
            posSourceList.Clear();
        }

        /// <summary>
        /// Copies into a fresh array on each call; because PositionSource is a struct, edits to the
        /// returned elements do not reach the stored list.
        /// </summary>
        public PositionSource[] PosSourceList
        {
            get 
            {
                PositionSource[] toReturn = new PositionSource[posSourceList.Count];
                for (int i = 0; i < posSourceList.Count; i++)
                {
                    toReturn[i] = posSourceList[i];
                }
                return toReturn; 
            }
        }



    }
}
