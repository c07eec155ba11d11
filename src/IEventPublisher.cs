using System;
namespace Privevex.Noah.Modules
{
	#region	IEventPublisher Interface

	/// <summary>
	/// Interface for an object acting as an event publisher.
	/// </summary>
	interface IEventPublisher
	{
		#region	Events

		/// <summary>
		/// Occurs when an event that is being published occurs.
		/// </summary>
		event EventHandler Notify;

		#endregion
	}

	#endregion
}
