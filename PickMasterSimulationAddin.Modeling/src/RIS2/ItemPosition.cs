/*
 * Describes one item's pose and extra values, keyed by Guid: location, rotation, level, tag and
 * five numbers, which Scene writes to XML. The public constructor sets the Id and starts with both
 * vectors initialised.
 */
using System;
using DRAVEVIO.Robotics.Math;

namespace PickMasterSimulationAddin.Modeling.RIS2
{
    public class ItemPosition
	{
		public Guid Id { get; set; }
		public Vector3 Location { get; set; }
		public Vector3 Rotation { get; set; }
		public Int32 Level { get; set; }
		public Int32 Tag { get; set; }
		public double Val1 { get; set; }
		public double Val2 { get; set; }
		public double Val3 { get; set; }
		public double Val4 { get; set; }
		public double Val5 { get; set; }

        private ItemPosition()
        {
            this.Location = new Vector3();
            this.Rotation = new Vector3();
        }

		public ItemPosition(Guid id):this()
		{
            this.Id = id;
		}
	}
}
