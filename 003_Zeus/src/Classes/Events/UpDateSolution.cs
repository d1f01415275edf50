/*
 * An event with an object payload; the tests publish it with null, which subscribers receive
 * unchanged.
 */
using Zeus.Infrastructure;

namespace Zeus.Classes.Events
{
    public class UpDateSolution : BaseEvent<object>
    {
    }
}
