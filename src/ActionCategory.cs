/*
 * Declares ActionCategory, a NoahObjectBase that adds no members of its own.
 */
namespace Privevex.Noah.Modules
{
	public class ActionCategory : NoahObjectBase
	{
	}
}
