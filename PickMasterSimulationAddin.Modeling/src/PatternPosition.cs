/*
 * Holds one pattern position, made of a location, an orientation and a rotation value RotPosZ, and
 * converts it to and from text. ToString writes the seven numbers separated by spaces and ends
 * with a semicolon. The internal string constructor reads them back in the same order using the
 * invariant culture.
 */
using System;
using System.Globalization;
using DRAVEVIO.Robotics.Math;

namespace PickMasterSimulationAddin.Modeling
{
    public class PatternPosition
    {
        internal const string PositionSeparator = ";";
        private const string ElementSeparator = " ";

        public Vector3 Location { get; set; }

        public Vector3 Orientation { get; set; }

        public double RotPosZ { get; set; }
        

        public PatternPosition()
        {
        }

        public PatternPosition(Vector3 location, Vector3 orientation, double rotPosZ)
        {
            this.Location = location;
            this.Orientation = orientation;
            this.RotPosZ = rotPosZ;
        }

        internal PatternPosition(string positionString)
        {
            var invariantCulture = CultureInfo.InvariantCulture;
            const NumberStyles numberStyle = NumberStyles.Float;

            var index = 0;

            // Split keeps empty entries, so two adjacent spaces yield an element Double.Parse
            // rejects; fewer than seven elements make the indexing throw, and extra elements are
            // ignored.
            var elements = positionString.Split(ElementSeparator.ToCharArray());

            this.Location = new Vector3(Double.Parse(elements[index++], numberStyle, invariantCulture), 
                                        Double.Parse(elements[index++], numberStyle, invariantCulture), 
                                        Double.Parse(elements[index++], numberStyle, invariantCulture));

            this.Orientation = new Vector3(Double.Parse(elements[index++], numberStyle, invariantCulture), 
                                           Double.Parse(elements[index++], numberStyle, invariantCulture), 
                                           Double.Parse(elements[index++], numberStyle, invariantCulture));

            this.RotPosZ = Double.Parse(elements[index++], numberStyle, invariantCulture);
        }
        
        public PatternPosition(PatternPosition position) : this(position.Location, position.Orientation, position.RotPosZ) { }

        public override string ToString()
        {
            // Example: location (1, 2, 3), orientation (0, 0, 0) and RotPosZ 0.5 give "1 2 3 0 0 0
            // 0.5;".
            return String.Format(CultureInfo.InvariantCulture, "{0}{1}{2}{1}{3}{1}{4}{1}{5}{1}{6}{1}{7}{8}", this.Location.x, ElementSeparator, this.Location.y, this.Location.z, this.Orientation.x, this.Orientation.y, this.Orientation.z, this.RotPosZ, PositionSeparator);
        }
    }
}
