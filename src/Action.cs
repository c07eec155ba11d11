/*
 * Declares Action, a NoahObjectBase with no members of its own.
 */
namespace Privevex.Noah.Modules
{
	public class Action : NoahObjectBase
	{
	}
}
