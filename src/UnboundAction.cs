/*
 * Holds one host unbound action under the host's id; Id and ReferencedActions are copied from the
 * host object at construction, while Active and Status change only through Activate and SetStatus.
 */
using Privevex.Noah.ClientIF;

namespace Privevex.Noah.Modules
{
	/// <summary>
	/// An unbound action of the host, under the host's id.
	/// </summary>
	class UnboundAction : NoahObjectBase
	{
		internal UnboundAction(IUnBoundAction action, UnboundActions parent)
		{
			Id = action.Id;
			ReferencedActions = action.ReferencedActions;
			Parent = parent;
		}

		public int[] ReferencedActions { get; set; }

		public UnboundActions Parent { get; set; }

		public bool Active { get; private set; }

		public string Status { get; private set; }

		/// <summary>
		/// Active can only turn true here; nothing in this class sets it back to false.
		/// </summary>
		internal void Activate()
		{
			Active = true;
		}

		internal void SetStatus(string status)
		{
			Status = status;
		}
	}
}
