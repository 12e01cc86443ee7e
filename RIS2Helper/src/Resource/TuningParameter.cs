/*
 * Defines the value types for a tuning parameter tree. A node has a type, a name, optional child
 * nodes and optional parameters, and each parameter has a path, a data type and limits. Nodes keep
 * their children and parameters in IList fields, and the List-typed properties read and write
 * those same fields.
 */
using System.Collections.Generic;

namespace RIS2.Resource
{
    /// <summary>
    /// ListTuningParameters writes these member names into each parameter's DataType element.
    /// </summary>
    public enum DataType { Float, Integer, Boolean, String } 

    /// <summary>
    /// Provides data structure for Tuning Parameter
    /// </summary>
    public struct TuningParameter
    {
        private string path;
        private DataType dataType;
        private Limit limit;

        /// <summary>
        /// Tuning parameter path.
        /// </summary>
        public string Path
        {
            set { path = value; }
            get { return path; }
        }

        /// <summary>
        /// Tuning parameter data type.
        /// </summary>
        public DataType DataType
        {
            set { dataType = value; }
            get { return dataType; }
        }

        /// <summary>
        /// Tuning parameter value limits.
        /// </summary>
        public Limit Limit
        {
            set { limit = value; }
            get { return limit; }
        }
    }

    public enum TuningParameterNodeType { Project, Robot, Controller, Camera, WorkArea, Item }

    /// <summary>
    /// As a struct, a node is copied on assignment and in foreach. Its list fields are references,
    /// though, so all copies share the same child and parameter lists.
    /// </summary>
    public struct TuningParameterNode
    {
        private TuningParameterNodeType nodeType;
        private string name;
        private IList<TuningParameterNode> childNodes;
        private IList<TuningParameter> parameters;

        public TuningParameterNodeType NodeType
        {
            set { nodeType = value; }
            get { return nodeType; }
        }

        public string Name
        {
            set { name = value; }
            get { return name; }
        }

        public IList<TuningParameterNode> ChildNodes
        {
            set { childNodes = value; }
            get { return childNodes; }
        }

        public List<TuningParameterNode> ChildNodesList
        {
            // The given List is stored as the IList field itself, so later changes to that list
            // also show through ChildNodes.
            set { childNodes = value; }
            get 
            {
                // Each read builds a new list, so changes to the returned list never reach the
                // node. A null field gives an empty list here, while ChildNodes returns null.
                List<TuningParameterNode> list = new List<TuningParameterNode>();
                if(childNodes != null)
                    foreach (TuningParameterNode node in childNodes)
                    {
                        list.Add(node);
                    }
                return list; 
            }
        }

        public IList<TuningParameter> Parameters
        {
            set { parameters = value; }
            get { return parameters; }
        }

        public List<TuningParameter> ParametersList
        {
            // Like ChildNodesList, this stores the List itself, and the getter below returns a
            // fresh copy, or an empty list when parameters is null.
            set { parameters = value; }
            get
            {
                List<TuningParameter> list = new List<TuningParameter>();
                if(parameters != null)
                    foreach (TuningParameter parameter in parameters)
                    {
                        list.Add(parameter);
                    }
                return list;
            }
        }
    }
}
