/*
 * Names an item and identifies it by a Guid; both are set through the public constructor.
 */
using System;
using PickMasterSimulationAddin.Modeling;

namespace PickMasterSimulationAddin.Modeling.RIS2
{
    public class Item
	{
		public Guid Id { get; set; }
		public string Name { get; set; }

        private Item() { }

		public Item(string name, Guid id) : this()
		{
			this.Name = name;
			this.Id = id;
		}
	}
}
