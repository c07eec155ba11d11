namespace Privevex.Noah.Modules
{
	/// <summary>
	/// The host's unbound-action events as modules see them: the members of NCEventType, in its order.
	/// </summary>
	public enum NotificationType
	{
		UnBoundActionAdded,
		UnBoundActionActivated,
		UnBoundActionRemoved,
		UnBoundActionRestored,
		UnBoundActionDeleted,
		UnBoundActionCompleted,
		UnBoundActionUpdated,
	}
}
