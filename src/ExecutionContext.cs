/*
 * Answers process-wide facts for the module API: a bracketed app-domain name prefix, Root's
 * namespace as a prefix, an EditOldActions flag and the all-users application data folder.
 */
using System;
using Privevex.Utility;

namespace Privevex.Noah.Modules
{
	static class ExecutionContext
	{
		internal static class Noah
		{
			internal static string AppEnvironmentName
			{
				get { return "[" + AppDomain.CurrentDomain.FriendlyName + "] "; }
			}

			internal static string LocalNamespaceName
			{
				get { return typeof(Root).Namespace + ": "; }
			}

			internal static bool EditOldActions
			{
				get
				{
					bool editOldActions;
					// A missing setting or one that does not parse as a boolean reads as false.
					return bool.TryParse(new SettingsCollection().GetSetting("EditOldActions"), out editOldActions) && editOldActions;
				}
			}

			internal static string CommonAppDataPath
			{
				get { return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData); }
			}
		}
	}
}
