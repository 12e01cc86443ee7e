using System;

namespace DRAVEVIO.PickMaster.UserHooks
{
	/// <summary>
	/// The class for log messages
	/// </summary>
	[Serializable]
	public sealed class LogMessage
	{
		/// <summary>
		/// Constructs a new log message
		/// </summary>
		public LogMessage()
		{
		}
		/// <summary>
		/// Constructs a new log message with a message.
		/// </summary>
		/// <param name="message">Log message</param>
		public LogMessage(string message)
		{
			// A message given without an identifier gets id zero and status type.
			this.msg = message;
			this.id = 0;
			this.type = LogType.Status;
		}
		/// <summary>
		/// Constructs a new log message with a message and an identifier.
		/// </summary>
		/// <param name="message">Log message</param>
		/// <param name="id">Value for the identifier of the log message</param>
		public LogMessage(string message, int id)
		{
			this.msg = message;
			this.id = id;
			this.type = LogType.Status;
		}
		/// <summary>
		/// Constructs a new log message with a message, an identifier and type.
		/// </summary>
		/// <param name="message">Log message</param>
		/// <param name="id">Value for the identifier</param>
		/// <param name="type">Type of the message</param>
		public LogMessage(string message, int id, LogType type)
		{
			this.msg = message;
			this.id = id;
			this.type = type;
		}

		/// <summary>
		/// Message
		/// </summary>
		public string Message
		{
			get { return this.msg; }
			set { this.msg = value; }
		}
		/// <summary>
		/// Log message identifier
		/// </summary>
		public int Id
		{
			get { return this.id; }
			set { this.id = value; }
		}
		/// <summary>
		/// Type of log message
		/// </summary>
		public LogType Type
		{
			get { return this.type; }
			set { this.type = value; }
		}

		/// <summary>
		/// The parameterless constructor leaves msg null, id zero and type Status, the default
		/// value of LogType.
		/// </summary>
		private string	msg;
		private int		id;
		private LogType	type;
	}
}
