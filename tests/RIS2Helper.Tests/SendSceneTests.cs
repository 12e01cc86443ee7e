/*
 * Checks that SendSceneRequest reads a scene body into the project path, the position source and
 * an array of item positions. The body is first parsed with ParseSendSceneBody, and the positions
 * are then fetched with GetPositions.
 */
using System;
using RIS2.Commands;
using Xunit;

public class SendSceneTests
{
	/// <summary>
	/// Builds one indented Position element. Only the item and XPos vary, and ZAngle, Tag, Level
	/// and Val5 have values that are not zero so that each field's parse can be seen.
	/// </summary>
	private static string Position(Guid item, string x) =>
		"    <Position>\n      <Item>" + item + "</Item>\n      <XPos>" + x + "</XPos>\n      <YPos>2</YPos>\n      <ZPos>3</ZPos>\n" +
		"      <XAngle>0</XAngle>\n      <YAngle>0</YAngle>\n      <ZAngle>90</ZAngle>\n      <Tag>7</Tag>\n      <Level>1</Level>\n" +
		"      <Val1>0</Val1>\n      <Val2>0</Val2>\n      <Val3>0</Val3>\n      <Val4>0</Val4>\n      <Val5>0.5</Val5>\n    </Position>\n";

	[Fact]
	public void SceneBodyGivesEveryPosition()
	{
		Guid source = Guid.NewGuid(), a = Guid.NewGuid(), b = Guid.NewGuid();
		// The body starts with a declaration naming utf-16 but is passed in as a .NET string.
		string body = "<?xml version=\"1.0\" encoding=\"utf-16\"?>\n<Project>\n  <ProjectPath>C:\\PM\\Line.pmproj</ProjectPath>\n  <PositionSource>" + source +
			"</PositionSource>\n  <Scene>\n" + Position(a, "1.5") + Position(b, "-4") + "  </Scene>\n</Project>";
		var request = new SendSceneRequest();

		Assert.True(request.ParseSendSceneBody(body));
		request.GetPositions(out ItemPosition[] positions);

		Assert.Equal("C:\\PM\\Line.pmproj", request.ProjectPath);
		Assert.Equal(source, request.PosSrcId);
		// The positions come back in the order in which they appear in the body.
		Assert.Equal(new[] { a, b }, Array.ConvertAll(positions, p => p.ItemId));
		Assert.Equal(1.5f, positions[0].XPos);
		Assert.Equal(-4f, positions[1].XPos);
		Assert.Equal(90f, positions[1].ZAngle);
		Assert.Equal(7, positions[1].Tag);
		Assert.Equal(1, positions[1].Level);
		Assert.Equal(0.5f, positions[1].Val5);

		// The same body written without whitespace between its elements.
		var compact = new SendSceneRequest();
		// The regex removes every run of whitespace between a closing and an opening bracket.
		Assert.True(compact.ParseSendSceneBody(System.Text.RegularExpressions.Regex.Replace(body, ">\\s+<", "><")));
		compact.GetPositions(out positions);
		Assert.Equal(new[] { a, b }, Array.ConvertAll(positions, p => p.ItemId));
	}

	[Fact]
	public void BodyWithoutSceneIsRefused()
	{
		var request = new SendSceneRequest();
		// A body with a path and source but no Scene element makes the parse return false.
		Assert.False(request.ParseSendSceneBody("<Project><ProjectPath>x</ProjectPath><PositionSource>" + Guid.Empty + "</PositionSource></Project>"));
	}
}
