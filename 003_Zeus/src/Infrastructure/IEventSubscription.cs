namespace Zeus.Infrastructure
{
    using System;

    public interface IEventSubscription
    {
        SubscriptionToken SubscriptionToken { get; set; }

        /// <summary>
        /// What a publication runs with its arguments; null when the subscription is gone.
        /// </summary>
        Action<object[]> GetExecutionStrategy();
    }
}
