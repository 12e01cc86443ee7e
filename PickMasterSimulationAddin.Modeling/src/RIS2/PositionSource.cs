/*
 * Holds the name and Guid that PMHelper.GetPositionSources reads from each PositionSource element
 * of a listpositionsources response.
 */
using System;

namespace PickMasterSimulationAddin.Modeling.RIS2
{
    public class PositionSource
    {
        public string Name { get; set; }
        public Guid Id { get; set; }
        private PositionSource()
        {
        }
        /// <summary>
        /// The id arrives already parsed, so malformed id text fails in the caller's Guid
        /// constructor.
        /// </summary>
        public PositionSource(string name, Guid id)
            : this()
        {
            this.Name = name;
            this.Id = id;
        }
    }
}
