/*
 * Checks the XML text that the helper's formatters produce, by parsing it and reading element and
 * attribute names and values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using RIS2;
using RIS2.Resource;
using Xunit;

public class FormatterTests
{
	[Fact]
	public void WorkAreaStatisticsAreWrittenAsTheClientReadsThem()
	{
		Guid wa = Guid.NewGuid(), item = Guid.NewGuid();
		var stats = new WorkAreaStatistics { WorkAreaId = wa, CnvStops = 2, ContainerStatistics = new ContainerStatistics { Completed = 3, Incompleted = 1 } };
		stats.ItemStatisticsList.Add(new ItemStatistics { Id = item, Accepted = true, Incoming = 5, TotalIncoming = 7 });

		// The output has a root element holding one WorkArea element per statistics entry, keyed
		// by a Guid attribute.
		XElement root = XElement.Parse(RIS2.RIS2Helper.Singleton.GetWorkAreaStatistics(new List<WorkAreaStatistics> { stats }));

		XElement area = root.Element("WorkArea");
		Assert.Equal(wa.ToString(), (string)area.Attribute("Guid"));
		Assert.Equal("2", (string)area.Element("CnvStops"));
		// The property Incompleted is written as an element named Incomplete.
		Assert.Equal("1", (string)area.Element("ContainerStatistics").Element("Incomplete"));
		XElement itemStats = area.Element("ItemStatistics").Element("Item");
		Assert.Equal(item.ToString(), (string)itemStats.Attribute("Guid"));
		// The bool is written in .NET's default text form, "True".
		Assert.Equal("True", (string)itemStats.Element("Accepted"));
		Assert.Equal("5", (string)itemStats.Element("Incoming"));
		Assert.Equal("7", (string)itemStats.Element("TotalIncoming"));
	}

	[Fact]
	public void LogMessagesKeepStatusAsNumberAndTypeAsName()
	{
		// Status 1 and LogMsgType.Warning are chosen so the two fields can be told apart in the
		// output.
		var logs = new List<LogMessage> { new LogMessage("Project started", "Line.pmproj", "2024-01-02 03:04:05", 1, LogMsgType.Warning) };

		XElement log = XElement.Parse(RIS2.RIS2Helper.Singleton.Ris2LogMessage(logs)).Elements("LogMessage").Single();

		Assert.Equal("Project started", (string)log.Element("Message"));
		Assert.Equal("Line.pmproj", (string)log.Element("ProjectName"));
		// Status comes out as its number, while Type comes out as the enum member's name.
		Assert.Equal("1", (string)log.Element("Status"));
		Assert.Equal("Warning", (string)log.Element("Type"));
	}
}
