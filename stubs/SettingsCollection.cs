// Stand-in for Privevex.Utility's settings: each setting is the running program's appSettings value.
using System.Configuration;

namespace Privevex.Utility
{
	public class SettingsCollection
	{
		public string GetSetting(string key)
		{
			return ConfigurationManager.AppSettings[key];
		}
	}
}
