// Stands in for the picking runtime's server: carries out the actions the add-in sends and answers
// each one from the projects' state, formatted by the runtime's RIS2Helper library.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using RIS2;
using RIS2.Commands;
using RIS2.Resource;

namespace PickingRuntime
{
	/// <summary>The runtime's projects and log. Every change of a project or robot state is pushed as a status frame.</summary>
	public class Runtime
	{
		static RIS2.RIS2Helper Ris2 => RIS2.RIS2Helper.Singleton;
		readonly Dictionary<string, RuntimeProject> projects = new Dictionary<string, RuntimeProject>();
		readonly List<LogMessage> log = new List<LogMessage>();
		readonly Action<string> push;

		public Runtime(Action<string> push)
		{
			this.push = push;
		}

		/// <summary>The reply to an action, or null for an action the runtime does not know.</summary>
		public string Handle(string action, NameValueCollection query, string body)
		{
			lock (this)
			{
				try
				{
					return Run(action, query, body);
				}
				catch (Exception ex)
				{
					log.Add(new LogMessage(action + ": " + ex.Message, RuntimeProject.FileName(query["projectpath"]), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), 0, LogMsgType.Error));
					return Ris2.ExceptionMessage(ex.Message);
				}
			}
		}

		string Run(string action, NameValueCollection query, string body)
		{
			string path = query["projectpath"];
			if (action == "logmessages")
				return Ris2.Ris2LogMessage(log.Where(l => string.IsNullOrEmpty(path) || l.ProjName == RuntimeProject.FileName(path)).ToList());
			RuntimeProject p = Open(path);
			switch (action)
			{
				case "projectstatus":
					return Ris2.ProjectStatusMessage(new ProjectStatusMessage(p.Path, p.Status));
				case "robotstatus":
					return RobotStatus(p, p.Robot(query["robotid"]));
				case "readwastatistics":
					return Ris2.GetWorkAreaStatistics(p.StatisticsOf(p.Robot(query["robotid"])));
				case "listtuningparameters":
					return Ris2.ListTuningParameters(p.TuningTree());
				case "readtuningparameter":
					return Ris2.TuningParameter(p.Read(query["parampath"]));
				case "writetuningparameter":
					object value = p.Write(query["parampath"], query["value"]);
					Log(p, "Tuning parameter " + query["parampath"] + " set to " + value, LogMsgType.Status);
					return Ris2.TuningParameter(value);
				case "startproject":
					if (p.Status != (int)ProjectStatus.Running)
						p.ResetCounters();
					return SetProject(p, ProjectStatus.Running, RuntimeProject.RobotRunning);
				case "stopproject":
					return SetProject(p, ProjectStatus.Stopped, RuntimeProject.RobotStopped);
				case "closeproject":
					return SetProject(p, ProjectStatus.Closed, RuntimeProject.RobotStopped);
				case "saveproject":
					Log(p, "Project " + p.Name + " saved", LogMsgType.Status);
					return Ris2.SaveProject(p.Path);
				case "startrobot":
					return SetRobot(p, p.Robot(query["robotid"]), RuntimeProject.RobotRunning);
				case "pauserobot":
					return SetRobot(p, p.Robot(query["robotid"]), RuntimeProject.RobotPaused);
				case "stoprobot":
					return SetRobot(p, p.Robot(query["robotid"]), RuntimeProject.RobotStopped);
				case "listitems":
					return Ris2.ListItems(p.Items.ToArray());
				case "listpositionsources":
					return Ris2.ListPositionSources(p.Sources.ToArray());
				case "sendscene":
					var scene = new SendSceneRequest();
					if (!scene.ParseSendSceneBody(body ?? string.Empty))
						throw new ArgumentException("The request holds no scene");
					scene.GetPositions(out ItemPosition[] positions);
					int picked = p.AddScene(scene);
					Log(p, "Scene of " + positions.Length + " items from " + p.NameOf(scene.PosSrcId) + ", " + picked + " picked", LogMsgType.Status);
					return Ris2.SendScene(p.Path, scene.PosSrcId);
			}
			return null;
		}

		/// <summary>The project at the path; a project not yet known is opened from its files, closed.</summary>
		RuntimeProject Open(string path)
		{
			if (string.IsNullOrEmpty(path))
				throw new ArgumentException("No project path given");
			if (projects.TryGetValue(path, out RuntimeProject p))
				return p;
			p = new RuntimeProject(path);
			projects[path] = p;
			Ris2.Configuration.AddProject(new Project(path, p.Robots.Keys.Select(r => new Robot(r, p.NameOf(r))).ToList()));
			Log(p, p.Items.Count + p.Sources.Count + p.Robots.Count > 0 ? "Project " + p.Name + " opened" : "Project " + p.Name + " opened with no project file", LogMsgType.Status);
			return p;
		}

		string SetProject(RuntimeProject p, ProjectStatus status, int robotState)
		{
			string frames = p.Status == (int)status ? string.Empty : "3&" + p.Path + "&" + (int)status + "|";
			p.Status = (int)status;
			foreach (Guid robot in p.Robots.Keys.ToList())
				frames += RobotFrame(p, robot, robotState);
			Log(p, "Project " + p.Name + " " + status, LogMsgType.Status);
			Push(frames);
			return Ris2.ProjectStatusMessage(new ProjectStatusMessage(p.Path, p.Status));
		}

		string SetRobot(RuntimeProject p, Guid robot, int state)
		{
			if (p.Status != (int)ProjectStatus.Running && state != RuntimeProject.RobotStopped)
				throw new InvalidOperationException("Project " + p.Name + " is not running");
			Push(RobotFrame(p, robot, state));
			Log(p, "Robot " + p.NameOf(robot) + " " + new[] { "", "running", "stopped", "paused" }[state], LogMsgType.Status);
			return RobotStatus(p, robot);
		}

		string RobotFrame(RuntimeProject p, Guid robot, int state)
		{
			if (p.Robots[robot] == state)
				return string.Empty;
			p.Robots[robot] = state;
			return "6&" + p.Path + "&" + robot + "&" + state + "|";
		}

		void Push(string frames)
		{
			if (frames.Length > 0)
				push(frames);
		}

		string RobotStatus(RuntimeProject p, Guid robot) => Ris2.RobotStatusMessage(new RobotStatusMessage(p.Path, p.Robots[robot], robot));

		void Log(RuntimeProject p, string message, LogMsgType type)
		{
			log.Add(new LogMessage(message, p.Name, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), (uint)p.Status, type));
		}
	}
}
