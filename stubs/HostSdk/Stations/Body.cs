// Stand-in for the simulation host's SDK: a body of a part, created from a primitive. There is no
// geometry kernel: a body keeps its kind, placement and sizes.
using System.Drawing;
using DRAVEVIO.Robotics.Math;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public enum BodyKind
    {
        SurfaceRectangle,
        SolidBox,
        SolidCylinder,
        SolidCone
    }

    public class Body
    {
        public BodyKind Kind { get; private set; }

        /// <summary>Placement of the primitive's origin in its part.</summary>
        public Matrix4 Matrix { get; private set; }

        /// <summary>Length, width and height (x, y, z) of a box or rectangle; a rectangle has z 0.</summary>
        public Vector3 Size { get; private set; }

        public double Radius { get; private set; }

        public double Height { get; private set; }

        public Color Color { get; set; }

        public static Body CreateSurfaceRectangle(Matrix4 matrix, double length, double width)
        {
            return new Body { Kind = BodyKind.SurfaceRectangle, Matrix = matrix, Size = new Vector3(length, width, 0) };
        }

        public static Body CreateSolidBox(Matrix4 matrix, Vector3 size)
        {
            return new Body { Kind = BodyKind.SolidBox, Matrix = matrix, Size = size };
        }

        public static Body CreateSolidCylinder(Matrix4 matrix, double radius, double height)
        {
            return new Body { Kind = BodyKind.SolidCylinder, Matrix = matrix, Radius = radius, Height = height };
        }

        public static Body CreateSolidCone(Matrix4 matrix, double radius, double height)
        {
            return new Body { Kind = BodyKind.SolidCone, Matrix = matrix, Radius = radius, Height = height };
        }
    }
}
