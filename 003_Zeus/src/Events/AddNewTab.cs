using Zeus.Classes.Views;
using Zeus.Infrastructure;

namespace Zeus.Events
{
    /// <summary>
    /// Asks the tab control to open a tab on the view's document.
    /// </summary>
    public class AddNewTab : BaseEvent<View>
    {
    }
}
