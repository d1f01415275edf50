namespace Zeus.Infrastructure
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Hands out one event object per event type, so publishers and subscribers of a type meet.
    /// </summary>
    public class EventAggregator
    {
        private readonly Dictionary<Type, BaseEvent> _events = new Dictionary<Type, BaseEvent>();

        public TEvent GetEvent<TEvent>() where TEvent : BaseEvent, new()
        {
            lock (_events)
            {
                BaseEvent existing;
                if (!_events.TryGetValue(typeof(TEvent), out existing))
                {
                    existing = new TEvent();
                    _events[typeof(TEvent)] = existing;
                }
                return (TEvent)existing;
            }
        }
    }
}
