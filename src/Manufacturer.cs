/*
 * Manufacturer exposes a short Code that anyone can read but only internal code can set.
 */
namespace Privevex.Noah.Modules
{
	public class Manufacturer
	{
		public short Code { get; internal set; }
	}
}
