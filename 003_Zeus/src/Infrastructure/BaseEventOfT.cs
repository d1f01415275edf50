namespace Zeus.Infrastructure
{
    using System;

    /// <summary>
    /// An event whose subscribers each get the published payload.
    /// </summary>
    public class BaseEvent<TPayload> : BaseEvent
    {
        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            return base.Subscribe(new EventSubscription<TPayload>(action));
        }

        public void Publish(TPayload payload)
        {
            base.Publish(payload);
        }
    }
}
