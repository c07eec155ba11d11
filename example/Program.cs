// The README's example: a module starts the module API against the stand-in host client, prints each
// notification while the host raises unbound-action events, and disposes the API.
using System;
using Privevex.Noah.ClientIF;

static class Program
{
	static void Main()
	{
		NoahClient host = NoahClient.Instance;
		host.UnboundActions.Add(new UnBoundAction(1));
		host.UnboundActions.Add(new UnBoundAction(2, 1));

		using (Privevex.Noah.Modules.ModuleAPI api = new Privevex.Noah.Modules.ModuleAPI(42, null))
		{
			api.Notify += PrintNotification;

			host.UnboundActions.Add(new UnBoundAction(3, 2));
			Raise(host, NCEventType.UnBoundActionAdded, 3);
			Raise(host, NCEventType.UnBoundActionActivated, 3);
			Raise(host, NCEventType.UnBoundActionCompleted, 3);
			Raise(host, NCEventType.UnBoundActionRemoved, 1);
		}
	}

	static void Raise(NoahClient host, NCEventType type, int actionId)
	{
		host.Raise(new NCEventArgs { EventType = type, ActionId = actionId, SessionId = 7, ModuleId = 42, ManufacturerId = 3 });
	}

	static void PrintNotification(object sender, EventArgs e)
	{
		Privevex.Noah.Modules.NotifyEventArgs args = (Privevex.Noah.Modules.NotifyEventArgs)e;
		Console.WriteLine("{0}: action {1}, session {2}, module {3}, manufacturer {4}",
			args.Notification, args.ActionId, args.SessionId, args.ModuleId, args.ManufacturerId);
	}
}
