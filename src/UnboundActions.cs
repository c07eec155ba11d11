/*
 * UnboundActions is a NoahObjectCollection of UnboundAction: AddAction appends, and RemoveAction
 * returns whether Remove found the action.
 */
namespace Privevex.Noah.Modules
{
	class UnboundActions : NoahObjectCollection<UnboundAction>
	{
		internal void AddAction(UnboundAction action)
		{
			Add(action);
		}

		internal bool RemoveAction(UnboundAction action)
		{
			return Remove(action);
		}
	}
}
