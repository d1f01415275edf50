using System.Collections.Generic;
using Zeus.CompilationService;
using Zeus.Infrastructure;

namespace Zeus.Classes.Events
{
    /// <summary>
    /// Carries the errors the compile service gave back to the error list.
    /// </summary>
    public class FillErrorList : BaseEvent<List<ErrorItem>>
    {
    }
}
