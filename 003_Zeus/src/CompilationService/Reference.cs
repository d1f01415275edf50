namespace Zeus.CompilationService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorItem", Namespace="http://schemas.datacontract.org/2004/07/Zeus.Web.Services")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ErrorItem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ErrorFileField;
        
        private long ErrorLineField;
        
        private string ErrorNumberField;
        
        private string ErrorTextField;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorFile {
            get {
                return this.ErrorFileField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorFileField, value) != true)) {
                    this.ErrorFileField = value;
                    this.RaisePropertyChanged("ErrorFile");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ErrorLine {
            get {
                return this.ErrorLineField;
            }
            set {
                if ((this.ErrorLineField.Equals(value) != true)) {
                    this.ErrorLineField = value;
                    this.RaisePropertyChanged("ErrorLine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorNumber {
            get {
                return this.ErrorNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorNumberField, value) != true)) {
                    this.ErrorNumberField = value;
                    this.RaisePropertyChanged("ErrorNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorText {
            get {
                return this.ErrorTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorTextField, value) != true)) {
                    this.ErrorTextField = value;
                    this.RaisePropertyChanged("ErrorText");
                }
            }
        }
        
		protected void RaisePropertyChanged(string propertyName) {
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetErrorsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        public GetErrorsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public System.Collections.ObjectModel.ObservableCollection<Zeus.CompilationService.ErrorItem> Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((System.Collections.ObjectModel.ObservableCollection<Zeus.CompilationService.ErrorItem>)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="CompilationService.ICompilationWCFService")]
    public interface ICompilationWCFService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICompilationWCFService/GetErrors", ReplyAction="http://tempuri.org/ICompilationWCFService/GetErrorsResponse")]
        System.IAsyncResult BeginGetErrors(System.Collections.ObjectModel.ObservableCollection<string> fileNames, System.Collections.ObjectModel.ObservableCollection<string> codes, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<Zeus.CompilationService.ErrorItem> EndGetErrors(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface ICompilationWCFServiceChannel : Zeus.CompilationService.ICompilationWCFService, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CompilationWCFServiceClient : System.ServiceModel.ClientBase<Zeus.CompilationService.ICompilationWCFService>, Zeus.CompilationService.ICompilationWCFService {
        
        private BeginOperationDelegate onBeginGetErrorsDelegate;
        
        private EndOperationDelegate onEndGetErrorsDelegate;
        
        private System.Threading.SendOrPostCallback onGetErrorsCompletedDelegate;
        
        public CompilationWCFServiceClient() {
        }
        
        public CompilationWCFServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public CompilationWCFServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<GetErrorsCompletedEventArgs> GetErrorsCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult Zeus.CompilationService.ICompilationWCFService.BeginGetErrors(System.Collections.ObjectModel.ObservableCollection<string> fileNames, System.Collections.ObjectModel.ObservableCollection<string> codes, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetErrors(fileNames, codes, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Collections.ObjectModel.ObservableCollection<Zeus.CompilationService.ErrorItem> Zeus.CompilationService.ICompilationWCFService.EndGetErrors(System.IAsyncResult result) {
            return base.Channel.EndGetErrors(result);
        }
        
        private System.IAsyncResult OnBeginGetErrors(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.ObjectModel.ObservableCollection<string> fileNames = ((System.Collections.ObjectModel.ObservableCollection<string>)(inValues[0]));
            System.Collections.ObjectModel.ObservableCollection<string> codes = ((System.Collections.ObjectModel.ObservableCollection<string>)(inValues[1]));
            return ((Zeus.CompilationService.ICompilationWCFService)(this)).BeginGetErrors(fileNames, codes, callback, asyncState);
        }
        
        private object[] OnEndGetErrors(System.IAsyncResult result) {
            System.Collections.ObjectModel.ObservableCollection<Zeus.CompilationService.ErrorItem> retVal = ((Zeus.CompilationService.ICompilationWCFService)(this)).EndGetErrors(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetErrorsCompleted(object state) {
            if ((this.GetErrorsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetErrorsCompleted(this, new GetErrorsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetErrorsAsync(System.Collections.ObjectModel.ObservableCollection<string> fileNames, System.Collections.ObjectModel.ObservableCollection<string> codes) {
            this.GetErrorsAsync(fileNames, codes, null);
        }
        
        public void GetErrorsAsync(System.Collections.ObjectModel.ObservableCollection<string> fileNames, System.Collections.ObjectModel.ObservableCollection<string> codes, object userState) {
            if ((this.onBeginGetErrorsDelegate == null)) {
                this.onBeginGetErrorsDelegate = new BeginOperationDelegate(this.OnBeginGetErrors);
            }
            if ((this.onEndGetErrorsDelegate == null)) {
                this.onEndGetErrorsDelegate = new EndOperationDelegate(this.OnEndGetErrors);
            }
            if ((this.onGetErrorsCompletedDelegate == null)) {
                this.onGetErrorsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetErrorsCompleted);
            }
            base.InvokeAsync(this.onBeginGetErrorsDelegate, new object[] {
                        fileNames,
                        codes}, this.onEndGetErrorsDelegate, this.onGetErrorsCompletedDelegate, userState);
        }
        
        protected override Zeus.CompilationService.ICompilationWCFService CreateChannel() {
            return new CompilationWCFServiceClientChannel(this);
        }
        
        private class CompilationWCFServiceClientChannel : ChannelBase<Zeus.CompilationService.ICompilationWCFService>, Zeus.CompilationService.ICompilationWCFService {
            
            public CompilationWCFServiceClientChannel(System.ServiceModel.ClientBase<Zeus.CompilationService.ICompilationWCFService> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetErrors(System.Collections.ObjectModel.ObservableCollection<string> fileNames, System.Collections.ObjectModel.ObservableCollection<string> codes, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = fileNames;
                _args[1] = codes;
                System.IAsyncResult _result = base.BeginInvoke("GetErrors", _args, callback, asyncState);
                return _result;
            }
            
            public System.Collections.ObjectModel.ObservableCollection<Zeus.CompilationService.ErrorItem> EndGetErrors(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Collections.ObjectModel.ObservableCollection<Zeus.CompilationService.ErrorItem> _result = ((System.Collections.ObjectModel.ObservableCollection<Zeus.CompilationService.ErrorItem>)(base.EndInvoke("GetErrors", _args, result)));
                return _result;
            }
        }
    }
}
