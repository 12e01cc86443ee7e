// Stand-in for the simulation host's UI: reference frames for position and orientation input.
// A RefCoordSys holds the frames offered and the current one; a ReferenceComboBox lets the user
// choose among them. World is the station's frame, the user coordinate system is the world frame
// here (the stand-in has no UCS), and a local frame follows a component's placement.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Math;

namespace DRAVEVIO.Robotics.RobotStudio.Stations.Forms
{
    /// <summary>A frame positions can be given in.</summary>
    public abstract class ReferenceFrame
    {
        protected ReferenceFrame(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        /// <summary>The frame's placement in the station.</summary>
        protected abstract Matrix4 GlobalMatrix { get; }

        /// <summary>A placement given in this frame, as a placement in the station.</summary>
        public Matrix4 GetGlobalMatrixFromReference(Matrix4 matrixInReference)
        {
            return GlobalMatrix.Multiply(matrixInReference);
        }

        /// <summary>A component's placement in this frame; with no component, the given station placement's.</summary>
        public Matrix4 GetMatrixInReference(GraphicComponent component, Matrix4 globalMatrix)
        {
            Matrix4 global = component == null ? globalMatrix : component.Transform.GlobalMatrix;
            return GlobalMatrix.Inverse().Multiply(global);
        }

        public override string ToString()
        {
            return Text;
        }
    }

    public class WorldRefCoordSys : ReferenceFrame
    {
        public WorldRefCoordSys() : base("World")
        {
        }

        protected override Matrix4 GlobalMatrix
        {
            get { return Matrix4.Identity; }
        }
    }

    public class UcsRefCoordSys : ReferenceFrame
    {
        public UcsRefCoordSys() : base("UCS")
        {
        }

        protected override Matrix4 GlobalMatrix
        {
            get { return Matrix4.Identity; }
        }
    }

    public class LocalRefCoordSys : ReferenceFrame
    {
        public LocalRefCoordSys() : this("Local")
        {
        }

        public LocalRefCoordSys(string text) : base(text)
        {
        }

        /// <summary>The placement the frame follows; none means the world frame.</summary>
        public Transform Transform { get; set; }

        protected override Matrix4 GlobalMatrix
        {
            get { return Transform == null ? Matrix4.Identity : Transform.GlobalMatrix; }
        }
    }

    /// <summary>The frames offered for an input and the one chosen.</summary>
    public class RefCoordSys : Component
    {
        public List<ReferenceFrame> Items { get; } = new List<ReferenceFrame>();

        public ReferenceFrame Current { get; set; }
    }

    /// <summary>A drop-down list of the frames of a RefCoordSys; choosing one makes it current.</summary>
    public class ReferenceComboBox : ComboBox
    {
        private RefCoordSys _refCoordSys;

        public ReferenceComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public event EventHandler SelectionChanged;

        public RefCoordSys RefCoordSys
        {
            get { return _refCoordSys; }
            set
            {
                _refCoordSys = value;
                Items.Clear();
                if (value != null)
                {
                    Items.AddRange(value.Items.ToArray());
                }
            }
        }

        /// <summary>Whether the chosen frame is drawn in the 3D view, and its size there.</summary>
        public bool ShowGraphicalFrame { get; set; }

        public double GraphicalFrameSize { get; set; }

        public int GraphicalFrameWidth { get; set; }

        /// <summary>Frames added to the RefCoordSys since are offered too.</summary>
        protected override void OnDropDown(EventArgs e)
        {
            if (_refCoordSys != null)
            {
                object selected = SelectedItem;
                Items.Clear();
                Items.AddRange(_refCoordSys.Items.ToArray());
                SelectedItem = selected;
            }
            base.OnDropDown(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (_refCoordSys != null)
            {
                _refCoordSys.Current = SelectedItem as ReferenceFrame;
            }
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
