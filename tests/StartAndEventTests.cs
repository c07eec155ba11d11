/*
 * Drives the module API through the client's event path. TestHost starts an API, and the client's
 * Raise passes an NCEventArgs to the attached handlers. The UnboundActionChain then updates its
 * Actions list, and the API's Notify reports the event as a NotifyEventArgs. Each test checks the
 * chain's list afterwards, looking actions up by id with NoahObjectCollection.Get.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Privevex.Noah.ClientIF;
using Xunit;

namespace Privevex.Noah.Modules.Tests
{
	public class StartTests
	{
		[Fact]
		public void Start_ConnectsToTheClientAndLoadsTheActionsNotRemoved()
		{
			using (ModuleAPI api = TestHost.Start(1))
			{
				Assert.True(Global.Root.Initialized);
				Assert.Same(TestHost.Client, Global.Root.NoahClientInstance);
				// Action 3 is seeded as removed for Root's instance, so only actions 1 and 2 load.
				Assert.Equal(new[] { 1, 2 }, TestHost.Chain.Actions.Select(action => action.Id));
			}
		}
	}

	/// <summary>
	/// Each test starts from the client's actions and leaves them as it found them.
	/// </summary>
	public class UnboundActionEventTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance of the class for each test, so each test gets its own API
		/// and notification list, and Dispose runs after each test.
		/// </summary>
		private readonly ModuleAPI _api = TestHost.Start(11);
		private readonly List<NotifyEventArgs> _notified = new List<NotifyEventArgs>();

		public UnboundActionEventTests()
		{
			_api.Notify += (sender, e) => _notified.Add((NotifyEventArgs)e);
			// Reloading from the client first undoes any change a previous test made to the
			// chain's action list.
			TestHost.Chain.LoadUnboundActions();
		}

		public void Dispose()
		{
			// Tests add actions to the client only with ids of 10 and up, so removing those and
			// reloading restores the seeded actions 1 and 2.
			TestHost.Client.UnboundActions.RemoveAll(action => action.Id >= 10);
			TestHost.Chain.LoadUnboundActions();
			_api.Dispose();
		}

		private UnboundActions Raise(NCEventType type, int actionId)
		{
			TestHost.Client.Raise(new NCEventArgs { EventType = type, ActionId = actionId, SessionId = 5, ModuleId = 11, ManufacturerId = 7 });
			// Every raise must reach Notify, with a notification whose name equals the event
			// type's name.
			Assert.Equal(type.ToString(), _notified.Last().Notification.ToString());
			return TestHost.Chain.Actions;
		}

		[Fact]
		public void ClientEvent_ReachesTheChainAndTheModulesNotify()
		{
			TestHost.Client.UnboundActions.Add(new UnBoundAction(10));

			UnboundActions actions = Raise(NCEventType.UnBoundActionAdded, 10);

			Assert.Equal(new[] { 1, 2, 10 }, actions.Select(action => action.Id));
			NotifyEventArgs args = Assert.Single(_notified);
			Assert.Equal(NotificationType.UnBoundActionAdded, args.Notification);
			// Action 10, session 5, module 11 and manufacturer 7 are passed through unchanged from
			// the raised event arguments.
			Assert.Equal(new[] { 10, 5, 11, 7 }, new[] { args.ActionId, args.SessionId, args.ModuleId, args.ManufacturerId });
		}

		[Theory]
		[InlineData(NCEventType.UnBoundActionAdded)]
		[InlineData(NCEventType.UnBoundActionRestored)]
		public void AddedAndRestored_FetchTheActionFromTheClient(NCEventType type)
		{
			TestHost.Client.UnboundActions.Add(new UnBoundAction(12, 1, 2));

			// With throwIfNotFound set, Get fails the test unless the chain fetched action 12 from
			// the client.
			UnboundAction action = Raise(type, 12).Get(12, true);

			Assert.Equal(new[] { 1, 2 }, action.ReferencedActions);
		}

		[Fact]
		public void Activated_ActivatesTheAction()
		{
			Assert.True(Raise(NCEventType.UnBoundActionActivated, 2).Get(2, true).Active);
			Assert.False(TestHost.Chain.Actions.Get(1, true).Active);
		}

		[Theory]
		[InlineData(NCEventType.UnBoundActionCompleted, 44214)]
		[InlineData(NCEventType.UnBoundActionUpdated, 44070)]
		public void CompletedAndUpdated_SetTheStatusEntryTheCodeNames(NCEventType type, int entry)
		{
			// Each of the two events sets the action's status to the string-resource text of the
			// entry given with it.
			Assert.Equal(StringResources.Decoder.GetString(entry), Raise(type, 1).Get(1, true).Status);
		}

		[Theory]
		[InlineData(NCEventType.UnBoundActionRemoved)]
		[InlineData(NCEventType.UnBoundActionDeleted)]
		public void RemovedAndDeleted_TakeTheActionOutAndStripItsId(NCEventType type)
		{
			UnboundAction removed = TestHost.Chain.Actions.Get(1, true);

			UnboundActions actions = Raise(type, 1);

			Assert.Equal(new[] { 2 }, actions.Select(action => action.Id));
			// Action 2 referenced only action 1, so removing action 1 leaves action 2's references
			// null rather than an empty array.
			Assert.Null(actions.Get(2, true).ReferencedActions);
			// The action taken out of the list must no longer have a Parent.
			Assert.Null(removed.Parent);
		}

		[Theory]
		[InlineData(NCEventType.UnBoundActionRemoved)]
		[InlineData(NCEventType.UnBoundActionCompleted)]
		[InlineData(NCEventType.UnBoundActionUpdated)]
		public void UnknownId_ThrowsNothingAndKeepsTheList(NCEventType type)
		{
			// Action 99 is not in the chain, so the event must be handled without an exception and
			// the list must stay 1 and 2.
			UnboundActions actions = Raise(type, 99);

			Assert.Equal(new[] { 1, 2 }, actions.Select(action => action.Id));
			Assert.Null(actions.Get(99, false));
			Assert.Throws<KeyNotFoundException>(() => actions.Get(99, true));
		}

		[Fact]
		public void RemoveReferencedAction_KeepsTheOrderAndLeavesNullWhenNoneIsLeft()
		{
			TestHost.Client.UnboundActions.Add(new UnBoundAction(10, 4, 5, 6));
			TestHost.Client.UnboundActions.Add(new UnBoundAction(11, 5, 5));
			TestHost.Chain.LoadUnboundActions();

			// Worked case: action 10 referenced 4, 5 and 6 and keeps 4 and 6 in order; action 11
			// referenced 5 twice, so both go and null is left; action 2 keeps its reference to 1.
			TestHost.Chain.RemoveReferencedAction(5);

			UnboundActions actions = TestHost.Chain.Actions;
			Assert.Equal(new[] { 4, 6 }, actions.Get(10, true).ReferencedActions);
			Assert.Null(actions.Get(11, true).ReferencedActions);
			Assert.Equal(new[] { 1 }, actions.Get(2, true).ReferencedActions);
		}
	}
}
