/*
 * Keeps a pattern's positions in two forms: the Positions property holds them as text, and the
 * state cache holds the parsed PatternPosition array under the key Positions. GetPositions parses
 * lazily when the cache lacks the key. SetPositions writes the text and then reparses it.
 * Simulation start clears the cache and parses again, so each run reads the current property.
 */
using System;
using System.Linq;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace PickMasterSimulationAddin.Modeling
{
    public class PMPattern : SmartComponentCodeBehind
	{
        public const string TypeName = "PMPattern";

		public override void OnSimulationStart(SmartComponent scPattern)
		{
			ResetStateCache(scPattern);
			
			UpdatePositionCache(scPattern);
		}

        public static string GetId(SmartComponent scPattern)
        {
            return (string)scPattern.Properties["Id"].Value;
        }

		public static PatternPosition[] GetPositions(SmartComponent scPattern)
		{
            if (!scPattern.StateCache.ContainsKey("Positions"))
            {
                UpdatePositionCache(scPattern);
            }

		    return (PatternPosition[])scPattern.StateCache["Positions"];
		}

        public static void SetId(SmartComponent scPattern, string id)
        {
            scPattern.Properties["Id"].Value = id;
        }

		public static void SetPositions(SmartComponent scPattern, PatternPosition[] positions)
		{
            scPattern.Properties["Positions"].Value = ConvertToString(positions);
            UpdatePositionCache(scPattern);
		}

        private static string ConvertToString(PatternPosition[] positions)
        {
            // Each position's text ends with the position separator, so the concatenation splits
            // back into positions; an empty array gives an empty string.
            var result = String.Empty;
            foreach (var position in positions)
            {
                result += position.ToString();
            }
            return result;
        }

		private static void ResetStateCache(SmartComponent scPattern)
		{
			scPattern.StateCache.Clear();
		}

        private static void UpdatePositionCache(SmartComponent scPattern)
        {
            if (!scPattern.StateCache.ContainsKey("Positions"))
            {
                // The empty array is added first so the key exists even if parsing fails; on
                // failure the previous array, or this empty one, stays in the cache.
                scPattern.StateCache.Add("Positions", new PatternPosition[] { });
            }

            // Empty entries are dropped, so a trailing separator adds no position.
            var positionStrings = ((string)scPattern.Properties["Positions"].Value).Split(PatternPosition.PositionSeparator.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            try
            {
                scPattern.StateCache["Positions"] = positionStrings.Select(p => new PatternPosition(p)).ToArray();
            }
            catch {
                ComponentHelper.LogError("Wrong format of position string for '{0}'!", scPattern.DisplayName);
            }
        }
	}
}
