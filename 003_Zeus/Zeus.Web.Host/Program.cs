/*
 * Runs the compile service in a console process. Main reads the port from the app settings, Open
 * builds a host with one basic HTTP endpoint and opens it, and Main closes the host after a line
 * of input.
 */
using System;
using System.Configuration;
using System.ServiceModel;
using Zeus.Web.Services;

namespace Zeus.Web.Host
{
    /// <summary>
    /// Console host for the compile service, standing in for ASP.NET: it serves
    /// http://127.0.0.1:PORT/CompilationWCFService.svc until Enter is pressed.
    /// </summary>
    public static class Program
    {
        public static ServiceHost Open(int port)
        {
            ServiceHost host = new ServiceHost(typeof(CompilationWCFService),
                                               new Uri("http://127.0.0.1:" + port + "/CompilationWCFService.svc"));
            host.AddServiceEndpoint(typeof(ICompilationWCFService), new BasicHttpBinding(), "");
            host.Open();
            return host;
        }

        static void Main()
        {
            // int.Parse throws if the CompilationServicePort setting is missing or is not a whole
            // number.
            int port = int.Parse(ConfigurationManager.AppSettings["CompilationServicePort"]);
            ServiceHost host = Open(port);
            Console.WriteLine("Compile service at " + host.BaseAddresses[0] + " (Enter stops it)");
            Console.ReadLine();
            host.Close();
        }
    }
}
