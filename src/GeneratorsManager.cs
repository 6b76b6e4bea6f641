/*
 * Declares an empty generator-manager contract and a class implementing it, whose constructor
 * receives a message callback without storing it.
 */
using torneTec.FlexRayMM.GeneratorsManager.Interfaces;
using torneTec.FlexRayMM.MessageManager.Interfaces;

namespace torneTec.FlexRayMM.GeneratorsManager.Interfaces
{
	public interface IGeneratorsManager
	{
	}
}

namespace torneTec.FlexRayMM.GeneratorsManager
{
	public class GeneratorsManager : IGeneratorsManager
	{
		public GeneratorsManager(SendMessage sendMessage)
		{
		}
	}
}
