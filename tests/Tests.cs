/*
 * Runs the program's entry point and checks the order of its log lines. Also checks that the log
 * restarts instead of outgrowing its cap, and that thread exceptions are logged as errors.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using torneTec.FlexRayMM.GUI;
using torneTec.FlexRayMM.MessageManager;
using torneTec.FlexRayMM.MessageManager.Interfaces;
using Xunit;

namespace torneTec.FlexRayMM.Tests
{
	public class Tests
	{
		[Fact]
		public void MainLogsStartAndExit()
		{
			string log = Path.Combine(Application.StartupPath, "FlexRayConfigurationTool.log");
			// Deleting the log first means the text read below comes from this run only.
			File.Delete(log);
			EventHandler idle = null;
			// Closing the first open form on the first idle tick ends the message loop so the
			// entry point returns. The handler unhooks itself so later idle ticks do nothing.
			idle = (s, e) => { Application.Idle -= idle; Application.OpenForms[0].Close(); };
			Application.Idle += idle;
			typeof(GUIMainForm).Assembly.EntryPoint.Invoke(null, null);
			string text = File.ReadAllText(log);
			Assert.Contains("InformationProgrammStart", text);
			Assert.True(text.IndexOf("InformationProgrammStart") < text.IndexOf("InformationProgramExit"));
		}

		[Fact]
		public void LogStartsAnewAtCap()
		{
			string log = Path.GetTempFileName();
			MessageManager.MessageManager manager = new MessageManager.MessageManager(log, 200);
			for (int i = 0; i < 20; i++)
				manager.SendMessage(MessageIDList.InformationProgrammStart, MessagePriority.INFORMATION, null, "message " + i);
			// Each line is about 68 bytes, so the 200-byte cap forces repeated restarts over 20
			// messages, yet the last message must remain.
			Assert.True(new FileInfo(log).Length <= 200);
			Assert.Contains("message 19", File.ReadAllText(log));
		}

		[Fact]
		public void ThreadExceptionIsLogged()
		{
			string log = Path.GetTempFileName();
			new MessageManagerErrorHandler(new MessageManager.MessageManager(log, 1048576))
				.Application_ThreadException(null, new ThreadExceptionEventArgs(new Exception("boom")));
			// Priority, ID and text appear next to each other in that order in the formatted line.
			Assert.Contains("ERROR ErrorUnhandledException boom", File.ReadAllText(log));
		}
	}
}
