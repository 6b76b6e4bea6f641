/*
 * Appends one timestamped line per message to a size-capped log file. Callers supply an ID, a
 * priority, an optional exception and text, matching the SendMessage delegate shape. The error
 * handler sends unhandled UI-thread exceptions into the same log as errors.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;
using torneTec.FlexRayMM.MessageManager.Interfaces;

namespace torneTec.FlexRayMM.MessageManager.Interfaces
{
	public delegate void SendMessage(MessageIDList id, MessagePriority priority, Exception exception, string text);

	public enum MessageIDList
	{
		InformationProgrammStart,
		InformationProgramExit,
		ErrorUnhandledException
	}

	public enum MessagePriority
	{
		INFORMATION,
		ERROR
	}
}

namespace torneTec.FlexRayMM.MessageManager
{
	public class MessageManager
	{
		string logFile;
		int maxLogSize;

		public MessageManager(string logFile, int maxLogSize)
		{
			this.logFile = logFile;
			this.maxLogSize = maxLogSize;
		}

		public void SendMessage(MessageIDList id, MessagePriority priority, Exception exception, string text)
		{
			// The line holds a sortable local time, the priority, the ID and the text, then the
			// exception's ToString when one is given, for example "... INFORMATION
			// InformationProgrammStart message 3".
			string line = DateTime.Now.ToString("s") + " " + priority + " " + id + " " + text + (exception == null ? "" : " " + exception) + Environment.NewLine;
			// The size check counts UTF-8 bytes, matching AppendAllText's default encoding. A
			// single line larger than the cap is still written after the delete, so the file can
			// exceed the cap.
			FileInfo log = new FileInfo(logFile);
			// A message that would take the log past its cap starts the file anew.
			if (log.Exists && log.Length + Encoding.UTF8.GetByteCount(line) > maxLogSize)
				log.Delete();
			// Creates the file when it does not exist.
			File.AppendAllText(logFile, line);
		}
	}

	public class MessageManagerErrorHandler
	{
		MessageManager messageManager;

		public MessageManagerErrorHandler(MessageManager messageManager)
		{
			this.messageManager = messageManager;
		}

		public void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
		{
			// The exception's message doubles as the log text, so the line shows it before the
			// full exception.
			messageManager.SendMessage(MessageIDList.ErrorUnhandledException, MessagePriority.ERROR, e.Exception, e.Exception.Message);
		}
	}
}
