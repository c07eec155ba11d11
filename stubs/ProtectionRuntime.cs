// Stand-in for the protection runtime of the obfuscated build (not rebuilt). Its hidden strings stay
// hidden: the text lookup answers with the entry's number, such as "#43474", and decodes nothing.
using Microsoft.Win32;

namespace LKMJCALAIHLDFAKKONKPOLKMCJLNPEMAFFIC
{
	public static class ENHFBPMCIEDGKKINDENIMFGMOAAEPHHNOPAJ
	{
		public static void FCKCFAJDJEMKBNGNGMHEIMKLKAABJMJCGFPC()
		{
		}
	}
}

namespace DCCFPOPAKKMCGIACDDJEJELFILPHLNGGCCKO
{
	public static class MGLDHHGNFOFDMJPCPGBKCLJGGFLGGAEDLHCO
	{
		// Reads a registry value; there is no registry on Linux, and nothing here calls it.
		public static object OGKKGAGBIOGOFMELKHNHABGKJGKOIHCDCHKC(RegistryHive hive, object keyName, object valueName)
		{
			using (RegistryKey root = RegistryKey.OpenBaseKey(hive, RegistryView.Default))
			using (RegistryKey key = root.OpenSubKey((string)keyName))
			{
				return key == null ? null : key.GetValue((string)valueName);
			}
		}
	}
}

namespace Privevex.Noah.Modules
{
	public static class StringResources
	{
		public static class Decoder
		{
			public static string GetString(int entry)
			{
				return "#" + entry;
			}
		}
	}
}
