// Stands in for the picking runtime's server: one project as the runtime holds it while it runs, read
// from the project file (.pmproj) and line file (.pmline) that the add-in exports.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using RIS2.Commands;
using RIS2.Resource;

namespace PickingRuntime
{
	/// <summary>A project's robots, items, position sources, work areas, counters and tuning values.</summary>
	public class RuntimeProject
	{
		// Robot state numbers as the runtime sends them.
		public const int RobotRunning = 1, RobotStopped = 2, RobotPaused = 3;

		public readonly string Path;
		public int Status = (int)ProjectStatus.Closed;
		public readonly Dictionary<Guid, int> Robots = new Dictionary<Guid, int>();
		public readonly Dictionary<Guid, string> Names = new Dictionary<Guid, string>();
		public readonly List<Item> Items = new List<Item>();
		public readonly List<PositionSource> Sources = new List<PositionSource>();
		readonly Dictionary<Guid, List<Guid>> sourceWorkAreas = new Dictionary<Guid, List<Guid>>();
		readonly Dictionary<Guid, Guid> workAreaRobot = new Dictionary<Guid, Guid>();
		// Per work area and item: Used, Skipped, Overflow, TotalOverflow, Incoming, TotalIncoming.
		readonly Dictionary<Guid, Dictionary<Guid, long[]>> counts = new Dictionary<Guid, Dictionary<Guid, long[]>>();
		readonly Dictionary<Guid, bool> accepted = new Dictionary<Guid, bool>();
		readonly List<KeyValuePair<Guid, DateTime>> picks = new List<KeyValuePair<Guid, DateTime>>();
		readonly List<TuningParameterNode> tuningNodes = new List<TuningParameterNode>();
		readonly Dictionary<string, TuningParameter> parameters = new Dictionary<string, TuningParameter>();
		readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public RuntimeProject(string path)
		{
			Path = path;
			if (!File.Exists(path))
				return;
			XElement project = XElement.Load(path);
			XElement line = null;
			string linePath = (string)project.Element("Line")?.Attribute("Path");
			if (linePath != null && File.Exists(linePath))
				line = XElement.Load(linePath);
			foreach (XElement e in line?.Elements("Robots").Elements("Robot") ?? Enumerable.Empty<XElement>())
				Names[Id(e.Attribute("Id")?.Value)] = (string)e.Attribute("Name");
			foreach (XElement e in line?.Elements("WorkAreas").Elements() ?? Enumerable.Empty<XElement>())
			{
				Names[Id(e.Attribute("Id")?.Value)] = (string)e.Attribute("Name");
				workAreaRobot[Id(e.Attribute("Id")?.Value)] = Id(e.Element("Motion")?.Element("Robot")?.Value);
			}
			foreach (XElement e in project.Elements("RobotSettings").Elements("RobotSetting"))
			{
				Guid robot = Robot(e.Element("Robot")?.Value);
				AddNode(TuningParameterNodeType.Robot, robot, "RBT", e, new[] { "Speed" }, new[] { "Speed" }, DataType.Integer, 1, 100);
			}
			foreach (XElement e in project.Elements("WorkAreas").Elements("WorkAreaSettings"))
				AddNode(TuningParameterNodeType.WorkArea, Id(e.Attribute("Id")?.Value), "WA", e.Element("Tune"), new[] { "X", "Y", "Z" }, new[] { "TuneX", "TuneY", "TuneZ" }, DataType.Integer, -180, 180);
			foreach (XElement e in project.Elements("Items").Elements("Item"))
			{
				var item = new Item { Name = (string)e.Attribute("Name"), ItemId = Id(e.Attribute("Id")?.Value) };
				Items.Add(item);
				Names[item.ItemId] = item.Name;
				AddNode(TuningParameterNodeType.Item, item.ItemId, "ITEM", e.Element("Tune"), new[] { "X", "Y", "Z" }, new[] { "GripX", "GripY", "GripZ" }, DataType.Float, -1000, 1000);
			}
			foreach (XElement e in project.Elements("PositionSources").Elements("PositionSource"))
			{
				var source = new PositionSource { Name = (string)e.Attribute("Name"), PosSrcId = Id(e.Attribute("Id")?.Value) };
				Sources.Add(source);
				Names[source.PosSrcId] = source.Name;
				sourceWorkAreas[source.PosSrcId] = e.Elements("WorkAreaOrder").Elements("Id").Select(i => Id(i.Value)).ToList();
			}
		}

		static Guid Id(string text) => Guid.TryParse(text, out Guid id) ? id : Guid.Empty;

		public string Name => FileName(Path);

		public static string FileName(string path) => path?.Split('/', '\\').Last();

		public string NameOf(Guid id) => Names.TryGetValue(id, out string name) && !string.IsNullOrEmpty(name) ? name : id.ToString();

		/// <summary>A robot of the project; a robot named only in a request joins the project, stopped.</summary>
		public Guid Robot(string id)
		{
			Guid robot = Guid.Parse(id);
			if (!Robots.ContainsKey(robot))
			{
				Robots[robot] = RobotStopped;
				values["/RBT:{" + robot + "}/PickRate"] = 0;
			}
			return robot;
		}

