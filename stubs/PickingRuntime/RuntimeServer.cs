// Stands in for the picking runtime's server: its HTTP interface at the address the add-in's config names,
// and its websocket status channel at ws://localhost:50000/pickmaster/websocket/. HTTP is served from a plain
// socket: HttpListener (Mono's and websocket-sharp's) answers 411 to a PUT that has no Content-Length, which
// is how HttpWebRequest sends the add-in's body-less commands under Mono.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using System.Xml.Linq;
using WebSocketSharp.Server;

namespace PickingRuntime
{
	/// <summary>
	/// The server: answers GET and PUT {base}/{action}/?projectpath=..&amp;robotid=..&amp;parampath=..&amp;value=..
	/// and pushes "3&amp;project&amp;state|" and "6&amp;project&amp;robot&amp;state|" frames to the websocket clients.
	/// With a user set, both ask for it (basic authentication).
	/// </summary>
	public sealed class RuntimeServer : IDisposable
	{
		public const int WebSocketPort = 50000;
		public const string WebSocketPath = "/pickmaster/websocket";

		readonly List<TcpListener> http = new List<TcpListener>();
		readonly WebSocketServer ws;
		readonly Runtime runtime;
		readonly string basePath, authorization;
		volatile bool stopped;

		/// <summary>Base address of the HTTP interface, e.g. http://localhost:8080/pickmaster.</summary>
		public string BaseUrl { get; }

		class StatusChannel : WebSocketBehavior
		{
		}

		RuntimeServer(string host, int port, string url, string user, string password, int webSocketPort)
		{
			basePath = "/" + (url ?? string.Empty).Trim('/');
			BaseUrl = "http://" + host + ":" + port + basePath.TrimEnd('/');
			foreach (IPAddress address in Dns.GetHostAddresses(host))
				http.Add(new TcpListener(address, port));
			ws = new WebSocketServer(IPAddress.Loopback, webSocketPort);
			runtime = new Runtime(frames => ws.WebSocketServices.Broadcast(frames));
			ws.AddWebSocketService<StatusChannel>(WebSocketPath);
			if (!string.IsNullOrEmpty(user))
			{
				authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
				ws.AuthenticationSchemes = WebSocketSharp.Net.AuthenticationSchemes.Basic;
				ws.Realm = "pickmaster";
				ws.UserCredentialsFinder = id => id.Name == user ? new WebSocketSharp.Net.NetworkCredential(user, password) : null;
			}
		}

		/// <summary>Starts a server on this machine; the websocket channel listens on webSocketPort.</summary>
		public static RuntimeServer Start(string host = "localhost", int port = 8080, string url = "/pickmaster", string user = null, string password = null, int webSocketPort = WebSocketPort)
		{
			var server = new RuntimeServer(host, port, url, user, password, webSocketPort);
			server.ws.Start();
			foreach (TcpListener listener in server.http)
			{
				listener.Start();
				new Thread(() => server.Listen(listener)) { IsBackground = true, Name = "PickingRuntime" }.Start();
			}
			return server;
		}

		/// <summary>Starts a server at the address, user and password of the add-in's config file (appSettings PMHost, PMPort, PMRISUrl, PMUser, PMPassword).</summary>
		public static RuntimeServer StartFromConfig(string configFile, int webSocketPort = WebSocketPort)
		{
			XElement settings = XElement.Load(configFile).Element("appSettings");
			Func<string, string> value = key => settings.Elements("add").Where(e => (string)e.Attribute("key") == key).Select(e => (string)e.Attribute("value")).SingleOrDefault();
			return Start(value("PMHost") ?? "localhost", int.Parse(value("PMPort") ?? "8080"), value("PMRISUrl"), value("PMUser"), value("PMPassword"), webSocketPort);
		}

		public void Stop()
		{
			stopped = true;
			http.ForEach(l => l.Stop());
			if (ws.IsListening)
				ws.Stop();
		}

		public void Dispose()
		{
			Stop();
		}

		void Listen(TcpListener listener)
		{
			while (!stopped)
			{
				try
				{
					TcpClient client = listener.AcceptTcpClient();
					ThreadPool.QueueUserWorkItem(_ => Serve(client));
				}
				catch (Exception) when (stopped)
				{
				}
			}
		}

		/// <summary>One request per connection: request line, headers, a body of Content-Length bytes.</summary>
		void Serve(TcpClient client)
		{
			using (client)
			using (NetworkStream stream = client.GetStream())
			{
				try
				{
					string[] request = ReadLine(stream).Split(' ');
					var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
					for (string line = ReadLine(stream); line.Length > 0; line = ReadLine(stream))
						headers[line.Substring(0, line.IndexOf(':'))] = line.Substring(line.IndexOf(':') + 1).Trim();
					if (headers.ContainsKey("Expect"))
						stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"), 0, 25);
					byte[] body = new byte[headers.TryGetValue("Content-Length", out string length) ? int.Parse(length) : 0];
					for (int read = 0; read < body.Length; )
						read += stream.Read(body, read, body.Length - read);

					string status = "200 OK", reply;
					if (authorization != null && (!headers.TryGetValue("Authorization", out string auth) || auth != authorization))
					{
						status = "401 Unauthorized";
						reply = string.Empty;
					}
					else
					{
						string target = request[1], path = target.Split('?')[0];
						string action = path.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) ? path.Substring(basePath.Length).Trim('/').ToLowerInvariant() : string.Empty;
						var query = HttpUtility.ParseQueryString(target.Contains("?") ? target.Substring(target.IndexOf('?') + 1) : string.Empty);
						reply = runtime.Handle(action, query, body.Length > 0 ? Encoding.UTF8.GetString(body) : null);
						if (reply == null)
						{
							status = "404 Not Found";
							reply = RIS2.RIS2Helper.Singleton.ExceptionMessage("Unknown action " + action);
						}
					}
					byte[] bytes = Encoding.UTF8.GetBytes(reply);
					string head = "HTTP/1.1 " + status + "\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n" +
						(status.StartsWith("401") ? "WWW-Authenticate: Basic realm=\"pickmaster\"\r\n" : string.Empty) + "\r\n";
					stream.Write(Encoding.ASCII.GetBytes(head), 0, head.Length);
					stream.Write(bytes, 0, bytes.Length);
				}
				catch (Exception)
				{
					// a broken request: the connection is dropped
				}
			}
		}

		static string ReadLine(Stream stream)
		{
			var line = new List<byte>();
			for (int b = stream.ReadByte(); b != '\n'; b = stream.ReadByte())
			{
				if (b < 0)
					throw new EndOfStreamException();
				if (b != '\r')
					line.Add((byte)b);
			}
			return Encoding.UTF8.GetString(line.ToArray());
		}
	}
}
