namespace RIS2.Resource
{
    /// <summary>
    /// Provides data structure for Service Variable.
    /// </summary>
    public struct ServiceVariable
    {
        /// <summary>
        /// Because this is a struct, a copy taken from an array or property does not change the
        /// original when its setters are called.
        /// </summary>
        private string name;
        /// <summary>
        /// The Limit field is not written by ListServiceVariables; only Name and Value are
        /// serialized.
        /// </summary>
        private float val;
        private Limit limit;

        /// <summary>
        /// Service variable name.
        /// </summary>
        public string Name
        {
            set { name = value; }
            get { return name; }
        }

        /// <summary>
        /// Service variable value.
        /// </summary>
        public float Value
        {
            set { val = value; }
            get { return val; }
        }

        /// <summary>
        /// Service variable limits.
        /// </summary>
        public Limit Limit
        {
            set { limit = value; }
            get { return limit; }
        }
    }
}
