/*
 * Declares ActionConverters, an internal class that has no members.
 */
namespace Privevex.Noah.Modules
{
	class ActionConverters
	{
	}
}
