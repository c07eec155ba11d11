/*
 * Module pairs a ModuleId with its ModuleCategory, both set internally.
 */
namespace Privevex.Noah.Modules
{
	public class Module
	{
		public int ModuleId { get; internal set; }
		public ModuleCategory Category { get; internal set; }
	}
}
