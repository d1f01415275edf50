/*
 * Checks the aggregator's routing: GetEvent keeps one event object per type, so a publication
 * reaches only that type's subscribers, and a token lets a subscriber leave so that later
 * publications miss it.
 */
using System.Collections.Generic;
using Xunit;
using Zeus.Classes.Events;
using Zeus.Events;
using Zeus.Infrastructure;

namespace Zeus.Infrastructure.Tests
{
    public class EventAggregatorTests
    {
        [Fact]
        public void PublishReachesEverySubscriberOfTheSameEventTypeOnly()
        {
            EventAggregator hub = new EventAggregator();
            List<string> heard = new List<string>();
            // A null payload reaches each subscriber as null; the ?? turns it into the word null
            // so the list can record it.
            hub.GetEvent<UpDateSolution>().Subscribe(o => heard.Add("explorer " + (o ?? "null")));
            hub.GetEvent<UpDateSolution>().Subscribe(o => heard.Add("second " + (o ?? "null")));
            hub.GetEvent<CloseSolution>().Subscribe(o => heard.Add("close"));

            hub.GetEvent<UpDateSolution>().Publish(null);

            // The later subscriber is expected first, so the test fixes the delivery order as
            // newest subscription first, and CloseSolution's handler must not appear.
            Assert.Equal(new[] { "second null", "explorer null" }, heard);
            Assert.Same(hub.GetEvent<ToolBox>(), hub.GetEvent<ToolBox>());
        }

        [Fact]
        public void TheSubscriberGetsThePayloadUntilItUnsubscribes()
        {
            EventAggregator hub = new EventAggregator();
            List<object> heard = new List<object>();
            SubscriptionToken token = hub.GetEvent<ViewSolutionExplorer>().Subscribe(heard.Add);
            object payload = new object();

            hub.GetEvent<ViewSolutionExplorer>().Publish(payload);
            Assert.True(hub.GetEvent<ViewSolutionExplorer>().Contains(token));
            hub.GetEvent<ViewSolutionExplorer>().Unsubscribe(token);
            // This is published after the unsubscribe, so its payload must not reach the list.
            hub.GetEvent<ViewSolutionExplorer>().Publish(new object());

            Assert.Same(payload, Assert.Single(heard));
            Assert.False(hub.GetEvent<ViewSolutionExplorer>().Contains(token));
        }
    }
}
