using Zeus.Infrastructure;

namespace Zeus.Classes.Events
{
    /// <summary>
    /// Fires property Event
    /// </summary>
    public class property : BaseEvent<object>
    {
    }

}
