/*
 * GetCurrentModule returns whatever Root Global.Root holds at the time of the call.
 */
namespace Privevex.Noah.Modules
{
	static class ModuleRegistry
	{
		internal static Root GetCurrentModule()
		{
			return Global.Root;
		}
	}
}
