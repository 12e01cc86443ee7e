/*
 * Value pairing a position source's name with its id; copies made by assignment are independent.
 */
using System;

namespace RIS2.Resource
{
    public struct PositionSource
    {
        private string name;
        public string Name
        {
           get { return name; }
           set { name = value; }
        }

        private Guid posSrcId;
        public Guid PosSrcId
        {
            get { return posSrcId; }
            set { posSrcId = value; }
        }
    }
}
