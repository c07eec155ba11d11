// Stand-in for Privevex.Utility's settings: each setting is the running program's appSettings value,
// or, once Load(path) has read the settings file at path (an appSettings config file), that file's value.
using System.Configuration;

namespace Privevex.Utility
{
	public class SettingsCollection
	{
		private KeyValueConfigurationCollection _loaded;

		public void Load(string path)
		{
			ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = path };
			_loaded = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).AppSettings.Settings;
		}

		public string GetSetting(string key)
		{
			if (_loaded == null)
				return ConfigurationManager.AppSettings[key];
			KeyValueConfigurationElement element = _loaded[key];
			return element == null ? null : element.Value;
		}
	}
}
