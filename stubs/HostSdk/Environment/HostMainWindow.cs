// Stand-in for the simulation host's UI: its main window, in plain WinForms. The ribbon tabs are
// tool strips (buttons, popups, galleries, combo boxes), tool windows dock at their side and are
// tabbed there, document windows are tabs in the middle, the 3D view is a blank panel and the
// output window lists the Logger's messages. A timer keeps the window in step with the ribbon
// and window lists, asks each visible command whether it is enabled, and runs what is queued on
// the UI thread's WPF dispatcher, as the host's message loop does.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Threading;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;

namespace DRAVEVIO.Robotics.RobotStudio.Environment
{
    public class HostMainWindow : Form
    {
        private readonly TabControl _ribbon = new TabControl();
        private readonly Dictionary<DockStyle, TabControl> _areas = new Dictionary<DockStyle, TabControl>();
        private readonly Dictionary<DockStyle, Splitter> _splitters = new Dictionary<DockStyle, Splitter>();
        private readonly Dictionary<Window, TabPage> _pages = new Dictionary<Window, TabPage>();
        private readonly Dictionary<RibbonTab, TabPage> _tabPages = new Dictionary<RibbonTab, TabPage>();
        private readonly ListBox _output = new ListBox();
        private readonly TreeView _layout = new TreeView();
        private readonly Timer _timer = new Timer();
        private int _shownVersion = -1;
        private int _shownMessages;
        private string _shownLayout;
        private Window _shownActiveWindow;
        private bool _syncing;

        public HostMainWindow()
        {
            Text = "Host";
            Size = new Size(1280, 800);

            // Dock order: the last added control docks first, so the ribbon sits on top of all.
            TabControl documents = AddArea(DockStyle.Fill, 0);
            TabControl right = AddArea(DockStyle.Right, 320);
            TabControl left = AddArea(DockStyle.Left, 280);
            TabControl bottom = AddArea(DockStyle.Bottom, 150);
            _ribbon.Dock = DockStyle.Top;
            _ribbon.Height = 110;
            _ribbon.SelectedIndexChanged += Ribbon_SelectedIndexChanged;
            Controls.Add(_ribbon);

            ContextMenuStrip documentMenu = new ContextMenuStrip();
            documentMenu.Items.Add("Close", null, (s, e) => CloseSelected(documents));
            documents.ContextMenuStrip = documentMenu;
            foreach (TabControl area in new[] { left, right, bottom })
            {
                TabControl side = area;
                ContextMenuStrip menu = new ContextMenuStrip();
                menu.Items.Add("Close", null, (s, e) => HideSelected(side));
                side.ContextMenuStrip = menu;
            }

            // The host's own windows: the main 3D view, the layout browser and the output window.
            GraphicControl view = GraphicControl.GraphicControls[0];
            view.Dock = DockStyle.Fill;
            UIEnvironment.Windows.Add(new DocumentWindow("GraphicView", view, "View1"));
            _layout.Dock = DockStyle.Fill;
            UIEnvironment.Windows.AddDocked(new ToolWindow("ObjectBrowser", _layout, "Layout"), DockStyle.Left);
            _output.Dock = DockStyle.Fill;
            _output.HorizontalScrollbar = true;
            UIEnvironment.Windows.AddDocked(new ToolWindow("OutputWindow", _output, "Output"), DockStyle.Bottom);

            UIEnvironment.MainWindow = this;
            _timer.Interval = 250;
            _timer.Tick += (s, e) => { RunDispatcherQueue(); Synchronize(); };
            Synchronize();
            _timer.Start();
        }

