// Stand-in for the simulation host's SDK: a body of a part, created from a primitive, and the
// textures and materials put on it. There is no geometry kernel: a body keeps its kind, placement,
// sizes or points, colour, opacity and material.
using System.Drawing;
using DRAVEVIO.Robotics.Math;

namespace DRAVEVIO.Robotics.RobotStudio.Stations
{
    public enum BodyKind
    {
        SurfaceRectangle,
        SolidBox,
        SolidCylinder,
        SolidCone,
        PolyLine,
        SurfaceTriangle
    }

    public enum TextureType
    {
        Shaded,
        Decal
    }

    /// <summary>An image put on bodies.</summary>
    public class Texture
    {
        public Texture(string fileName) : this(fileName, TextureType.Shaded)
        {
        }

        public Texture(string fileName, TextureType textureType)
        {
            FileName = fileName;
            TextureType = textureType;
        }

        public string FileName { get; private set; }

        public TextureType TextureType { get; private set; }
    }

    public class Material
    {
        public Material(Texture texture)
        {
            Texture = texture;
        }

        public Texture Texture { get; private set; }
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

        /// <summary>0 is see-through, 1 solid.</summary>
        public double Opacity { get; set; } = 1;

        public bool Visible { get; set; } = true;

        /// <summary>Placement of the body in its part.</summary>
        public Transform Transform { get; } = new Transform();

        /// <summary>The points of a polyline or triangle.</summary>
        public Vector3[] Points { get; private set; } = new Vector3[0];

        public Material Material { get; private set; }

        public void SetMaterial(Material material)
        {
            Material = material;
        }

        /// <summary>The corners of the body in its part.</summary>
        internal Vector3[] Corners()
        {
            Matrix4 m = Transform.Matrix.Multiply(Matrix);
            Vector3[] local;
            switch (Kind)
            {
                case BodyKind.PolyLine:
                case BodyKind.SurfaceTriangle:
                    local = Points;
                    break;
                case BodyKind.SolidCylinder:
                case BodyKind.SolidCone:
                    local = new[] { new Vector3(-Radius, -Radius, 0), new Vector3(Radius, Radius, Height) };
                    break;
                default:
                    local = new[] { new Vector3(0, 0, 0), Size };
                    break;
            }
            return System.Array.ConvertAll(local, p => m.MultiplyPoint(p));
        }

        public static Body CreatePolyLine(Vector3[] points)
        {
            return new Body { Kind = BodyKind.PolyLine, Matrix = Matrix4.Identity, Points = (Vector3[])points.Clone() };
        }

        public static Body CreateSurfaceTriangle(Vector3 p1, Vector3 p2, Vector3 p3)
        {
            return new Body { Kind = BodyKind.SurfaceTriangle, Matrix = Matrix4.Identity, Points = new[] { p1, p2, p3 } };
        }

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
