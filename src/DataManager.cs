/*
 * Declares an empty data-manager contract and a class implementing it, whose constructor stores
 * nothing.
 */
using torneTec.FlexRayMM.DataManager.Interfaces;
using torneTec.FlexRayMM.MessageManager.Interfaces;

namespace torneTec.FlexRayMM.DataManager.Interfaces
{
	public interface IDataManager
	{
	}
}

namespace torneTec.FlexRayMM.DataManager
{
	public class DataManager : IDataManager
	{
		public DataManager(SendMessage sendMessage)
		{
		}
	}
}
