/*
 * Checks that the shared configuration writes its project list to the saved file each time the
 * list changes, by reading that file back with XmlSerializer.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using RIS2;
using RIS2.Resource;
using Xunit;

public class ConfigurationTests
{
	// With no RIS2ConfigPath setting the list is kept in RIS2Helper.dat beside the library.
	private static RIS2Configuration Saved()
	{
		string file = Path.ChangeExtension(typeof(RIS2.RIS2Helper).Assembly.Location, ".dat");
		using (FileStream stream = File.OpenRead(file))
			return (RIS2Configuration)new XmlSerializer(typeof(RIS2Configuration)).Deserialize(stream);
	}

	[Fact]
	public void ProjectListIsSavedOnAddReplaceAndRemove()
	{
		RIS2Configuration config = RIS2.RIS2Helper.Singleton.Configuration;
		// A fresh GUID path keeps this entry apart from any left in the file by earlier runs.
		string path = "projects/" + Guid.NewGuid() + ".pmproj";
		Guid robot = Guid.NewGuid();

		Assert.True(config.AddProject(new Project(path, new[] { new Robot(Guid.NewGuid(), "R1") })));
		// A second add with the same path returns false, yet the saved robot below comes from it,
		// so the entry is replaced.
		Assert.False(config.AddProject(new Project(path, new[] { new Robot(robot, "R2") })));

		Project saved = Saved().Projects.Single(p => p.ProjectPath == path);
		Assert.Equal(robot, saved.Robots.Single().Guid);

		config.RemoveProject(path);
		Assert.DoesNotContain(Saved().Projects, p => p.ProjectPath == path);
		Assert.DoesNotContain(config.Projects, p => p.ProjectPath == path);
	}
}
