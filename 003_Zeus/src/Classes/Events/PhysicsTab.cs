/*
 * An aggregator event with an untyped object payload, fetched from EventAggregator by its type.
 */
using Zeus.Infrastructure;

namespace Zeus.Classes.Events
{
    public class PhysicsTab : BaseEvent<object>
    {
    }
}