		void AddNode(TuningParameterNodeType type, Guid id, string prefix, XElement source, string[] elements, string[] names, DataType dataType, float min, float max)
		{
			var node = new TuningParameterNode { NodeType = type, Name = NameOf(id), Parameters = new List<TuningParameter>() };
			for (int i = 0; i < names.Length; i++)
			{
				var parameter = new TuningParameter { Path = "/" + prefix + ":{" + id + "}/" + names[i], DataType = dataType, Limit = new Limit { Minimum = min, Maximum = max } };
				node.Parameters.Add(parameter);
				parameters[parameter.Path] = parameter;
				float.TryParse(source?.Element(elements[i])?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out float value);
				values[parameter.Path] = dataType == DataType.Integer ? (object)(int)value : value;
			}
			tuningNodes.Add(node);
		}

		public TuningParameterNode TuningTree() => new TuningParameterNode { NodeType = TuningParameterNodeType.Project, Name = Name, ChildNodes = tuningNodes };

		public object Read(string path)
		{
			if (path != null && path.EndsWith("/PickRate") && values.ContainsKey(path))
				return picks.Count(p => "/RBT:{" + p.Key + "}/PickRate" == path && p.Value > DateTime.Now.AddMinutes(-1));
			if (path == null || !values.TryGetValue(path, out object value))
				throw new ArgumentException("Unknown tuning parameter " + path);
			return value;
		}

		public object Write(string path, string text)
		{
			if (path == null || !parameters.TryGetValue(path, out TuningParameter parameter))
				throw new ArgumentException("Unknown tuning parameter " + path);
			float value = float.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
			if (value < parameter.Limit.Minimum || value > parameter.Limit.Maximum || (parameter.DataType == DataType.Integer && value != Math.Floor(value)))
				throw new ArgumentException("Value " + text + " out of range for " + path);
			return values[path] = parameter.DataType == DataType.Integer ? (object)(int)value : value;
		}

		/// <summary>Clears the production counters; the totals stay.</summary>
		public void ResetCounters()
		{
			foreach (long[] c in counts.Values.SelectMany(d => d.Values))
				c[0] = c[1] = c[2] = c[4] = 0;
			picks.Clear();
		}

		/// <summary>
		/// Each position enters the source's work areas in order and is counted incoming in each one it
		/// reaches; the first work area whose robot runs picks it; one that no robot picks overflows the last.
		/// Returns how many positions were picked.
		/// </summary>
		public int AddScene(SendSceneRequest scene)
		{
			scene.GetPositions(out ItemPosition[] positions);
			List<Guid> workAreas = sourceWorkAreas.TryGetValue(scene.PosSrcId, out List<Guid> list) ? list : new List<Guid>();
			int picked = 0;
			foreach (ItemPosition position in positions)
			{
				accepted[position.ItemId] = position.Level == 0;
				for (int i = 0; i < workAreas.Count; i++)
				{
					long[] c = Counters(workAreas[i], position.ItemId);
					c[4]++;
					c[5]++;
					Guid robot = workAreaRobot.TryGetValue(workAreas[i], out Guid r) ? r : Guid.Empty;
					if (Status == (int)ProjectStatus.Running && Robots.TryGetValue(robot, out int state) && state == RobotRunning)
					{
						c[0]++;
						picks.Add(new KeyValuePair<Guid, DateTime>(robot, DateTime.Now));
						picked++;
						break;
					}
					if (i == workAreas.Count - 1)
					{
						c[2]++;
						c[3]++;
					}
				}
			}
			return picked;
		}

		long[] Counters(Guid workArea, Guid item)
		{
			if (!counts.TryGetValue(workArea, out Dictionary<Guid, long[]> items))
				counts[workArea] = items = new Dictionary<Guid, long[]>();
			if (!items.TryGetValue(item, out long[] c))
				items[item] = c = new long[6];
			return c;
		}

		/// <summary>Statistics of the work areas the robot serves.</summary>
		public List<WorkAreaStatistics> StatisticsOf(Guid robot)
		{
			var list = new List<WorkAreaStatistics>();
			foreach (Guid workArea in workAreaRobot.Where(w => w.Value == robot).Select(w => w.Key))
			{
				var stats = new WorkAreaStatistics { WorkAreaId = workArea, ContainerStatistics = new ContainerStatistics() };
				if (counts.TryGetValue(workArea, out Dictionary<Guid, long[]> items))
					foreach (KeyValuePair<Guid, long[]> i in items)
						stats.ItemStatisticsList.Add(new ItemStatistics { Id = i.Key, Accepted = accepted[i.Key], Used = i.Value[0], Skipped = i.Value[1], Overflow = i.Value[2], TotalOverflow = i.Value[3], Incoming = i.Value[4], TotalIncoming = i.Value[5] });
				list.Add(stats);
			}
			return list;
		}
	}
}
