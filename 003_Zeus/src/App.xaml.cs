/*
 * Starts the Silverlight application and holds one EventAggregator shared through a static
 * property. The static constructor creates that aggregator before any App instance exists. The
 * instance constructor attaches the startup, exit and unhandled-exception handlers and then loads
 * App.xaml, and startup makes MainPage the root visual. When no debugger is attached, unhandled
 * exceptions are marked handled and queued on the dispatcher, which reports them to the hosting
 * page as a JavaScript error.
 */
namespace Zeus {
    public class App : System.Windows.Application {
        
        private bool _contentLoaded;
        private static Zeus.Infrastructure.EventAggregator _eventAggegator;

        /// <summary>
        /// Any code can replace this static instance, and every later reader then gets the new one.
        /// </summary>
        public static Zeus.Infrastructure.EventAggregator EventAggegator {
            get {
                return _eventAggegator;
            }
            set {
                _eventAggegator = value;
            }
        }

        /// <summary>
        /// Runs once, before the first use of App, so EventAggegator is set unless a caller assigns
        /// null later.
        /// </summary>
        static App() {
            EventAggegator = new Zeus.Infrastructure.EventAggregator();
        }

        public App() {
            this.Startup += new System.Windows.StartupEventHandler(this.Application_Startup);
            this.Exit += new System.EventHandler(this.Application_Exit);
            this.UnhandledException += new System.EventHandler<System.Windows.ApplicationUnhandledExceptionEventArgs>(this.Application_UnhandledException);

            this.InitializeComponent();
        }

        private void Application_Startup(object sender, System.Windows.StartupEventArgs e) {
            this.RootVisual = new MainPage();
        }

        private void Application_Exit(object sender, System.EventArgs e) {

        }

        private void Application_UnhandledException(object sender, System.Windows.ApplicationUnhandledExceptionEventArgs e) {
            // With a debugger attached the exception stays unhandled so the debugger can break on
            // it.
            if (!System.Diagnostics.Debugger.IsAttached) {
                e.Handled = true;
                System.Windows.Deployment.Current.Dispatcher.BeginInvoke(delegate {
                    this.ReportErrorToDOM(e);
                });
            }
        }

        private void ReportErrorToDOM(System.Windows.ApplicationUnhandledExceptionEventArgs e) {
            try {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;             
                // This keeps the text inside the JavaScript string literal built below. For
                // example, Bad "x" then CRLF then at Foo becomes Bad 'x'\nat Foo.
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", "\\n");

                // Any failure while reporting, such as an Eval error, is caught and dropped by the
                // empty catch.
                System.Windows.Browser.HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application "
                                                            + errorMsg + "\");");
            }
                  
            catch (System.Exception) {
                
            }
        }

        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (this._contentLoaded) {
                return;
            }
            this._contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Zeus;component/App.xaml", System.UriKind.Relative));
        }
    }
}
