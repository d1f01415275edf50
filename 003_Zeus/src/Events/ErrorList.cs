/*
 * Event class with an object payload, derived from the generic BaseEvent.
 */
using Zeus.Infrastructure;

namespace Zeus.Events
{
    public class ErrorList : BaseEvent<object>
    {
    }
}
