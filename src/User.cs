/*
 * User carries Initials and a Name, both set internally.
 */
namespace Privevex.Noah.Modules
{
	public class User
	{
		public string Initials { get; internal set; }
		public string Name { get; internal set; }
	}
}
