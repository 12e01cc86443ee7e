// Stand-in for the simulation host's SDK: the open project and its station, kept in memory: the
// station's components, controllers, attachments, IO connections and property bindings.
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public class Project : ProjectObject
    {
        public static Project ActiveProject { get; set; }

        /// <summary>The project's file, or null while it has none.</summary>
        public System.IO.FileInfo FileInfo { get; internal set; }

        /// <summary>Raised when the project is closed in the host.</summary>
        public event System.EventHandler Closed;

        /// <summary>Whether the project has changes not saved yet.</summary>
        public bool IsDirty { get; set; }

        /// <summary>The project's undo history.</summary>
        public static global::DRAVEVIO.Robotics.RobotStudio.Project.UndoContext UndoContext
        {
            get { return global::DRAVEVIO.Robotics.RobotStudio.Project.UndoContext.Instance; }
        }
    }

    public class Station : Project, IHasGraphicComponents, IHasIOConnections, IHasPropertyBindings
    {
        public Station()
        {
            GraphicComponents = new GraphicComponentCollection(this);
            Connections = new IOConnectionCollection(this);
            Bindings = new PropertyBindingCollection(this);
        }

        public static Station ActiveStation
        {
            get { return ActiveProject as Station; }
        }

        /// <summary>Raised while the station is saved, so add-ins can store their data in it, and after.</summary>
        public event System.EventHandler<SavingProjectEventArgs> Saving;

        public event System.EventHandler Saved;

        /// <summary>Saves the station; the stand-in keeps it in memory, so only the save events run.</summary>
        public void Save()
        {
            Saving?.Invoke(this, new SavingProjectEventArgs(FileInfo == null ? null : FileInfo.FullName));
            IsDirty = false;
            Saved?.Invoke(this, System.EventArgs.Empty);
        }

        public GraphicComponentCollection GraphicComponents { get; private set; }

        public IOConnectionCollection Connections { get; private set; }

        public PropertyBindingCollection Bindings { get; private set; }

        public RsIrc5ControllerCollection Irc5Controllers { get; private set; } = new RsIrc5ControllerCollection();

        public List<Attachment> Attachments { get; private set; } = new List<Attachment>();

        public List<Light> Lights { get; private set; } = new List<Light>();

        /// <summary>The component, light or controller with that unique id, or null.</summary>
        public ProjectObject GetObjectFromUniqueId(string uniqueId)
        {
            foreach (ProjectObject po in Find(GraphicComponents))
            {
                if (po.UniqueId == uniqueId)
                {
                    return po;
                }
            }
            return (ProjectObject)Lights.Find(l => l.UniqueId == uniqueId) ?? Irc5Controllers.Find(c => c.UniqueId == uniqueId);
        }

        private static IEnumerable<GraphicComponent> Find(GraphicComponentCollection components)
        {
            foreach (GraphicComponent gc in components)
            {
                yield return gc;
                IHasGraphicComponents owner = gc as IHasGraphicComponents;
                if (owner != null)
                {
                    foreach (GraphicComponent child in Find(owner.GraphicComponents))
                    {
                        yield return child;
                    }
                }
            }
        }
    }

    /// <summary>A child component attached to a parent object (for example a tool on a flange link).</summary>
    public class Attachment
    {
        public GraphicComponent AttachmentChild { get; set; }

        public ProjectObject AttachmentParent { get; set; }
    }
}
