// Stand-in for the simulation host's UI: the ribbon. A ribbon tab holds groups of command bar
// controls; the host's main window (HostMainWindow) shows each tab as a tool strip.
using System.Collections;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.RobotStudio.Environment
{
    /// <summary>The sizes a control may take in its group, from the roomiest to the most compact.</summary>
    public enum RibbonControlLayout
    {
        Large,
        Medium,
        Small,
        DropDown
    }

    public class RibbonTab
    {
        private bool _visible = true;

        public RibbonTab(string id, string caption)
        {
            Id = id;
            Caption = caption;
            Groups = new RibbonGroupCollection();
            GroupCompactingOrder = new List<RibbonGroup>();
        }

        public string Id { get; private set; }

        public string Caption { get; set; }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; UIEnvironment.OnLayoutChanged(); }
        }

        public RibbonGroupCollection Groups { get; private set; }

        /// <summary>The order in which groups are made compact when the ribbon runs short of width.</summary>
        public List<RibbonGroup> GroupCompactingOrder { get; private set; }

        public override string ToString()
        {
            return Caption;
        }
    }

    public class RibbonGroup
    {
        private readonly Dictionary<CommandBarControl, RibbonControlLayout[]> _layouts =
            new Dictionary<CommandBarControl, RibbonControlLayout[]>();

        public RibbonGroup(string id, string caption)
        {
            Id = id;
            Caption = caption;
            Controls = new CommandBarControlCollection();
        }

        public string Id { get; private set; }

        public string Caption { get; set; }

        public CommandBarControlCollection Controls { get; private set; }

        /// <summary>Keeps the sizes the control may take; the host's tool strips show every control alike.</summary>
        public void SetControlLayout(CommandBarControl control, RibbonControlLayout[] layouts)
        {
            _layouts[control] = layouts;
        }
    }

    /// <summary>A list that tells the host's main window when it changes.</summary>
    public class HostList<T> : IEnumerable<T>
    {
        private readonly List<T> _items = new List<T>();

        public int Count
        {
            get { return _items.Count; }
        }

        public T this[int index]
        {
            get { return _items[index]; }
        }

        public void Add(T item)
        {
            _items.Add(item);
            UIEnvironment.OnLayoutChanged();
        }

        public void Insert(int index, T item)
        {
            _items.Insert(index, item);
            UIEnvironment.OnLayoutChanged();
        }

        public bool Remove(T item)
        {
            bool removed = _items.Remove(item);
            UIEnvironment.OnLayoutChanged();
            return removed;
        }

        public bool Contains(T item)
        {
            return _items.Contains(item);
        }

        public int IndexOf(T item)
        {
            return _items.IndexOf(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class RibbonTabCollection : HostList<RibbonTab>
    {
        /// <summary>The tab with this id, or null.</summary>
        public RibbonTab this[string id]
        {
            get
            {
                foreach (RibbonTab tab in this)
                {
                    if (tab.Id == id)
                    {
                        return tab;
                    }
                }
                return null;
            }
        }
    }

    public class RibbonGroupCollection : HostList<RibbonGroup>
    {
    }

    public class CommandBarControlCollection : HostList<CommandBarControl>
    {
    }
}
