/*
 * Runs the compile service two ways, calling GetErrors on the service class directly and calling
 * it through the generated client over HTTP against a locally opened host, and expects the same
 * error from both. Sources are passed as a list parallel to Names, so the source at each index
 * belongs to the file name at that index.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using Xunit;
using Zeus.Web.Services;

namespace Zeus.Web.Tests
{
    public class CompilationServiceTests
    {
        /// <summary>
        /// Assigns to a name declared nowhere, which the C# compiler reports as CS0103.
        /// </summary>
        const string BrokenLine = "        undefinedName = 1;";
        static readonly ObservableCollection<string> Names = new ObservableCollection<string> { "Program.cs", "MyGame.cs" };

        static ObservableCollection<string> Sources(string myGameBody)
        {
            return new ObservableCollection<string>
            {
                "static class Program\n{\n    static void Main() { new MyGame().Run(); }\n}\n",
                "class MyGame\n{\n    public void Run()\n    {\n" + myGameBody + "\n    }\n}\n",
            };
        }

        [Fact]
        public void OneErrorComesBackWithItsFileLineAndNumber()
        {
            ErrorItem error = new CompilationWCFService().GetErrors(Names, Sources(BrokenLine)).Single();

            Assert.Equal("MyGame.cs", error.ErrorFile);
            Assert.Equal(5, error.ErrorLine);
            Assert.Equal("CS0103", error.ErrorNumber);
        }

        [Fact]
        public void CleanSourcesGiveNoErrors()
        {
            // A body that compiles must give an empty, non-null list.
            Assert.Empty(new CompilationWCFService().GetErrors(Names, Sources("        int x = 1; x++;")));
        }

        [Fact]
        public async Task TheClientGetsTheSameErrorsOverHttpFromTheHost()
        {
            // The host listens on port 8734, which the endpoint address below must match, and the
            // finally block closes it even when an assertion fails.
            ServiceHost host = Host.Program.Open(8734);
            try
            {
                Zeus.CompilationService.CompilationWCFServiceClient client = new Zeus.CompilationService.CompilationWCFServiceClient(
                    new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:8734/CompilationWCFService.svc"));
                TaskCompletionSource<Zeus.CompilationService.GetErrorsCompletedEventArgs> completed = new TaskCompletionSource<Zeus.CompilationService.GetErrorsCompletedEventArgs>();
                // The client reports through the GetErrorsCompleted event, so the completion
                // source turns that callback into a task that the test can await.
                client.GetErrorsCompleted += (sender, e) => completed.SetResult(e);

                client.GetErrorsAsync(Names, Sources(BrokenLine));
                Zeus.CompilationService.ErrorItem error = (await completed.Task).Result.Single();

                Assert.Equal("MyGame.cs", error.ErrorFile);
                Assert.Equal(5, error.ErrorLine);
                Assert.Equal("CS0103", error.ErrorNumber);
            }
            finally
            {
                host.Close();
            }
        }
    }
}
