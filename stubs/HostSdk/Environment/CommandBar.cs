// Stand-in for the simulation host's UI: command bar controls (buttons, popups, galleries,
// headers, combo boxes) placed in ribbon groups and popups. The host asks each button whether it
// is enabled through UpdateCommandUI, and a click raises ExecuteCommand. Buttons are found again
// by id through CommandBarButton.FromID, which also gives the host's own commands.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DRAVEVIO.Robotics.RobotStudio.Environment
{
    /// <summary>When a popup is enabled: always, or only when the host has a station open.</summary>
    public enum CommandBarPopupEnableMode
    {
        Default,
        NoWorkspace
    }

    public enum GalleryTextPosition
    {
        Bottom,
        Right
    }

    public class ExecuteCommandEventArgs : EventArgs
    {
        public ExecuteCommandEventArgs(string id)
        {
            Id = id;
        }

        public string Id { get; private set; }
    }

    public class UpdateCommandUIEventArgs : EventArgs
    {
        public UpdateCommandUIEventArgs(string id, bool enabled)
        {
            Id = id;
            Enabled = enabled;
        }

        public string Id { get; private set; }

        public bool Enabled { get; set; }
    }

    /// <summary>Asked when the user points at a control; DisabledReason is shown for a disabled one.</summary>
    public class TrackCommandBarControlEventArgs : EventArgs
    {
        public TrackCommandBarControlEventArgs(string id, bool enabled)
        {
            Id = id;
            Enabled = enabled;
        }

        public string Id { get; private set; }

        public bool Enabled { get; private set; }

        public string DisabledReason { get; set; }
    }

    public abstract class CommandBarControl
    {
        protected CommandBarControl(string id, string caption)
        {
            Id = id;
            Caption = caption;
        }

        public string Id { get; private set; }

        public string Caption { get; set; }

        public Image Image { get; set; }

        public string HelpText { get; set; }

        public object Tag { get; set; }

        public override string ToString()
        {
            return Caption;
        }
    }

    public class CommandBarButton : CommandBarControl
    {
        private static readonly Dictionary<string, CommandBarButton> _buttons = new Dictionary<string, CommandBarButton>();

        public CommandBarButton(string id) : this(id, id)
        {
        }

        public CommandBarButton(string id, string caption) : base(id, caption)
        {
            lock (_buttons)
            {
                _buttons[id] = this;
            }
        }

        public Image LargeImage { get; set; }

        public string HelpId { get; set; }

        /// <summary>Whether the button is enabled before its UpdateCommandUI handlers are asked.</summary>
        public bool DefaultEnabled { get; set; }

        public event EventHandler<ExecuteCommandEventArgs> ExecuteCommand;

        public event EventHandler<UpdateCommandUIEventArgs> UpdateCommandUI;

        /// <summary>Runs the command as a click does.</summary>
        public void Execute()
        {
            ExecuteCommand?.Invoke(this, new ExecuteCommandEventArgs(Id));
        }

        /// <summary>Asks the UpdateCommandUI handlers whether the button is enabled now.</summary>
        internal bool QueryEnabled()
        {
            UpdateCommandUIEventArgs e = new UpdateCommandUIEventArgs(Id, DefaultEnabled);
            UpdateCommandUI?.Invoke(this, e);
            return e.Enabled;
        }

        /// <summary>The button last made with this id, or one of the host's own commands; else null.</summary>
        public static CommandBarButton FromID(string id)
        {
            HostCommands.EnsureCreated();
            lock (_buttons)
            {
                CommandBarButton button;
                return _buttons.TryGetValue(id, out button) ? button : null;
            }
        }
    }

    public class CommandBarPopup : CommandBarControl
    {
        public CommandBarPopup(string id, string caption) : base(id, caption)
        {
            Controls = new CommandBarControlCollection();
        }

        public CommandBarPopupEnableMode Enabled { get; set; }

        public CommandBarControlCollection Controls { get; private set; }
    }

    /// <summary>A popup showing its controls as a gallery; the content is asked for each time it opens.</summary>
    public class CommandBarGalleryPopup : CommandBarControl
    {
        public CommandBarGalleryPopup(string id, string caption) : base(id, caption)
        {
            GalleryControls = new CommandBarControlCollection();
        }

        public CommandBarPopupEnableMode Enabled { get; set; }

        public int NumberOfColumns { get; set; } = 1;

        public Size GalleryItemSize { get; set; }

        public GalleryTextPosition GalleryTextPosition { get; set; }

        public CommandBarControlCollection GalleryControls { get; private set; }

        /// <summary>The command run when the popup's face is clicked; null when the face only opens it.</summary>
        public CommandBarButton ClickButton { get; set; }

        /// <summary>Raised each time the gallery opens, before its controls are shown.</summary>
        public event EventHandler UpdateContent;

        /// <summary>Asks the UpdateContent handlers to refill the gallery.</summary>
        internal void RaiseUpdateContent()
        {
            UpdateContent?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A caption line inside a popup or gallery.</summary>
    public class CommandBarHeader : CommandBarControl
    {
        public CommandBarHeader(string caption) : base(null, caption)
        {
        }
    }

    public class CommandBarComboBox : CommandBarControl
    {
        public CommandBarComboBox(string id) : base(id, id)
        {
            Items = new List<object>();
        }

        public List<object> Items { get; private set; }
    }
}
