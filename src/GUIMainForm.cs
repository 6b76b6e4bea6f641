/*
 * Defines the main window, which receives the message, business and project components and takes
 * its title from the application's product name.
 */
using System.Windows.Forms;
using torneTec.FlexRayMM.GUI.InternalDesign.BusinessLogic;
using torneTec.FlexRayMM.MessageManager.Interfaces;

namespace torneTec.FlexRayMM.GUI
{
	public class GUIMainForm : Form
	{
		public GUIMainForm(MessageManager.MessageManager messageManager, BusinessComponent businessLogic, ProjectManager.ProjectManager projectLogic, SendMessage sendMessage)
		{
			Text = Application.ProductName;
		}
	}
}
