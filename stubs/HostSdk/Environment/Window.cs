// Stand-in for the simulation host's UI: its windows. Tool windows dock at a side of the main
// window, alone or tabbed with another tool window; document windows are tabs in the middle. The
// windows are plain data that the host's main window (HostMainWindow) shows, so they also work
// when no main window is open.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.RobotStudio.Environment
{
    public class Window
    {
        private static Window _activeWindow;
        private readonly Dictionary<string, bool> _tabVisibility = new Dictionary<string, bool>();
        private string _caption;
        private Control _control;
        private bool _visible = true;

        protected Window(string id, Control control, string caption)
        {
            Id = id;
            _control = control;
            _caption = caption;
        }

        public string Id { get; private set; }

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; UIEnvironment.OnLayoutChanged(); }
        }

        /// <summary>The control shown in the window.</summary>
        public Control Control
        {
            get { return _control; }
            set { _control = value; UIEnvironment.OnLayoutChanged(); }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value)
                {
                    return;
                }
                _visible = value;
                UIEnvironment.OnLayoutChanged();
                VisibleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler VisibleChanged;

        /// <summary>Raised by Close; setting Cancel keeps the window open.</summary>
        public event CancelEventHandler Closing;

        public object Tag { get; set; }

        public Size PreferredSize { get; set; }

        /// <summary>Whether the window shows on ribbon tabs not named in SetTabVisibility.</summary>
        public bool DefaultTabVisibility
        {
            get { return _defaultTabVisibility; }
            set { _defaultTabVisibility = value; UIEnvironment.OnLayoutChanged(); }
        }
        private bool _defaultTabVisibility = true;

        /// <summary>The window the user works in; setting it brings that window to the front.</summary>
        public static Window ActiveWindow
        {
            get { return _activeWindow; }
            set { _activeWindow = value; UIEnvironment.OnLayoutChanged(); }
        }

        /// <summary>Where the main window shows the window: a dock side, or Fill for documents.</summary>
        internal DockStyle Side { get; set; }

        public void SetTabVisibility(string tabId, bool visible)
        {
            _tabVisibility[tabId] = visible;
            UIEnvironment.OnLayoutChanged();
        }

        public void SetTabVisibility(RibbonTab tab, bool visible)
        {
            SetTabVisibility(tab.Id, visible);
        }

        /// <summary>Whether the window shows while the given ribbon tab is active.</summary>
        internal bool IsShownOnTab(RibbonTab tab)
        {
            bool visible;
            if (tab != null && _tabVisibility.TryGetValue(tab.Id, out visible))
            {
                return visible;
            }
            return DefaultTabVisibility;
        }

        /// <summary>Asks the Closing handlers, then takes the window out of the host.</summary>
        public void Close()
        {
            CancelEventArgs e = new CancelEventArgs();
            Closing?.Invoke(this, e);
            if (e.Cancel)
            {
                return;
            }
            if (UIEnvironment.Windows.Contains(this))
            {
                UIEnvironment.Windows.Remove(this);
            }
            if (_activeWindow == this)
            {
                _activeWindow = null;
            }
        }

        public void Dispose()
        {
            if (_control != null)
            {
                _control.Dispose();
            }
        }

        public override string ToString()
        {
            return Caption;
        }
    }

    public class ToolWindow : Window
    {
        public ToolWindow(string id, Control control, string caption) : base(id, control, caption)
        {
            Side = DockStyle.Left;
        }
    }

    public class DocumentWindow : Window
    {
        public DocumentWindow(string id, Control control, string caption) : base(id, control, caption)
        {
            Side = DockStyle.Fill;
        }
    }

    /// <summary>The windows open in the host, in the order they were added.</summary>
    public class WindowCollection : IEnumerable<Window>
    {
        private readonly List<Window> _items = new List<Window>();

        public int Count
        {
            get { return _items.Count; }
        }

        public Window this[int index]
        {
            get { return _items[index]; }
        }

        /// <summary>The window with this id, or null.</summary>
        public Window this[string id]
        {
            get { return _items.Find(w => w.Id == id); }
        }

        /// <summary>Adds a document window as a tab in front, or a tool window docked on the left.</summary>
        public void Add(Window window)
        {
            _items.Add(window);
            if (window is DocumentWindow)
            {
                Window.ActiveWindow = window;
            }
            UIEnvironment.OnLayoutChanged();
        }

        public void AddDocked(ToolWindow window, DockStyle side)
        {
            window.Side = side;
            Add(window);
        }

        /// <summary>Adds the window as a tab beside a tool window that is already docked.</summary>
        public void AddTabbed(ToolWindow window, ToolWindow existing)
        {
            if (!_items.Contains(existing))
            {
                throw new ArgumentException("The window is not in the host.", "existing");
            }
            window.Side = existing.Side;
            Add(window);
        }

        public bool Contains(Window window)
        {
            return window != null && _items.Contains(window);
        }

        public void Remove(Window window)
        {
            if (_items.Remove(window))
            {
                UIEnvironment.OnLayoutChanged();
            }
        }

        public IEnumerator<Window> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
