namespace QUASAREL.RC.CommunicatorContext.ServiceReference {
    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class HW_Contact_SearchCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public HW_Contact_SearchCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class Classifications_GetByLineIdCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public Classifications_GetByLineIdCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class HuntGroups_GetAllCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public HuntGroups_GetAllCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }

        /// <remarks/>
        public global::System.Xml.Linq.XElement Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::System.Xml.Linq.XElement)(this.results[0]));
            }
        }
    }

    /// <remarks/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ProxySoapClient : System.ServiceModel.ClientBase<ProxySoap>, ProxySoap {
        
        private System.ServiceModel.ClientBase<ProxySoap>.BeginOperationDelegate onBeginHW_Contact_SearchDelegate;
        
        private System.ServiceModel.ClientBase<ProxySoap>.EndOperationDelegate onEndHW_Contact_SearchDelegate;
        
        private System.Threading.SendOrPostCallback onHW_Contact_SearchCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ProxySoap>.BeginOperationDelegate onBeginClassifications_GetByLineIdDelegate;
        
        private System.ServiceModel.ClientBase<ProxySoap>.EndOperationDelegate onEndClassifications_GetByLineIdDelegate;
        
        private System.Threading.SendOrPostCallback onClassifications_GetByLineIdCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ProxySoap>.BeginOperationDelegate onBeginHuntGroups_GetAllDelegate;
        
        private System.ServiceModel.ClientBase<ProxySoap>.EndOperationDelegate onEndHuntGroups_GetAllDelegate;
        
        private System.Threading.SendOrPostCallback onHuntGroups_GetAllCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ProxySoap>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<ProxySoap>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<ProxySoap>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<ProxySoap>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        /// <remarks/>
        public event System.EventHandler<HW_Contact_SearchCompletedEventArgs> HW_Contact_SearchCompleted;
        
        /// <remarks/>
        public event System.EventHandler<Classifications_GetByLineIdCompletedEventArgs> Classifications_GetByLineIdCompleted;
        
        /// <remarks/>
        public event System.EventHandler<HuntGroups_GetAllCompletedEventArgs> HuntGroups_GetAllCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        /// <remarks/>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;

        public ProxySoapClient() {
        }
        
        public ProxySoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpCookieContainerBindingElement.");
                }
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ProxySoap.BeginHW_Contact_Search(string firstname, string surname, string postcode, string customerTelNo, string policyReference, int maxRows, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHW_Contact_Search(firstname, surname, postcode, customerTelNo, policyReference, maxRows, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        string ProxySoap.EndHW_Contact_Search(System.IAsyncResult result) {
            return base.Channel.EndHW_Contact_Search(result);
        }
        
        private System.IAsyncResult OnBeginHW_Contact_Search(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string firstname = ((string)(inValues[0]));
            string surname = ((string)(inValues[1]));
            string postcode = ((string)(inValues[2]));
            string customerTelNo = ((string)(inValues[3]));
            string policyReference = ((string)(inValues[4]));
            int maxRows = ((int)(inValues[5]));
            return ((ProxySoap)(this)).BeginHW_Contact_Search(firstname, surname, postcode, customerTelNo, policyReference, maxRows, callback, asyncState);
        }
        
        private object[] OnEndHW_Contact_Search(System.IAsyncResult result) {
            string retVal = ((ProxySoap)(this)).EndHW_Contact_Search(result);
            return new object[] {
                    retVal};
        }
        
        private void OnHW_Contact_SearchCompleted(object state) {
            if ((this.HW_Contact_SearchCompleted != null)) {
                System.ServiceModel.ClientBase<ProxySoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ProxySoap>.InvokeAsyncCompletedEventArgs)(state));
                this.HW_Contact_SearchCompleted(this, new HW_Contact_SearchCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void HW_Contact_SearchAsync(string firstname, string surname, string postcode, string customerTelNo, string policyReference, int maxRows) {
            this.HW_Contact_SearchAsync(firstname, surname, postcode, customerTelNo, policyReference, maxRows, null);
        }
        
        /// <remarks/>
        public void HW_Contact_SearchAsync(string firstname, string surname, string postcode, string customerTelNo, string policyReference, int maxRows, object userState) {
            if ((this.onBeginHW_Contact_SearchDelegate == null)) {
                this.onBeginHW_Contact_SearchDelegate = new System.ServiceModel.ClientBase<ProxySoap>.BeginOperationDelegate(this.OnBeginHW_Contact_Search);
            }
            if ((this.onEndHW_Contact_SearchDelegate == null)) {
                this.onEndHW_Contact_SearchDelegate = new System.ServiceModel.ClientBase<ProxySoap>.EndOperationDelegate(this.OnEndHW_Contact_Search);
            }
            if ((this.onHW_Contact_SearchCompletedDelegate == null)) {
                this.onHW_Contact_SearchCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnHW_Contact_SearchCompleted);
            }
            base.InvokeAsync(this.onBeginHW_Contact_SearchDelegate, new object[] {
                        firstname,
                        surname,
                        postcode,
                        customerTelNo,
                        policyReference,
                        maxRows}, this.onEndHW_Contact_SearchDelegate, this.onHW_Contact_SearchCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ProxySoap.BeginClassifications_GetByLineId(int lineId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginClassifications_GetByLineId(lineId, callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        string ProxySoap.EndClassifications_GetByLineId(System.IAsyncResult result) {
            return base.Channel.EndClassifications_GetByLineId(result);
        }
        
        private System.IAsyncResult OnBeginClassifications_GetByLineId(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int lineId = ((int)(inValues[0]));
            return ((ProxySoap)(this)).BeginClassifications_GetByLineId(lineId, callback, asyncState);
        }
        
        private object[] OnEndClassifications_GetByLineId(System.IAsyncResult result) {
            string retVal = ((ProxySoap)(this)).EndClassifications_GetByLineId(result);
            return new object[] {
                    retVal};
        }
        
        private void OnClassifications_GetByLineIdCompleted(object state) {
            if ((this.Classifications_GetByLineIdCompleted != null)) {
                System.ServiceModel.ClientBase<ProxySoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ProxySoap>.InvokeAsyncCompletedEventArgs)(state));
                this.Classifications_GetByLineIdCompleted(this, new Classifications_GetByLineIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void Classifications_GetByLineIdAsync(int lineId) {
            this.Classifications_GetByLineIdAsync(lineId, null);
        }
        
        /// <remarks/>
        public void Classifications_GetByLineIdAsync(int lineId, object userState) {
            if ((this.onBeginClassifications_GetByLineIdDelegate == null)) {
                this.onBeginClassifications_GetByLineIdDelegate = new System.ServiceModel.ClientBase<ProxySoap>.BeginOperationDelegate(this.OnBeginClassifications_GetByLineId);
            }
            if ((this.onEndClassifications_GetByLineIdDelegate == null)) {
                this.onEndClassifications_GetByLineIdDelegate = new System.ServiceModel.ClientBase<ProxySoap>.EndOperationDelegate(this.OnEndClassifications_GetByLineId);
            }
            if ((this.onClassifications_GetByLineIdCompletedDelegate == null)) {
                this.onClassifications_GetByLineIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnClassifications_GetByLineIdCompleted);
            }
            base.InvokeAsync(this.onBeginClassifications_GetByLineIdDelegate, new object[] {
                        lineId}, this.onEndClassifications_GetByLineIdDelegate, this.onClassifications_GetByLineIdCompletedDelegate, userState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult ProxySoap.BeginHuntGroups_GetAll(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHuntGroups_GetAll(callback, asyncState);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Xml.Linq.XElement ProxySoap.EndHuntGroups_GetAll(System.IAsyncResult result) {
            return base.Channel.EndHuntGroups_GetAll(result);
        }
        
        private System.IAsyncResult OnBeginHuntGroups_GetAll(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((ProxySoap)(this)).BeginHuntGroups_GetAll(callback, asyncState);
        }
        
        private object[] OnEndHuntGroups_GetAll(System.IAsyncResult result) {
            global::System.Xml.Linq.XElement retVal = ((ProxySoap)(this)).EndHuntGroups_GetAll(result);
            return new object[] {
                    retVal};
        }
        
        private void OnHuntGroups_GetAllCompleted(object state) {
            if ((this.HuntGroups_GetAllCompleted != null)) {
                System.ServiceModel.ClientBase<ProxySoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ProxySoap>.InvokeAsyncCompletedEventArgs)(state));
                this.HuntGroups_GetAllCompleted(this, new HuntGroups_GetAllCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void HuntGroups_GetAllAsync() {
            this.HuntGroups_GetAllAsync(null);
        }
        
        /// <remarks/>
        public void HuntGroups_GetAllAsync(object userState) {
            if ((this.onBeginHuntGroups_GetAllDelegate == null)) {
                this.onBeginHuntGroups_GetAllDelegate = new System.ServiceModel.ClientBase<ProxySoap>.BeginOperationDelegate(this.OnBeginHuntGroups_GetAll);
            }
            if ((this.onEndHuntGroups_GetAllDelegate == null)) {
                this.onEndHuntGroups_GetAllDelegate = new System.ServiceModel.ClientBase<ProxySoap>.EndOperationDelegate(this.OnEndHuntGroups_GetAll);
            }
            if ((this.onHuntGroups_GetAllCompletedDelegate == null)) {
                this.onHuntGroups_GetAllCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnHuntGroups_GetAllCompleted);
            }
            base.InvokeAsync(this.onBeginHuntGroups_GetAllDelegate, null, this.onEndHuntGroups_GetAllDelegate, this.onHuntGroups_GetAllCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<ProxySoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ProxySoap>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        /// <remarks/>
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<ProxySoap>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<ProxySoap>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<ProxySoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ProxySoap>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <remarks/>
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        /// <remarks/>
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<ProxySoap>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<ProxySoap>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override ProxySoap CreateChannel() {
            return new ProxySoapClientChannel(this);
        }
        
        private class ProxySoapClientChannel : System.ServiceModel.ClientBase<ProxySoap>.ChannelBase<ProxySoap>, ProxySoap {
            
            public ProxySoapClientChannel(System.ServiceModel.ClientBase<ProxySoap> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginHW_Contact_Search(string firstname, string surname, string postcode, string customerTelNo, string policyReference, int maxRows, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = firstname;
                _args[1] = surname;
                _args[2] = postcode;
                _args[3] = customerTelNo;
                _args[4] = policyReference;
                _args[5] = maxRows;
                System.IAsyncResult _result = base.BeginInvoke("HW_Contact_Search", _args, callback, asyncState);
                return _result;
            }
            
            public string EndHW_Contact_Search(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("HW_Contact_Search", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginClassifications_GetByLineId(int lineId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = lineId;
                System.IAsyncResult _result = base.BeginInvoke("Classifications_GetByLineId", _args, callback, asyncState);
                return _result;
            }
            
            public string EndClassifications_GetByLineId(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("Classifications_GetByLineId", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginHuntGroups_GetAll(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("HuntGroups_GetAll", _args, callback, asyncState);
                return _result;
            }
            
            public global::System.Xml.Linq.XElement EndHuntGroups_GetAll(System.IAsyncResult result) {
                object[] _args = new object[0];
                global::System.Xml.Linq.XElement _result = ((global::System.Xml.Linq.XElement)(base.EndInvoke("HuntGroups_GetAll", _args, result)));
                return _result;
            }
        }
    }
}
