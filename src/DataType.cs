/*
 * Declares DataType, a NoahObjectBase with no members; DataTypes lists hold it.
 */
namespace Privevex.Noah.Modules
{
	public class DataType : NoahObjectBase
	{
	}
}
