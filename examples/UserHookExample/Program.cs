/*
 * Drives a position adjuster through the host's call sequence, with this class acting as the host
 * and printing each log message to the console. Main then prints the adjusted positions and the
 * configuration the hook saved.
 */
using System;
using DRAVEVIO.PickMaster.UserHooks;

namespace UserHookExample
{
	/// <summary>
	/// Drives a user hook the way the picking runtime does: Init, Load, Configure, ProductionStart,
	/// AdjustPositions, ProductionStop, Save and Release, printing the hook's log.
	/// </summary>
	public class Program : IPickMaster
	{
		public void AddLog(LogMessage log)
		{
			Console.WriteLine("[{0}] {1}", log.Type, log.Message);
		}

		public static string Run(IPositionAdjuster hook, IPickMaster pickmaster, string config, ref AdjustablePosition[] positions)
		{
			hook.Init(pickmaster);
			hook.Load(config);
			// A single Item object is passed, which is enough for HeightOffsetAdjuster to enable
			// itself.
			hook.Configure(new[] { new ObjectInfo { name = "Box", objectId = Guid.NewGuid(), type = ObjectType.Item } });
			hook.ProductionStart();
			hook.AdjustPositions(ref positions);
			hook.ProductionStop();
			string saved;
			hook.Save(out saved);
			hook.Release();
			return saved;
		}

		public static void Main()
		{
			AdjustablePosition[] positions =
			{
				new AdjustablePosition(2.0f, 0) { fXPos = 100, fZPos = 10 },
				new AdjustablePosition(1.0f, 0) { fXPos = 200, fZPos = 10, Category = PositionCategory.Rejected },
			};
			// The string returned is what Save wrote after the run, so it holds the offset read
			// from this XML.
			string saved = Run(new HeightOffsetAdjuster(), new Program(), "<HeightOffset Offset=\"25\" />", ref positions);
			foreach (AdjustablePosition pos in positions)
				Console.WriteLine(pos);
			Console.WriteLine("Saved state: " + saved);
		}
	}
}