        /// <summary>The output window's lines, oldest first.</summary>
        public IList<string> OutputLines
        {
            get
            {
                List<string> lines = new List<string>();
                foreach (object item in _output.Items)
                {
                    lines.Add(item.ToString());
                }
                return lines;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _timer.Stop();
            if (UIEnvironment.MainWindow == this)
            {
                UIEnvironment.MainWindow = null;
            }
            base.OnFormClosed(e);
        }

        private TabControl AddArea(DockStyle side, int size)
        {
            TabControl area = new TabControl { Dock = side };
            if (side == DockStyle.Left || side == DockStyle.Right)
            {
                area.Width = size;
            }
            else if (side == DockStyle.Bottom)
            {
                area.Height = size;
            }
            Controls.Add(area);
            _areas[side] = area;
            if (side != DockStyle.Fill)
            {
                Splitter splitter = new Splitter { Dock = side };
                Controls.Add(splitter);
                _splitters[side] = splitter;
            }
            return area;
        }

        /// <summary>Runs the work queued on this thread's WPF dispatcher, up to a last item queued now.</summary>
        private static void RunDispatcherQueue()
        {
            DispatcherFrame frame = new DispatcherFrame();
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
            Dispatcher.PushFrame(frame);
        }

        /// <summary>Brings the window up to date with the host's lists; the timer calls it.</summary>
        public void Synchronize()
        {
            if (_syncing)
            {
                return;
            }
            _syncing = true;
            try
            {
                if (_shownVersion != UIEnvironment.LayoutVersion)
                {
                    _shownVersion = UIEnvironment.LayoutVersion;
                    SynchronizeRibbon();
                    SynchronizeWindows();
                }
                UpdateCommands();
                UpdateOutput();
                UpdateLayoutBrowser();
            }
            finally
            {
                _syncing = false;
            }
        }

        #region Ribbon

        private void SynchronizeRibbon()
        {
            _ribbon.SuspendLayout();
            List<TabPage> pages = new List<TabPage>();
            foreach (RibbonTab tab in UIEnvironment.RibbonTabs)
            {
                if (!tab.Visible)
                {
                    continue;
                }
                TabPage page;
                if (!_tabPages.TryGetValue(tab, out page))
                {
                    page = new TabPage { Tag = tab };
                    _tabPages[tab] = page;
                }
                page.Text = tab.Caption;
                page.Controls.Clear();
                page.Controls.Add(CreateToolStrip(tab));
                pages.Add(page);
            }
            SetPages(_ribbon, pages);
            TabPage active;
            if (_tabPages.TryGetValue(UIEnvironment.ActiveRibbonTab, out active) && _ribbon.TabPages.Contains(active))
            {
                _ribbon.SelectedTab = active;
            }
            _ribbon.ResumeLayout();
        }

        private void Ribbon_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_syncing || _ribbon.SelectedTab == null)
            {
                return;
            }
            UIEnvironment.ActiveRibbonTab = (RibbonTab)_ribbon.SelectedTab.Tag;
            Synchronize();
        }

