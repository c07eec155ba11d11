/*
 * Event data for a notification: its type plus action, session, module and manufacturer ids, which
 * only this assembly can set.
 */
using System;

namespace Privevex.Noah.Modules
{
    public class NotifyEventArgs : EventArgs
    {
        public NotificationType Notification { get; internal set; }

        public int ActionId { get; internal set; }
        public int SessionId { get; internal set; }
        public int ModuleId { get; internal set; }
        public int ManufacturerId { get; internal set; }
    }
}
