/*
 * Keeps the current module instance's collection of unbound actions in step with client-core
 * events. LoadUnboundActions fills the collection from the client core and skips actions already
 * marked removed for this instance. HandleRequest then applies add, activate, remove, restore,
 * delete, complete and update events to that same collection, and returns false for any other
 * event type. Remove and delete events also strip the departed action's id from every remaining
 * action's ReferencedActions. LoadUnboundActions must run before any event arrives, because the
 * handlers use unboundActions without a null check.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Privevex.Noah.ClientIF;
using Privevex.Noah.Modules;
using log4net;

namespace ModuleAPI.Chain
{
	internal class UnboundActionChain : IChain
	{
		private static readonly ILog log;

		/// <summary>
		/// Stays null until LoadUnboundActions runs.
		/// </summary>
		private UnboundActions unboundActions;

		static UnboundActionChain()
		{
			log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
		}

		public UnboundActions Actions
		{
			get
			{
				return unboundActions;
			}
		}

		/// <summary>
		/// Rebuilds each action's ReferencedActions without actionId, dropping every occurrence.
		/// For example, [3,7,3] with actionId 3 becomes [7], and [3] becomes null rather than an
		/// empty array. Actions that never reference the id keep their existing array.
		/// </summary>
		public void RemoveReferencedAction(int actionId)
		{
			// Treats a collection that was never loaded as empty.
			int count = (unboundActions != null) ? unboundActions.Count : 0;
			for (int i = 0; i < count; i++)
			{
				UnboundAction action = unboundActions[i];
				int length = (action.ReferencedActions != null) ? action.ReferencedActions.Length : 0;
				if (length <= 0)
				{
					continue;
				}
				bool found = false;
				// Created only when an id survives, so an action whose only references were
				// actionId ends up with null.
				List<int> remaining = null;
				for (int j = 0; j < length; j++)
				{
					if (actionId == action.ReferencedActions[j])
					{
						found = true;
					}
					else
					{
						if (remaining == null)
						{
							remaining = new List<int>();
						}
						remaining.Add(action.ReferencedActions[j]);
					}
				}
				if (!found)
				{
					continue;
				}
				if (remaining != null && remaining.Count != 0)
				{
					action.ReferencedActions = remaining.ToArray();
				}
				else
				{
					action.ReferencedActions = null;
				}
			}
		}

		/// <summary>
		/// Each call builds a fresh collection, so previously loaded actions are discarded. Each
		/// new UnboundAction is handed the collection it belongs to.
		/// </summary>
		public void LoadUnboundActions()
		{
			unboundActions = new UnboundActions();
			foreach (IUnBoundAction action in ((IClientCore)ModuleRegistry.GetCurrentModule().GetClientCore()).GetUnBoundActions(ModuleRegistry.GetCurrentModule().InstanceId))
			{
				if (action.IsRemoved(ModuleRegistry.GetCurrentModule().InstanceId))
				{
					continue;
				}
				unboundActions.AddAction(new UnboundAction(action, unboundActions));
			}
		}

		/// <summary>
		/// Answers true for each of the seven unbound-action event types, even when the handler
		/// only logged an error.
		/// </summary>
		bool IChain.HandleRequest(INCEventArgs args)
		{
			switch (args.EventType)
			{
			case NCEventType.UnBoundActionAdded:
				if (log.IsInfoEnabled)
				{
					log.InfoFormat(StringResources.Decoder.GetString(43474), args.EventType, args.ActionId, args.SessionId);
				}
				unboundActions.AddAction(new UnboundAction((IUnBoundAction)((IClientCore)ModuleRegistry.GetCurrentModule().GetClientCore()).GetUnBoundAction(ModuleRegistry.GetCurrentModule().InstanceId, args.ActionId), unboundActions));
				return true;
			case NCEventType.UnBoundActionActivated:
				if (log.IsInfoEnabled)
				{
					log.InfoFormat(StringResources.Decoder.GetString(44764), args.EventType, args.ActionId, args.SessionId);
				}
				try
				{
					// Any exception from the lookup or the activation is logged, and the event
					// still counts as handled.
					unboundActions.Get(args.ActionId, false).Activate();
				}
				catch (Exception ex)
				{
					log.ErrorFormat(StringResources.Decoder.GetString(44870), args.ActionId, ex.Message);
				}
				return true;
			case NCEventType.UnBoundActionRemoved:
				if (log.IsInfoEnabled)
				{
					log.InfoFormat(StringResources.Decoder.GetString(44252), args.EventType, args.ActionId, args.SessionId);
				}
				try
				{
					// Parent is cleared before removal, and the action is looked up again to pass
					// to RemoveAction.
					unboundActions.Get(args.ActionId, false).Parent = null;
					if (!unboundActions.RemoveAction(unboundActions.Get(args.ActionId, false)))
					{
						log.ErrorFormat(StringResources.Decoder.GetString(44358), args.ActionId);
					}
				}
				catch (Exception ex)
				{
					log.ErrorFormat(StringResources.Decoder.GetString(44490), args.ActionId, ex.Message);
				}
				// Runs even if the removal failed or threw, so references to the id are always
				// cleaned up.
				RemoveReferencedAction(args.ActionId);
				return true;
			case NCEventType.UnBoundActionRestored:
				if (log.IsInfoEnabled)
				{
					log.InfoFormat(StringResources.Decoder.GetString(44658), args.EventType, args.ActionId, args.SessionId);
				}
				// Restoring rebuilds the action from the client core in the same way as an add.
				unboundActions.AddAction(new UnboundAction((IUnBoundAction)((IClientCore)ModuleRegistry.GetCurrentModule().GetClientCore()).GetUnBoundAction(ModuleRegistry.GetCurrentModule().InstanceId, args.ActionId), unboundActions));
				return true;
			case NCEventType.UnBoundActionDeleted:
				if (log.IsInfoEnabled)
				{
					log.InfoFormat(StringResources.Decoder.GetString(43580), args.EventType, args.ActionId, args.SessionId);
				}
				try
				{
					// Same sequence as the remove event, but it uses its own log messages.
					unboundActions.Get(args.ActionId, false).Parent = null;
					if (!unboundActions.RemoveAction(unboundActions.Get(args.ActionId, false)))
					{
						log.ErrorFormat(StringResources.Decoder.GetString(43686), args.ActionId);
					}
				}
				catch (Exception ex)
				{
					log.ErrorFormat(StringResources.Decoder.GetString(43800), args.ActionId, ex.Message);
				}
				RemoveReferencedAction(args.ActionId);
				return true;
			case NCEventType.UnBoundActionCompleted:
				if (log.IsInfoEnabled)
				{
					log.InfoFormat(StringResources.Decoder.GetString(44108), args.EventType, args.ActionId, args.SessionId);
				}
				// The null-conditional skips completion events for actions that are not in the
				// collection.
				unboundActions.Get(args.ActionId, false)?.SetStatus(StringResources.Decoder.GetString(44214));
				return true;
			case NCEventType.UnBoundActionUpdated:
				if (log.IsInfoEnabled)
				{
					log.InfoFormat(StringResources.Decoder.GetString(43964), args.EventType, args.ActionId, args.SessionId);
				}
				// As with completion, an update for an unknown id is silently ignored.
				unboundActions.Get(args.ActionId, false)?.SetStatus(StringResources.Decoder.GetString(44070));
				return true;
			default:
				return false;
			}
		}
	}
}