        private ToolStrip CreateToolStrip(RibbonTab tab)
        {
            ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, LayoutStyle = ToolStripLayoutStyle.Flow };
            foreach (RibbonGroup group in tab.Groups)
            {
                if (strip.Items.Count > 0)
                {
                    strip.Items.Add(new ToolStripSeparator());
                }
                strip.Items.Add(new ToolStripLabel(group.Caption) { ForeColor = SystemColors.GrayText });
                foreach (CommandBarControl control in group.Controls)
                {
                    strip.Items.Add(CreateStripItem(control));
                }
            }
            return strip;
        }

        private ToolStripItem CreateStripItem(CommandBarControl control)
        {
            CommandBarButton button = control as CommandBarButton;
            if (button != null)
            {
                ToolStripButton item = new ToolStripButton(button.Caption, button.LargeImage ?? button.Image) { Tag = button };
                item.Click += (s, e) => button.Execute();
                return item;
            }
            CommandBarGalleryPopup gallery = control as CommandBarGalleryPopup;
            if (gallery != null)
            {
                ToolStripDropDownItem item;
                if (gallery.ClickButton != null)
                {
                    ToolStripSplitButton split = new ToolStripSplitButton(gallery.Caption, gallery.Image);
                    split.ButtonClick += (s, e) => gallery.ClickButton.Execute();
                    item = split;
                }
                else
                {
                    item = new ToolStripDropDownButton(gallery.Caption, gallery.Image);
                }
                item.DropDownItems.Add(EmptyGalleryItem());
                item.DropDownOpening += (s, e) => FillGallery(item, gallery);
                item.ToolTipText = gallery.HelpText;
                return item;
            }
            CommandBarPopup popup = control as CommandBarPopup;
            if (popup != null)
            {
                ToolStripDropDownButton item = new ToolStripDropDownButton(popup.Caption, popup.Image) { ToolTipText = popup.HelpText };
                foreach (CommandBarControl child in popup.Controls)
                {
                    item.DropDownItems.Add(CreateMenuItem(child));
                }
                item.DropDownOpening += (s, e) => UpdateItems(item.DropDownItems);
                return item;
            }
            CommandBarComboBox comboBox = control as CommandBarComboBox;
            if (comboBox != null)
            {
                ToolStripComboBox item = new ToolStripComboBox { ToolTipText = comboBox.HelpText };
                item.Items.AddRange(comboBox.Items.ToArray());
                return item;
            }
            return new ToolStripLabel(control.Caption);
        }

        private ToolStripItem CreateMenuItem(CommandBarControl control)
        {
            CommandBarButton button = control as CommandBarButton;
            if (button != null)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(button.Caption, button.Image ?? button.LargeImage) { Tag = button };
                item.Click += (s, e) => button.Execute();
                return item;
            }
            CommandBarGalleryPopup gallery = control as CommandBarGalleryPopup;
            if (gallery != null)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(gallery.Caption, gallery.Image) { ToolTipText = gallery.HelpText };
                item.DropDownItems.Add(EmptyGalleryItem());
                item.DropDownOpening += (s, e) => FillGallery(item, gallery);
                return item;
            }
            CommandBarPopup popup = control as CommandBarPopup;
            if (popup != null)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(popup.Caption, popup.Image) { ToolTipText = popup.HelpText };
                foreach (CommandBarControl child in popup.Controls)
                {
                    item.DropDownItems.Add(CreateMenuItem(child));
                }
                item.DropDownOpening += (s, e) => UpdateItems(item.DropDownItems);
                return item;
            }
            if (control is CommandBarHeader)
            {
                return new ToolStripLabel(control.Caption) { Font = new Font(SystemFonts.MenuFont, FontStyle.Bold) };
            }
            return CreateStripItem(control);
        }

        /// <summary>Asks the gallery for its content as it opens, then shows it as menu entries.</summary>
        private void FillGallery(ToolStripDropDownItem item, CommandBarGalleryPopup gallery)
        {
            gallery.RaiseUpdateContent();
            item.DropDownItems.Clear();
            foreach (CommandBarControl child in gallery.GalleryControls)
            {
                item.DropDownItems.Add(CreateMenuItem(child));
            }
            if (item.DropDownItems.Count == 0)
            {
                item.DropDownItems.Add(EmptyGalleryItem());
            }
            UpdateItems(item.DropDownItems);
        }

        /// <summary>Stands in a gallery until its content is asked for, so it can be opened.</summary>
        private static ToolStripItem EmptyGalleryItem()
        {
            return new ToolStripLabel("(empty)") { Enabled = false };
        }

        private void UpdateCommands()
        {
            TabPage page = _ribbon.SelectedTab;
            if (page != null && page.Controls.Count > 0)
            {
                UpdateItems(((ToolStrip)page.Controls[0]).Items);
            }
        }

        /// <summary>Asks each button whether it is enabled, and why not when it is disabled.</summary>
        private static void UpdateItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                CommandBarButton button = item.Tag as CommandBarButton;
                if (button == null)
                {
                    continue;
                }
                bool enabled;
                try
                {
                    enabled = button.QueryEnabled();
                }
                catch (Exception ex)
                {
                    enabled = false;
                    System.Diagnostics.Debug.WriteLine(ex);
                }
                item.Enabled = enabled;
                item.ToolTipText = enabled ? button.HelpText : UIEnvironment.GetDisabledReason(button, false) ?? button.HelpText;
            }
        }

        #endregion

        #region Windows

        private void SynchronizeWindows()
        {
            RibbonTab activeTab = UIEnvironment.ActiveRibbonTab;
            Dictionary<DockStyle, List<TabPage>> shown = new Dictionary<DockStyle, List<TabPage>>();
            foreach (DockStyle side in _areas.Keys)
            {
                shown[side] = new List<TabPage>();
            }
            foreach (Window window in UIEnvironment.Windows)
            {
                if (!window.Visible || !window.IsShownOnTab(activeTab))
                {
                    continue;
                }
                TabPage page;
                if (!_pages.TryGetValue(window, out page))
                {
                    page = new TabPage { Tag = window };
                    _pages[window] = page;
                }
                page.Text = window.Caption;
                Control content = window.Control;
                if (page.Controls.Count != 1 || page.Controls[0] != content)
                {
                    page.Controls.Clear();
                    if (content != null)
                    {
                        content.Dock = DockStyle.Fill;
                        page.Controls.Add(content);
                    }
                }
                DockStyle area = _areas.ContainsKey(window.Side) ? window.Side : DockStyle.Fill;
                shown[area].Add(page);
            }
            foreach (KeyValuePair<DockStyle, TabControl> area in _areas)
            {
                SetPages(area.Value, shown[area.Key]);
                if (area.Key != DockStyle.Fill)
                {
                    area.Value.Visible = area.Value.TabPages.Count > 0;
                    _splitters[area.Key].Visible = area.Value.Visible;
                }
            }
            // Pages of windows that are gone give their control back, so it is not disposed with them.
            foreach (KeyValuePair<Window, TabPage> entry in new List<KeyValuePair<Window, TabPage>>(_pages))
            {
                if (!UIEnvironment.Windows.Contains(entry.Key))
                {
                    entry.Value.Controls.Clear();
                    _pages.Remove(entry.Key);
                }
            }
            Window active = Window.ActiveWindow;
            if (active != _shownActiveWindow)
            {
                _shownActiveWindow = active;
                TabPage page;
                if (active != null && _pages.TryGetValue(active, out page) && page.Parent is TabControl)
                {
                    ((TabControl)page.Parent).SelectedTab = page;
                }
            }
        }

        /// <summary>Makes the tab control hold exactly these pages, in this order.</summary>
        private static void SetPages(TabControl control, List<TabPage> pages)
        {
            bool same = control.TabPages.Count == pages.Count;
            for (int i = 0; same && i < pages.Count; i++)
            {
                same = control.TabPages[i] == pages[i];
            }
            if (same)
            {
                return;
            }
            // Page by page: a tab control emptied while it holds the focus fails on its next Enter.
            TabPage selected = control.SelectedTab;
            if (selected != null && !pages.Contains(selected))
            {
                // A selected page that is removed leaves the next one selected but hidden (Mono): select a staying one first.
                int at = control.TabPages.IndexOf(selected);
                selected = null;
                for (int i = 0; i < control.TabPages.Count; i++)
                {
                    if (pages.Contains(control.TabPages[i]))
                    {
                        selected = control.TabPages[i];
                        if (i > at)
                        {
                            break;
                        }
                    }
                }
                if (selected != null)
                {
                    control.SelectedTab = selected;
                }
            }
            for (int i = control.TabPages.Count - 1; i >= 0; i--)
            {
                if (!pages.Contains(control.TabPages[i]))
                {
                    control.TabPages.RemoveAt(i);
                }
            }
            for (int i = 0; i < pages.Count; i++)
            {
                if (i >= control.TabPages.Count || control.TabPages[i] != pages[i])
                {
                    control.TabPages.Remove(pages[i]);
                    control.TabPages.Insert(i, pages[i]);
                }
            }
            if (selected != null)
            {
                control.SelectedTab = selected;
            }
        }

        private static void CloseSelected(TabControl area)
        {
            Window window = area.SelectedTab == null ? null : area.SelectedTab.Tag as Window;
            if (window != null && window.Id != "GraphicView")
            {
                window.Close();
            }
        }

        private static void HideSelected(TabControl area)
        {
            Window window = area.SelectedTab == null ? null : area.SelectedTab.Tag as Window;
            if (window != null)
            {
                window.Visible = false;
            }
        }

        #endregion

        #region Output and layout browser

        private void UpdateOutput()
        {
            IList<LogMessage> messages = Logger.Messages;
            if (messages.Count == _shownMessages)
            {
                return;
            }
            for (int i = _shownMessages; i < messages.Count; i++)
            {
                _output.Items.Add(messages[i].ToString());
            }
            _shownMessages = messages.Count;
            _output.TopIndex = System.Math.Max(0, _output.Items.Count - 1);
        }

        /// <summary>Lists the station's components and controllers when they change.</summary>
        private void UpdateLayoutBrowser()
        {
            Station station = Station.ActiveStation;
            List<string> names = new List<string>();
            if (station != null)
            {
                names.Add(station.Name);
                foreach (GraphicComponent component in station.GraphicComponents)
                {
                    names.Add(component.Name);
                }
                foreach (RsIrc5Controller controller in station.Irc5Controllers)
                {
                    names.Add(controller.Name);
                    foreach (RsTask task in controller.Tasks)
                    {
                        names.Add(task.Name);
                    }
                }
            }
            string layout = string.Join("\n", names);
            if (layout == _shownLayout)
            {
                return;
            }
            _shownLayout = layout;
            _layout.BeginUpdate();
            _layout.Nodes.Clear();
            if (station != null)
            {
                TreeNode root = _layout.Nodes.Add(station.Name);
                foreach (GraphicComponent component in station.GraphicComponents)
                {
                    root.Nodes.Add(component.Name);
                }
                foreach (RsIrc5Controller controller in station.Irc5Controllers)
                {
                    TreeNode node = root.Nodes.Add(controller.Name);
                    foreach (RsTask task in controller.Tasks)
                    {
                        node.Nodes.Add(task.Name);
                    }
                }
                root.ExpandAll();
            }
            _layout.EndUpdate();
        }

        #endregion
    }
}
