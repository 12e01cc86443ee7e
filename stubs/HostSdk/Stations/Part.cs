// Stand-in for the simulation host's SDK: a part, a graphic component made of bodies. There is no
// renderer: the bodies are kept as numbers.
using System.Collections.Generic;
using System.Drawing;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public class Part : GraphicComponent
    {
        public Color Color { get; set; } = Color.Gray;

        public List<Body> Bodies { get; private set; } = new List<Body>();

        public bool HasGeometry
        {
            get { return Bodies.Count > 0; }
        }

        protected override void OnCopy()
        {
            base.OnCopy();
            Bodies = new List<Body>(Bodies);
        }
    }
}
