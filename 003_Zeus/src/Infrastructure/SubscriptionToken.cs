namespace Zeus.Infrastructure
{
    /// <summary>
    /// Names one subscription, for Contains and Unsubscribe.
    /// </summary>
    public class SubscriptionToken
    {
    }
}
