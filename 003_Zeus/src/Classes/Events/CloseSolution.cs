/*
 * Event with an object payload; publishing it makes the tab control clear every tab.
 */
using Zeus.Infrastructure;

namespace Zeus.Classes.Events
{
    public class CloseSolution : BaseEvent<object>
    {
    }
}
