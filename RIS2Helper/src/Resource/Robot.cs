using System;

namespace RIS2.Resource
{
    /// <summary>
    /// Provides data structure for robot object.
    /// </summary>
    public class Robot
    {
        /// <summary>
        /// The parameterless constructor leaves name null and guid as Guid.Empty, and ListProjects
        /// writes both as they stand.
        /// </summary>
        private string name;
        private Guid guid;

        /// <summary>
        /// Temporary constructor.
        /// </summary>
        public Robot()
        {}
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="guid">Robot GUID.</param>
        /// <param name="name">Robot name.</param>
        public Robot(Guid guid, string name)
        {
            this.guid = guid;
            this.name = name;
        }
        /// <summary>
        /// Gets or sets robot name.
        /// </summary>
        public string Name
        {
            set { name = value; }
            get { return name; }
        }
        /// <summary>
        /// Gets or sets robot GUID.
        /// </summary>
        public Guid Guid
        {
            set { guid = value; }
            get { return guid; }
        }
    }
}
