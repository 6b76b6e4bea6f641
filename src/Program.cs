/*
 * Starts the configuration tool: it creates a message manager that logs to a file in the startup
 * folder and builds the data, generator, business and project components, each reporting through
 * that manager's SendMessage delegate. It then sets up Windows Forms, routes unhandled UI-thread
 * exceptions to the message manager and runs the main form. The message manager comes first so
 * that every later component, and the start and exit entries, can report through it.
 */
namespace torneTec.FlexRayMM.Program
{
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using torneTec.FlexRayMM.DataManager;
using torneTec.FlexRayMM.DataManager.Interfaces;
using torneTec.FlexRayMM.MessageManager;
using torneTec.FlexRayMM.MessageManager.Interfaces;
using torneTec.FlexRayMM.GUI;
using torneTec.FlexRayMM.GUI.InternalDesign.BusinessLogic;
using torneTec.FlexRayMM.GeneratorsManager.Interfaces;
using torneTec.FlexRayMM.GeneratorsManager;
using torneTec.FlexRayMM.ProjectManager;


	static class Program
	{
		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung.
		/// </summary>
		[STAThread]
		static void Main()
		{
            
            string logFile = Path.Combine(Application.StartupPath, "FlexRayConfigurationTool.log");
            MessageManager messageManager = new MessageManager(logFile, 1048576);

            /* continue Initialize */
            DataManager dataManager = 
                new DataManager(new SendMessage(messageManager.SendMessage));
            GeneratorsManager genManager =
                new GeneratorsManager(new SendMessage(messageManager.SendMessage));
            messageManager.SendMessage(MessageIDList.InformationProgrammStart,
                MessagePriority.INFORMATION, null, Application.ProductName + " (" + Application.ProductVersion + ")");
            BusinessComponent businesslogic = new BusinessComponent(dataManager, genManager, 
                new SendMessage(messageManager.SendMessage));

            // Needs the finished business component, because it takes its configuration, FIBEX and
            // generator sub-components as well as the component itself.
            ProjectManager projectLogic = new ProjectManager(businesslogic.ConfigurationComponent, 
                businesslogic.FIBEXComponent, businesslogic, businesslogic.GenManComponent,
                new SendMessage(messageManager.SendMessage));
            // These Windows Forms settings must come before any window is created;
            // SetCompatibleTextRenderingDefault throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Also has to precede window creation; with CatchException, UI-thread exceptions raise
            // Application.ThreadException instead of ending the process.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            MessageManagerErrorHandler mmEH = new MessageManagerErrorHandler(messageManager);
            // Only UI-thread exceptions reach this handler; exceptions on other threads do not
            // raise this event.
            Application.ThreadException += new ThreadExceptionEventHandler(mmEH.Application_ThreadException);
            
            GUIMainForm gui = null;
            /* start the GUI main form and pass the protected parts of several components */
            try
            {
                gui = new GUIMainForm(messageManager, businesslogic, projectLogic, new SendMessage(messageManager.SendMessage));
            }
            catch (Exception ex)
            {
                // Construction of the main form failed, so there is no window to run; the program
                // logs the cause and ends without logging its exit.
                messageManager.SendMessage(MessageIDList.ErrorUnhandledException, MessagePriority.ERROR, ex, ex.Message);
                Application.Exit();
                Application.ExitThread();
                return;
            }

            
            // Blocks until the main form closes, so the exit entry below is written only after a
            // normal shutdown.
            Application.Run(gui);
            messageManager.SendMessage(MessageIDList.InformationProgramExit, MessagePriority.INFORMATION,
                 null, Application.ProductName + " (" + Application.ProductVersion + ")");

            return;
        }
	}
}
