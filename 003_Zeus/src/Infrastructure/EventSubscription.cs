namespace Zeus.Infrastructure
{
    using System;

    /// <summary>
    /// Runs its action with the first published argument as the payload.
    /// </summary>
    public class EventSubscription<TPayload> : IEventSubscription
    {
        private readonly Action<TPayload> _action;

        public EventSubscription(Action<TPayload> action)
        {
            _action = action;
        }

        public SubscriptionToken SubscriptionToken { get; set; }

        public Action<object[]> GetExecutionStrategy()
        {
            return arguments => _action((TPayload)arguments[0]);
        }
    }
}
