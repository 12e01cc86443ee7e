/*
 * Plain data holders for items and item positions. Each takes its Guid through the public
 * constructor, and the private parameterless constructors are chained to set defaults.
 */
using System;
using DRAVEVIO.Robotics.Math;

namespace PickMasterSimulation.Modeling.RIS2
{
    public class Item
    {
        public Guid Id { get; set; }
        public string Name { get; set; }

        private Item()
        {
        }

        public Item(string name, Guid id)
            : this()
        {
            this.Name = name;
            this.Id = id;
        }
    }

    public class ItemPosition
    {
        public Guid Id { get; set; }

        public Vector3 Location { get; set; }
        public Vector3 Rotation { get; set; }
        public int Level { get; set; }
        public int Tag { get; set; }
        public double Val1 { get; set; }
        public double Val2 { get; set; }
        public double Val3 { get; set; }
        public double Val4 { get; set; }
        public double Val5 { get; set; }

        /// <summary>
        /// Starts Location and Rotation as new vectors before the public constructor sets Id.
        /// </summary>
        private ItemPosition()
        {
            this.Location = new Vector3();
            this.Rotation = new Vector3();
        }

        public ItemPosition(Guid id)
            : this()
        {
            this.Id = id;
        }
    }
}
