/*
 * Tests how a command is handed from a waiting thread to a replying one. Execute files the command
 * under a fresh id and starts the reply on a pool task. It then waits on the command's monitor
 * until the request's time-out. The tests expect Complete and SetException to wake the waiter, and
 * a silent reply to let the wait expire.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using RIS2.Commands;
using Xunit;

public class CommandTests
{
	// The waiting side registers the command and waits on its monitor for the request's time-out,
	// as the runtime's plug-in does.
	private static bool Execute(RIS2Command command, Action<Guid> reply)
	{
		Guid id = Guid.NewGuid();
		// Monitor.Wait must be called while holding this lock, and it releases the lock only while
		// waiting.
		lock (command)
		{
			PendingCommands.Add(id, command);
			Task.Run(() => reply(id));
			bool answered = Monitor.Wait(command, command.Request.TimeOut);
			// The entry is removed whether the wait was answered or timed out.
			PendingCommands.Remove(id);
			return answered;
		}
	}

	[Fact]
	public void CompletedCommandCarriesItsResult()
	{
		var command = new RIS2Command(new AccessRequest("p.pmproj", "/RBT:{1}/Speed", null), new AccessResult());

		Assert.True(Execute(command, id => { ((AccessResult)PendingCommands.Get(id).Result).Data = 42; PendingCommands.Complete(id); }));
		Assert.Equal(42, ((AccessResult)command.Result).Data);
		Assert.False(command.HasThrownException);
	}

	[Fact]
	public void FaultIsReportedAndUnansweredCommandTimesOut()
	{
		var faulted = new RIS2Command(new ItemListRequest("p.pmproj"), new ItemListResult());
		Assert.True(Execute(faulted, id => PendingCommands.SetException(id, "No such project")));
		Assert.True(faulted.HasThrownException);
		Assert.Equal("No such project", faulted.FaultReason);

		var request = new ItemListRequest("p.pmproj") { TimeOut = TimeSpan.FromMilliseconds(100) };
		var unanswered = new RIS2Command(request, new ItemListResult());
		// The reply does nothing, so the wait runs out after 100 ms and returns false.
		Assert.False(Execute(unanswered, id => { }));
	}
}
