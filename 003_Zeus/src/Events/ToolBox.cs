/*
 * ToolBox adds no members; its payload type is object via BaseEvent.
 */
using Zeus.Infrastructure;

namespace Zeus.Events
{
    public class ToolBox : BaseEvent<object>
    {
    }
}
