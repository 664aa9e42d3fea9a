/*
 * Saves and reads boolean preferences, each under a string key.
 */
namespace Ditty.Common
{
	public interface ILocalPrefsService
	{
		void SaveBool(string key, bool valueToStore);

		bool GetBool(string key);
	}
}
