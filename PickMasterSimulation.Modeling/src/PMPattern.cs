/*
 * Stores a pattern's positions as one text property and turns them into a list of PatternPosition
 * on demand. SetPositions serialises each position with ToString and joins the results.
 * GetPositions splits the text on ";" and parses each part the first time it is asked for after
 * the state cache is cleared, which happens at simulation start. Later calls return the cached
 * list.
 */
using System;
using DRAVEVIO.Robotics;
using System.Collections.Generic;
using System.Linq;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterSimulation.Modeling
{
    /// <summary>
    /// A single slot in a pattern: its location, its orientation, a Z rotation value and an Order
    /// used for sorting.
    /// </summary>
    public class PatternPosition : IComparable
    {
        internal const string PositionSeparator = ";";
        private const string ElementSeparator = " ";

        public Vector3 Location { get; set; }
        public Vector3 Orientation { get; set; }
        public double RotPosZ { get; set; }
        public int Order { get; set; }

        public PatternPosition() { }
        public PatternPosition(Vector3 location, Vector3 orientation, double rotPosZ, int order)
        {
            this.Location = location;
            this.Orientation = orientation;
            this.RotPosZ = rotPosZ;
            this.Order = order;
        }

        /// <summary>
        /// Expects at least seven space-separated numbers in invariant culture: location x y z,
        /// orientation x y z, then RotPosZ. Tokens after the seventh are ignored. Order is not in
        /// the text and stays 0. Too few tokens, or a doubled space that leaves an empty token,
        /// makes the parse throw.
        /// </summary>
        internal PatternPosition(string positionString)
        {
            var culture = System.Globalization.CultureInfo.InvariantCulture;
            var numStyle = System.Globalization.NumberStyles.Float;

            int p = 0;
            string[] strings = positionString.Split(ElementSeparator.ToCharArray());

            Location = new Vector3(double.Parse(strings[p++], numStyle, culture),
                double.Parse(strings[p++], numStyle, culture),
                double.Parse(strings[p++], numStyle, culture));

            Orientation = new Vector3(double.Parse(strings[p++], numStyle, culture),
                double.Parse(strings[p++], numStyle, culture),
                double.Parse(strings[p++], numStyle, culture));

            RotPosZ = double.Parse(strings[p++], numStyle, culture);
        }

        public PatternPosition(PatternPosition position)
            : this(position.Location,
                position.Orientation,
                position.RotPosZ,
                position.Order)
        {
        }

        /// <summary>
        /// Writes the same seven numbers that the parsing constructor reads, ending with ";". For
        /// example, location (1,2,3), zero orientation and 90 give "1 2 3 0 0 0 90;". Order is not
        /// written.
        /// </summary>
        public override string ToString()
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "{0}{1}{2}{1}{3}{1}{4}{1}{5}{1}{6}{1}{7}{8}",
                Location.x, ElementSeparator, Location.y, Location.z, Orientation.x, Orientation.y, Orientation.z, RotPosZ, PositionSeparator);
        }

        /// <summary>
        /// Compares by Order alone, so positions with equal Order count as equal whatever their
        /// coordinates. The argument is cast directly to PatternPosition.
        /// </summary>
        public int CompareTo(object obj)
        {
            PatternPosition pos = (PatternPosition)obj;
            if (this.Order < pos.Order)
            {
                return -1;
            }
            else if (this.Order > pos.Order)
            {
                return 1;
            }

            return 0;
        }
    }

    public class PMPattern : SmartComponentCodeBehind
    {
        public const string TypeName = "PMPattern";

        public override void OnSimulationStart(SmartComponent scPattern)
        {
            ResetStateCache(scPattern);
        }

        public static string GetId(SmartComponent scPattern)
        {
            return (string)scPattern.Properties["Id"].Value;
        }

        /// <summary>
        /// The returned list is the cached object itself, not a copy.
        /// </summary>
        public static List<PatternPosition> GetPositions(SmartComponent scPattern)
        {
            if (!scPattern.StateCache.ContainsKey("Positions"))
            {
                UpdatePositionCache(scPattern);
            }

            return (List<PatternPosition>)scPattern.StateCache["Positions"];
        }

        public static void SetId(SmartComponent scPattern, string id)
        {
            scPattern.Properties["Id"].Value = id;
        }

        /// <summary>
        /// Updates only the text property. A position cache that is already filled is left as it
        /// is.
        /// </summary>
        public static void SetPositions(SmartComponent scPattern, List<PatternPosition> positions)
        {
            scPattern.Properties["Positions"].Value = ConvertToString(positions);
        }

        private static string ConvertToString(List<PatternPosition> positions)
        {
            // Each position already ends with the separator, so plain concatenation is enough. An
            // empty list gives an empty string.
            string val = string.Empty;

            foreach (PatternPosition pos in positions)
            {
                val += pos.ToString();
            }

            return val;
        }

        private static void ResetStateCache(SmartComponent scPattern)
        {
            scPattern.StateCache.Clear();
        }

        private static void UpdatePositionCache(SmartComponent scPattern)
        {
            if (!scPattern.StateCache.ContainsKey("Positions"))
            {
                scPattern.StateCache.Add("Positions", new List<PatternPosition>());
            }

            // RemoveEmptyEntries drops the empty part that follows the final ";".
            var list = ((string)scPattern.Properties["Positions"].Value).Split(PatternPosition.PositionSeparator.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            // If parsing fails, the error is logged and the cache keeps its earlier value, which
            // is an empty list on the first build.
            try
            {
                scPattern.StateCache["Positions"] = list.Select(p => new PatternPosition(p)).ToList();
            }
            catch
            {
                ComponentHelper.LogError("Wrong format of position string for '{0}'!", scPattern.DisplayName);
            }
        }
    }
}
