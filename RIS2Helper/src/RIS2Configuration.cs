/*
 * Keeps the known projects keyed by project path and stores them as XML in one file. FromFile
 * loads or creates the configuration and records the file name. Each change through AddProject,
 * RemoveProject or RemoveAllProjects then writes the whole set back through Save.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using RIS2.Resource;
using RIS2Helper.Properties;

namespace RIS2
{
    public class RIS2Configuration
    {
        /// <summary>
        /// Keyed by ProjectPath, so two projects with the same path cannot both be kept.
        /// </summary>
        private IDictionary<string, Project> projects = new Dictionary<string, Project>();

        /// <summary>
        /// Adds the project.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <returns>false if this project is already in the list</returns>
        public bool AddProject(Project project)
        {
            // Starts true and turns false when the path is already present. The result is
            // therefore true for a new path and false when an existing entry was replaced.
            bool existed = true;
            if (projects.ContainsKey(project.ProjectPath))
            {
                projects.Remove(project.ProjectPath);
                existed = false;
            }

            projects.Add(project.ProjectPath, project);

            Save();

            return existed;
        }

        public void RemoveProject(string path)
        {
            if (projects.ContainsKey(path))
            {
                projects.Remove(path);
                Save();
            }
        }

        public void RemoveAllProjects()
        {
            projects.Clear();
            Save();
        }

        /// <summary>
        /// XmlSerializer writes and reads this property. The getter hands out a copy, so changing
        /// the array does not change the configuration.
        /// </summary>
        public Project[] Projects
        {
            get 
            { 
                Project[] toReturn = new Project[projects.Count];
                projects.Values.CopyTo(toReturn, 0);
                return toReturn;
            }

            set 
            {
                // Rebuilds the dictionary from the array. A repeated path throws ArgumentException
                // from Add, and unlike the other changes this setter does not save.
                projects = new Dictionary<string, Project>(value.GetLength(0));
                foreach (Project proj in value)
                {
                    projects.Add(proj.ProjectPath, proj);
                }
            }
        }

        /// <summary>
        /// Private, so XmlSerializer does not store it; FromFile sets it after loading.
        /// </summary>
        string fileName;

        internal static RIS2Configuration FromFile(string fileName)
        {
            RIS2Configuration config;
            // A missing file gives an empty configuration, and nothing is written until the first
            // change.
            if (File.Exists(fileName))
            {
                using (FileStream file = File.Open(fileName, FileMode.Open))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(RIS2Configuration));
                    config = (RIS2Configuration)serializer.Deserialize(file);
                }
            }
            else
            {
                config = new RIS2Configuration();
            }

            config.fileName = fileName;

            return config;
        }

        internal void Save()
        {
            try
            {
                // FileMode.Create replaces any existing file, so every save writes out the whole
                // configuration.
                using (FileStream file = File.Open(fileName, FileMode.Create))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(RIS2Configuration));
                    serializer.Serialize(file, this);
                }
            }
            catch (Exception Ex)
            {
                // Failures are shown to the user and not rethrown, so callers carry on as if the
                // save had succeeded.
                MessageBox.Show(Ex.Message, Resources.ERRM_INVALID_SAVE_CONF, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
