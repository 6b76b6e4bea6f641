/*
 * Declares the project manager, whose constructor takes both data managers, the business
 * component, the generator manager and a message callback, keeping none of them.
 */
using torneTec.FlexRayMM.DataManager.Interfaces;
using torneTec.FlexRayMM.GeneratorsManager.Interfaces;
using torneTec.FlexRayMM.GUI.InternalDesign.BusinessLogic;
using torneTec.FlexRayMM.MessageManager.Interfaces;

namespace torneTec.FlexRayMM.ProjectManager
{
	public class ProjectManager
	{
		public ProjectManager(IDataManager configuration, IDataManager fibex, BusinessComponent businessLogic, IGeneratorsManager genManager, SendMessage sendMessage)
		{
		}
	}
}
