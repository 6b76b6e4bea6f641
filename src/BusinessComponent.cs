/*
 * Bundles the data and generator components for the interface layer. Both data properties return
 * the one data manager passed in, and the message callback is accepted but not stored.
 */
using torneTec.FlexRayMM.DataManager.Interfaces;
using torneTec.FlexRayMM.GeneratorsManager.Interfaces;
using torneTec.FlexRayMM.MessageManager.Interfaces;

namespace torneTec.FlexRayMM.GUI.InternalDesign.BusinessLogic
{
	public class BusinessComponent
	{
		public IDataManager ConfigurationComponent { get; }
		public IDataManager FIBEXComponent { get; }
		public IGeneratorsManager GenManComponent { get; }

		public BusinessComponent(IDataManager dataManager, IGeneratorsManager genManager, SendMessage sendMessage)
		{
			// Both properties refer to the same object, so a change made through either one is
			// seen through the other.
			ConfigurationComponent = FIBEXComponent = dataManager;
			GenManComponent = genManager;
		}
	}
}
