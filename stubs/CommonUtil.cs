// Stand-in for PRIVEVEX.Noah.CommonUtil: the module API's launch info, read from the command line.
using System;

namespace PRIVEVEX.Noah.CommonUtil
{
	public class LaunchInfo
	{
		public string ModulePath;
		public string EntryModule;
		public string ConfigFile;
		public bool Print;
		public object IMCClient;
		public object Action;
		public object UnboundAction;
	}

	public static class Util
	{
		public static LaunchInfo ParseCmdLineModuleAPI(string[] args)
		{
			LaunchInfo info = new LaunchInfo();
			foreach (string arg in args)
			{
				info.ModulePath = Option(arg, "/ModulePath:") ?? info.ModulePath;
				info.EntryModule = Option(arg, "/EntryModule:") ?? info.EntryModule;
				info.ConfigFile = Option(arg, "/ConfigFile:") ?? info.ConfigFile;
				info.Print |= string.Equals(arg, "/Print", StringComparison.OrdinalIgnoreCase);
			}
			return info;
		}

		private static string Option(string arg, string name)
		{
			return arg.StartsWith(name, StringComparison.OrdinalIgnoreCase) ? arg.Substring(name.Length) : null;
		}
	}
}
