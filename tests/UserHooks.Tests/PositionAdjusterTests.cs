/*
 * Runs a height-offset hook through Program.Run, with the test class standing in as the
 * IPickMaster host so that it can collect the hook's logs.
 */
using System.Collections.Generic;
using DRAVEVIO.PickMaster.UserHooks;
using UserHookExample;
using Xunit;

public class PositionAdjusterTests : IPickMaster
{
	private readonly List<LogMessage> logs = new List<LogMessage>();

	public void AddLog(LogMessage log)
	{
		logs.Add(log);
	}

	[Fact]
	public void HookRaisesAcceptedPositionsOrdersThemAndKeepsItsState()
	{
		AdjustablePosition[] positions =
		{
			new AdjustablePosition(2.0f, 0) { fZPos = 10 },
			new AdjustablePosition(1.0f, 0) { fZPos = 10, Category = PositionCategory.Rejected },
		};
		// With an offset of 2.5, the accepted position rises from ZPos 10 to 12.5, the rejected
		// one stays at 10, and the two are sorted by SortValue into ascending order.
		string saved = Program.Run(new HeightOffsetAdjuster(), this, "<HeightOffset Offset=\"2.5\" />", ref positions);

		Assert.Equal(new[] { 1.0f, 2.0f }, new[] { positions[0].SortValue, positions[1].SortValue });
		Assert.Equal(10f, positions[0].fZPos);
		Assert.Equal(12.5f, positions[1].fZPos);
		Assert.Equal("<HeightOffset Offset=\"2.5\" />", saved);
		Assert.Equal(3, logs.Count);
	}

	[Fact]
	public void BadStateIsLoggedAsError()
	{
		var hook = new HeightOffsetAdjuster();
		hook.Init(this);
		// An element with no Offset attribute makes Load return false and log an error.
		Assert.False(hook.Load("<HeightOffset />"));
		Assert.Equal(LogType.Error, logs[logs.Count - 1].Type);
	}
}
