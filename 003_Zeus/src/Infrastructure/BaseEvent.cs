/*
 * Keeps a list of subscriptions, locking on that list for every access, and lets subclasses
 * subscribe for a fresh token or publish arguments. Publishing asks each subscription for an
 * execution strategy, drops those that return null, then calls the rest. Tokens let callers test
 * for or remove a subscription; an unknown token is ignored.
 */
namespace Zeus.Infrastructure
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public abstract class BaseEvent
    {
        #region Fields (1)
        private readonly List<IEventSubscription> _subscriptions = new List<IEventSubscription>();
        #endregion Fields

        #region Properties (1)

        protected ICollection<IEventSubscription> Subscriptions
        {
            get 
            { 
                return _subscriptions; 
            }
        }

        #endregion Properties

        #region Methods (5)

        // Public Methods (2)

        public virtual bool Contains(SubscriptionToken token)
        {
            lock (_subscriptions)
            {
                var subscription = _subscriptions.FirstOrDefault(evt => evt.SubscriptionToken == token);
                return (subscription != null);
            }
        }

        public virtual void Unsubscribe(SubscriptionToken token)
        {
            lock (_subscriptions)
            {
                var subscription = _subscriptions.FirstOrDefault(evt => evt.SubscriptionToken == token);
                if (subscription != null)
                {
                    _subscriptions.Remove(subscription);
                }
            }
        }

        // Protected Methods (2)

        protected virtual void Publish(params object[] arguments)
        {
            // Strategies are collected under the lock but invoked after it is released, so a
            // handler that subscribes or unsubscribes does not change the list this publish is
            // running.
            List<Action<object[]>> executionStrategies = PruneAndReturnStrategies();

            foreach (Action<object[]> executionStrategy in executionStrategies)
            {
                executionStrategy(arguments);
            }
        }

        protected virtual SubscriptionToken Subscribe(IEventSubscription eventSubscription)
        {
            // A new token is assigned before the subscription enters the list, replacing any token
            // it carried.
            eventSubscription.SubscriptionToken = new SubscriptionToken();

            lock (_subscriptions)
            {
                _subscriptions.Add(eventSubscription);
            }

            return eventSubscription.SubscriptionToken;
        }

        // Private Methods (1)

        private List<Action<object[]>> PruneAndReturnStrategies()
        {
            var returnList = new List<Action<object[]>>();

            lock (_subscriptions)
            {
                // Walking from the end lets RemoveAt drop an item without shifting those still to
                // visit. With subscriptions A, B, C where B yields null, the loop visits C, B, A,
                // removes B and returns [C, A], so handlers run in reverse subscription order.
                for (int i = _subscriptions.Count - 1; i >= 0; i--)
                {
                    Action<object[]> listItem = _subscriptions[i].GetExecutionStrategy();

                    if (listItem == null)
                    {
                        _subscriptions.RemoveAt(i);
                    }
                    else
                    {
                        returnList.Add(listItem);
                    }
                }
            }

            return returnList;
        }

        #endregion Methods

    }
}
