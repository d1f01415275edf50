/*
 * An event with an object payload; the tests use it to subscribe, publish and then unsubscribe.
 */
using Zeus.Infrastructure;

namespace Zeus.Events
{
    public class ViewSolutionExplorer : BaseEvent<object>
    {
    }
}
