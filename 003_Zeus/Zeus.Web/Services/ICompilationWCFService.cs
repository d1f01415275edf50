using System.Collections.ObjectModel;
using System.ServiceModel;

namespace Zeus.Web.Services
{
    [ServiceContract]
    public interface ICompilationWCFService
    {
        /// <summary>
        /// Compiles the sources together; codes[i] is the text of the file named fileNames[i].
        /// </summary>
        [OperationContract]
        ObservableCollection<ErrorItem> GetErrors(ObservableCollection<string> fileNames, ObservableCollection<string> codes);
    }
}
