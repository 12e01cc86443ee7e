// Stand-in for the simulation host's SDK: the open project and its station, kept in memory: the
// station's components, controllers, attachments, IO connections and property bindings.
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public class Project : ProjectObject
    {
        public static Project ActiveProject { get; set; }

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

        public GraphicComponentCollection GraphicComponents { get; private set; }

        public IOConnectionCollection Connections { get; private set; }

        public PropertyBindingCollection Bindings { get; private set; }

        public List<RsIrc5Controller> Irc5Controllers { get; private set; } = new List<RsIrc5Controller>();

        public List<Attachment> Attachments { get; private set; } = new List<Attachment>();
    }

    /// <summary>A child component attached to a parent object (for example a tool on a flange link).</summary>
    public class Attachment
    {
        public GraphicComponent AttachmentChild { get; set; }

        public ProjectObject AttachmentParent { get; set; }
    }
}
