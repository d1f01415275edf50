namespace Zeus.CompilationService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ErrorItem", Namespace="http://schemas.datacontract.org/2004/07/Zeus.Web.Services")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ErrorItem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string ErrorFileField;
        
        private long ErrorLineField;
        
        private string ErrorNumberField;
        
        private string ErrorTextField;

        private System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(this.propertyChangedHandler, value)));
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.propertyChangedHandler = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(this.propertyChangedHandler, value)));
            }
        }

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
			System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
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
}
