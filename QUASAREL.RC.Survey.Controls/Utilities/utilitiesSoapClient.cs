namespace QUASAREL.RC.Survey.Controls.Utilities {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class utilitiesSoapClient : System.ServiceModel.ClientBase<utilitiesSoap>, utilitiesSoap {
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate onBeginSurvey_GetByIdDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate onEndSurvey_GetByIdDelegate;
        
        private System.Threading.SendOrPostCallback onSurvey_GetByIdCompletedDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate onBeginSurvey_GetAllDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate onEndSurvey_GetAllDelegate;
        
        private System.Threading.SendOrPostCallback onSurvey_GetAllCompletedDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate onBeginSurvey_GetAllAvailableConversationSurveysForUserDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate onEndSurvey_GetAllAvailableConversationSurveysForUserDelegate;
        
        private System.Threading.SendOrPostCallback onSurvey_GetAllAvailableConversationSurveysForUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate onBeginSurvey_GetAllAvailableDocumentsSurveysForUserDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate onEndSurvey_GetAllAvailableDocumentsSurveysForUserDelegate;
        
        private System.Threading.SendOrPostCallback onSurvey_GetAllAvailableDocumentsSurveysForUserCompletedDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate onBeginSurvey_GetAllConversationSurveySessionsDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate onEndSurvey_GetAllConversationSurveySessionsDelegate;
        
        private System.Threading.SendOrPostCallback onSurvey_GetAllConversationSurveySessionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate onBeginSurvey_GetAllDocumentSurveySessionsDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate onEndSurvey_GetAllDocumentSurveySessionsDelegate;
        
        private System.Threading.SendOrPostCallback onSurvey_GetAllDocumentSurveySessionsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate onBeginSurveyCategory_GetBySurveyIDDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate onEndSurveyCategory_GetBySurveyIDDelegate;
        
        private System.Threading.SendOrPostCallback onSurveyCategory_GetBySurveyIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate onBeginSurveyQuestion_GetByCategoryIDDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate onEndSurveyQuestion_GetByCategoryIDDelegate;
        
        private System.Threading.SendOrPostCallback onSurveyQuestion_GetByCategoryIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate onBeginSurveyAnswer_GetByQuesionIDDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate onEndSurveyAnswer_GetByQuesionIDDelegate;
        
        private System.Threading.SendOrPostCallback onSurveyAnswer_GetByQuesionIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate onBeginSurveySessionData_CreateDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate onEndSurveySessionData_CreateDelegate;
        
        private System.Threading.SendOrPostCallback onSurveySessionData_CreateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate onBeginSurveySessionData_UpdateDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate onEndSurveySessionData_UpdateDelegate;
        
        private System.Threading.SendOrPostCallback onSurveySessionData_UpdateCompletedDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate onBeginSurveySession_GetAllAnswersDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate onEndSurveySession_GetAllAnswersDelegate;
        
        private System.Threading.SendOrPostCallback onSurveySession_GetAllAnswersCompletedDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public utilitiesSoapClient() {
        }
        
        public utilitiesSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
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
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an Htt" +
                            "pCookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<Survey_GetByIdCompletedEventArgs> Survey_GetByIdCompleted;
        
        public event System.EventHandler<Survey_GetAllCompletedEventArgs> Survey_GetAllCompleted;
        
        public event System.EventHandler<Survey_GetAllAvailableConversationSurveysForUserCompletedEventArgs> Survey_GetAllAvailableConversationSurveysForUserCompleted;

        public event System.EventHandler<Survey_GetAllAvailableDocumentsSurveysForUserCompletedEventArgs> Survey_GetAllAvailableDocumentsSurveysForUserCompleted;

        public event System.EventHandler<Survey_GetAllConversationSurveySessionsCompletedEventArgs> Survey_GetAllConversationSurveySessionsCompleted;
        
        public event System.EventHandler<Survey_GetAllDocumentSurveySessionsCompletedEventArgs> Survey_GetAllDocumentSurveySessionsCompleted;

        public event System.EventHandler<SurveyCategory_GetBySurveyIDCompletedEventArgs> SurveyCategory_GetBySurveyIDCompleted;
        
        public event System.EventHandler<SurveyQuestion_GetByCategoryIDCompletedEventArgs> SurveyQuestion_GetByCategoryIDCompleted;
        
        public event System.EventHandler<SurveyAnswer_GetByQuesionIDCompletedEventArgs> SurveyAnswer_GetByQuesionIDCompleted;

        public event System.EventHandler<SurveySessionData_CreateCompletedEventArgs> SurveySessionData_CreateCompleted;
        
        public event System.EventHandler<SurveySessionData_UpdateCompletedEventArgs> SurveySessionData_UpdateCompleted;
        
        public event System.EventHandler<SurveySession_GetAllAnswersCompletedEventArgs> SurveySession_GetAllAnswersCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult utilitiesSoap.BeginSurvey_GetById(int id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSurvey_GetById(id, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Xml.Linq.XElement utilitiesSoap.EndSurvey_GetById(System.IAsyncResult result) {
            return base.Channel.EndSurvey_GetById(result);
        }
        
        private System.IAsyncResult OnBeginSurvey_GetById(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int id = ((int)(inValues[0]));
            return ((utilitiesSoap)(this)).BeginSurvey_GetById(id, callback, asyncState);
        }
        
        private object[] OnEndSurvey_GetById(System.IAsyncResult result) {
            System.Xml.Linq.XElement retVal = ((utilitiesSoap)(this)).EndSurvey_GetById(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSurvey_GetByIdCompleted(object state) {
            if ((this.Survey_GetByIdCompleted != null)) {
                System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.Survey_GetByIdCompleted(this, new Survey_GetByIdCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Survey_GetByIdAsync(int id) {
            this.Survey_GetByIdAsync(id, null);
        }
        
        public void Survey_GetByIdAsync(int id, object userState) {
            if ((this.onBeginSurvey_GetByIdDelegate == null)) {
                this.onBeginSurvey_GetByIdDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate(this.OnBeginSurvey_GetById);
            }
            if ((this.onEndSurvey_GetByIdDelegate == null)) {
                this.onEndSurvey_GetByIdDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate(this.OnEndSurvey_GetById);
            }
            if ((this.onSurvey_GetByIdCompletedDelegate == null)) {
                this.onSurvey_GetByIdCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSurvey_GetByIdCompleted);
            }
            base.InvokeAsync(this.onBeginSurvey_GetByIdDelegate, new object[] {
                        id}, this.onEndSurvey_GetByIdDelegate, this.onSurvey_GetByIdCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult utilitiesSoap.BeginSurvey_GetAll(Survey_GetAllRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSurvey_GetAll(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSurvey_GetAll(System.Nullable<int> template, System.Nullable<int> type, System.Nullable<int> reviewType, System.AsyncCallback callback, object asyncState) {
            Survey_GetAllRequest inValue = new Survey_GetAllRequest(template, type, reviewType);
            return ((utilitiesSoap)(this)).BeginSurvey_GetAll(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Survey_GetAllResponse utilitiesSoap.EndSurvey_GetAll(System.IAsyncResult result) {
            return base.Channel.EndSurvey_GetAll(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Xml.Linq.XElement EndSurvey_GetAll(System.IAsyncResult result) {
            Survey_GetAllResponse retVal = ((utilitiesSoap)(this)).EndSurvey_GetAll(result);
            return retVal.Survey_GetAllResult;
        }
        
        private System.IAsyncResult OnBeginSurvey_GetAll(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Nullable<int> template = ((System.Nullable<int>)(inValues[0]));
            System.Nullable<int> type = ((System.Nullable<int>)(inValues[1]));
            System.Nullable<int> reviewType = ((System.Nullable<int>)(inValues[2]));
            return this.BeginSurvey_GetAll(template, type, reviewType, callback, asyncState);
        }
        
        private object[] OnEndSurvey_GetAll(System.IAsyncResult result) {
            System.Xml.Linq.XElement retVal = this.EndSurvey_GetAll(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSurvey_GetAllCompleted(object state) {
            if ((this.Survey_GetAllCompleted != null)) {
                System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.Survey_GetAllCompleted(this, new Survey_GetAllCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Survey_GetAllAsync(System.Nullable<int> template, System.Nullable<int> type, System.Nullable<int> reviewType) {
            this.Survey_GetAllAsync(template, type, reviewType, null);
        }
        
        public void Survey_GetAllAsync(System.Nullable<int> template, System.Nullable<int> type, System.Nullable<int> reviewType, object userState) {
            if ((this.onBeginSurvey_GetAllDelegate == null)) {
                this.onBeginSurvey_GetAllDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate(this.OnBeginSurvey_GetAll);
            }
            if ((this.onEndSurvey_GetAllDelegate == null)) {
                this.onEndSurvey_GetAllDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate(this.OnEndSurvey_GetAll);
            }
            if ((this.onSurvey_GetAllCompletedDelegate == null)) {
                this.onSurvey_GetAllCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSurvey_GetAllCompleted);
            }
            base.InvokeAsync(this.onBeginSurvey_GetAllDelegate, new object[] {
                        template,
                        type,
                        reviewType}, this.onEndSurvey_GetAllDelegate, this.onSurvey_GetAllCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult utilitiesSoap.BeginSurvey_GetAllAvailableConversationSurveysForUser(Survey_GetAllAvailableConversationSurveysForUserRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSurvey_GetAllAvailableConversationSurveysForUser(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSurvey_GetAllAvailableConversationSurveysForUser(System.Guid conversationGuid, System.Nullable<int> reviewType, System.AsyncCallback callback, object asyncState) {
            Survey_GetAllAvailableConversationSurveysForUserRequest inValue = new Survey_GetAllAvailableConversationSurveysForUserRequest(conversationGuid, reviewType);
            return ((utilitiesSoap)(this)).BeginSurvey_GetAllAvailableConversationSurveysForUser(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Survey_GetAllAvailableConversationSurveysForUserResponse utilitiesSoap.EndSurvey_GetAllAvailableConversationSurveysForUser(System.IAsyncResult result) {
            return base.Channel.EndSurvey_GetAllAvailableConversationSurveysForUser(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Xml.Linq.XElement EndSurvey_GetAllAvailableConversationSurveysForUser(System.IAsyncResult result) {
            Survey_GetAllAvailableConversationSurveysForUserResponse retVal = ((utilitiesSoap)(this)).EndSurvey_GetAllAvailableConversationSurveysForUser(result);
            return retVal.Survey_GetAllAvailableConversationSurveysForUserResult;
        }
        
        private System.IAsyncResult OnBeginSurvey_GetAllAvailableConversationSurveysForUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid conversationGuid = ((System.Guid)(inValues[0]));
            System.Nullable<int> reviewType = ((System.Nullable<int>)(inValues[1]));
            return this.BeginSurvey_GetAllAvailableConversationSurveysForUser(conversationGuid, reviewType, callback, asyncState);
        }
        
        private object[] OnEndSurvey_GetAllAvailableConversationSurveysForUser(System.IAsyncResult result) {
            System.Xml.Linq.XElement retVal = this.EndSurvey_GetAllAvailableConversationSurveysForUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSurvey_GetAllAvailableConversationSurveysForUserCompleted(object state) {
            if ((this.Survey_GetAllAvailableConversationSurveysForUserCompleted != null)) {
                System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.Survey_GetAllAvailableConversationSurveysForUserCompleted(this, new Survey_GetAllAvailableConversationSurveysForUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Survey_GetAllAvailableConversationSurveysForUserAsync(System.Guid conversationGuid, System.Nullable<int> reviewType) {
            this.Survey_GetAllAvailableConversationSurveysForUserAsync(conversationGuid, reviewType, null);
        }
        
        public void Survey_GetAllAvailableConversationSurveysForUserAsync(System.Guid conversationGuid, System.Nullable<int> reviewType, object userState) {
            if ((this.onBeginSurvey_GetAllAvailableConversationSurveysForUserDelegate == null)) {
                this.onBeginSurvey_GetAllAvailableConversationSurveysForUserDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate(this.OnBeginSurvey_GetAllAvailableConversationSurveysForUser);
            }
            if ((this.onEndSurvey_GetAllAvailableConversationSurveysForUserDelegate == null)) {
                this.onEndSurvey_GetAllAvailableConversationSurveysForUserDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate(this.OnEndSurvey_GetAllAvailableConversationSurveysForUser);
            }
            if ((this.onSurvey_GetAllAvailableConversationSurveysForUserCompletedDelegate == null)) {
                this.onSurvey_GetAllAvailableConversationSurveysForUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSurvey_GetAllAvailableConversationSurveysForUserCompleted);
            }
            base.InvokeAsync(this.onBeginSurvey_GetAllAvailableConversationSurveysForUserDelegate, new object[] {
                        conversationGuid,
                        reviewType}, this.onEndSurvey_GetAllAvailableConversationSurveysForUserDelegate, this.onSurvey_GetAllAvailableConversationSurveysForUserCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult utilitiesSoap.BeginSurvey_GetAllAvailableDocumentsSurveysForUser(Survey_GetAllAvailableDocumentsSurveysForUserRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSurvey_GetAllAvailableDocumentsSurveysForUser(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSurvey_GetAllAvailableDocumentsSurveysForUser(string documentId, System.Nullable<int> reviewType, System.AsyncCallback callback, object asyncState) {
            Survey_GetAllAvailableDocumentsSurveysForUserRequest inValue = new Survey_GetAllAvailableDocumentsSurveysForUserRequest(documentId, reviewType);
            return ((utilitiesSoap)(this)).BeginSurvey_GetAllAvailableDocumentsSurveysForUser(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Survey_GetAllAvailableDocumentsSurveysForUserResponse utilitiesSoap.EndSurvey_GetAllAvailableDocumentsSurveysForUser(System.IAsyncResult result) {
            return base.Channel.EndSurvey_GetAllAvailableDocumentsSurveysForUser(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Xml.Linq.XElement EndSurvey_GetAllAvailableDocumentsSurveysForUser(System.IAsyncResult result) {
            Survey_GetAllAvailableDocumentsSurveysForUserResponse retVal = ((utilitiesSoap)(this)).EndSurvey_GetAllAvailableDocumentsSurveysForUser(result);
            return retVal.Survey_GetAllAvailableDocumentsSurveysForUserResult;
        }
        
        private System.IAsyncResult OnBeginSurvey_GetAllAvailableDocumentsSurveysForUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string documentId = ((string)(inValues[0]));
            System.Nullable<int> reviewType = ((System.Nullable<int>)(inValues[1]));
            return this.BeginSurvey_GetAllAvailableDocumentsSurveysForUser(documentId, reviewType, callback, asyncState);
        }
        
        private object[] OnEndSurvey_GetAllAvailableDocumentsSurveysForUser(System.IAsyncResult result) {
            System.Xml.Linq.XElement retVal = this.EndSurvey_GetAllAvailableDocumentsSurveysForUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSurvey_GetAllAvailableDocumentsSurveysForUserCompleted(object state) {
            if ((this.Survey_GetAllAvailableDocumentsSurveysForUserCompleted != null)) {
                System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.Survey_GetAllAvailableDocumentsSurveysForUserCompleted(this, new Survey_GetAllAvailableDocumentsSurveysForUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Survey_GetAllAvailableDocumentsSurveysForUserAsync(string documentId, System.Nullable<int> reviewType) {
            this.Survey_GetAllAvailableDocumentsSurveysForUserAsync(documentId, reviewType, null);
        }
        
        public void Survey_GetAllAvailableDocumentsSurveysForUserAsync(string documentId, System.Nullable<int> reviewType, object userState) {
            if ((this.onBeginSurvey_GetAllAvailableDocumentsSurveysForUserDelegate == null)) {
                this.onBeginSurvey_GetAllAvailableDocumentsSurveysForUserDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate(this.OnBeginSurvey_GetAllAvailableDocumentsSurveysForUser);
            }
            if ((this.onEndSurvey_GetAllAvailableDocumentsSurveysForUserDelegate == null)) {
                this.onEndSurvey_GetAllAvailableDocumentsSurveysForUserDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate(this.OnEndSurvey_GetAllAvailableDocumentsSurveysForUser);
            }
            if ((this.onSurvey_GetAllAvailableDocumentsSurveysForUserCompletedDelegate == null)) {
                this.onSurvey_GetAllAvailableDocumentsSurveysForUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSurvey_GetAllAvailableDocumentsSurveysForUserCompleted);
            }
            base.InvokeAsync(this.onBeginSurvey_GetAllAvailableDocumentsSurveysForUserDelegate, new object[] {
                        documentId,
                        reviewType}, this.onEndSurvey_GetAllAvailableDocumentsSurveysForUserDelegate, this.onSurvey_GetAllAvailableDocumentsSurveysForUserCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult utilitiesSoap.BeginSurvey_GetAllConversationSurveySessions(Survey_GetAllConversationSurveySessionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSurvey_GetAllConversationSurveySessions(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSurvey_GetAllConversationSurveySessions(System.Guid conversationGuid, System.Nullable<int> reviewType, System.AsyncCallback callback, object asyncState) {
            Survey_GetAllConversationSurveySessionsRequest inValue = new Survey_GetAllConversationSurveySessionsRequest(conversationGuid, reviewType);
            return ((utilitiesSoap)(this)).BeginSurvey_GetAllConversationSurveySessions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Survey_GetAllConversationSurveySessionsResponse utilitiesSoap.EndSurvey_GetAllConversationSurveySessions(System.IAsyncResult result) {
            return base.Channel.EndSurvey_GetAllConversationSurveySessions(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Xml.Linq.XElement EndSurvey_GetAllConversationSurveySessions(System.IAsyncResult result) {
            Survey_GetAllConversationSurveySessionsResponse retVal = ((utilitiesSoap)(this)).EndSurvey_GetAllConversationSurveySessions(result);
            return retVal.Survey_GetAllConversationSurveySessionsResult;
        }
        
        private System.IAsyncResult OnBeginSurvey_GetAllConversationSurveySessions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid conversationGuid = ((System.Guid)(inValues[0]));
            System.Nullable<int> reviewType = ((System.Nullable<int>)(inValues[1]));
            return this.BeginSurvey_GetAllConversationSurveySessions(conversationGuid, reviewType, callback, asyncState);
        }
        
        private object[] OnEndSurvey_GetAllConversationSurveySessions(System.IAsyncResult result) {
            System.Xml.Linq.XElement retVal = this.EndSurvey_GetAllConversationSurveySessions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSurvey_GetAllConversationSurveySessionsCompleted(object state) {
            if ((this.Survey_GetAllConversationSurveySessionsCompleted != null)) {
                System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.Survey_GetAllConversationSurveySessionsCompleted(this, new Survey_GetAllConversationSurveySessionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Survey_GetAllConversationSurveySessionsAsync(System.Guid conversationGuid, System.Nullable<int> reviewType) {
            this.Survey_GetAllConversationSurveySessionsAsync(conversationGuid, reviewType, null);
        }
        
        public void Survey_GetAllConversationSurveySessionsAsync(System.Guid conversationGuid, System.Nullable<int> reviewType, object userState) {
            if ((this.onBeginSurvey_GetAllConversationSurveySessionsDelegate == null)) {
                this.onBeginSurvey_GetAllConversationSurveySessionsDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate(this.OnBeginSurvey_GetAllConversationSurveySessions);
            }
            if ((this.onEndSurvey_GetAllConversationSurveySessionsDelegate == null)) {
                this.onEndSurvey_GetAllConversationSurveySessionsDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate(this.OnEndSurvey_GetAllConversationSurveySessions);
            }
            if ((this.onSurvey_GetAllConversationSurveySessionsCompletedDelegate == null)) {
                this.onSurvey_GetAllConversationSurveySessionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSurvey_GetAllConversationSurveySessionsCompleted);
            }
            base.InvokeAsync(this.onBeginSurvey_GetAllConversationSurveySessionsDelegate, new object[] {
                        conversationGuid,
                        reviewType}, this.onEndSurvey_GetAllConversationSurveySessionsDelegate, this.onSurvey_GetAllConversationSurveySessionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult utilitiesSoap.BeginSurvey_GetAllDocumentSurveySessions(Survey_GetAllDocumentSurveySessionsRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSurvey_GetAllDocumentSurveySessions(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSurvey_GetAllDocumentSurveySessions(string documentId, System.Nullable<int> reviewType, System.AsyncCallback callback, object asyncState) {
            Survey_GetAllDocumentSurveySessionsRequest inValue = new Survey_GetAllDocumentSurveySessionsRequest(documentId, reviewType);
            return ((utilitiesSoap)(this)).BeginSurvey_GetAllDocumentSurveySessions(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Survey_GetAllDocumentSurveySessionsResponse utilitiesSoap.EndSurvey_GetAllDocumentSurveySessions(System.IAsyncResult result) {
            return base.Channel.EndSurvey_GetAllDocumentSurveySessions(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Xml.Linq.XElement EndSurvey_GetAllDocumentSurveySessions(System.IAsyncResult result) {
            Survey_GetAllDocumentSurveySessionsResponse retVal = ((utilitiesSoap)(this)).EndSurvey_GetAllDocumentSurveySessions(result);
            return retVal.Survey_GetAllDocumentSurveySessionsResult;
        }
        
        private System.IAsyncResult OnBeginSurvey_GetAllDocumentSurveySessions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string documentId = ((string)(inValues[0]));
            System.Nullable<int> reviewType = ((System.Nullable<int>)(inValues[1]));
            return this.BeginSurvey_GetAllDocumentSurveySessions(documentId, reviewType, callback, asyncState);
        }
        
        private object[] OnEndSurvey_GetAllDocumentSurveySessions(System.IAsyncResult result) {
            System.Xml.Linq.XElement retVal = this.EndSurvey_GetAllDocumentSurveySessions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSurvey_GetAllDocumentSurveySessionsCompleted(object state) {
            if ((this.Survey_GetAllDocumentSurveySessionsCompleted != null)) {
                System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.Survey_GetAllDocumentSurveySessionsCompleted(this, new Survey_GetAllDocumentSurveySessionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Survey_GetAllDocumentSurveySessionsAsync(string documentId, System.Nullable<int> reviewType) {
            this.Survey_GetAllDocumentSurveySessionsAsync(documentId, reviewType, null);
        }
        
        public void Survey_GetAllDocumentSurveySessionsAsync(string documentId, System.Nullable<int> reviewType, object userState) {
            if ((this.onBeginSurvey_GetAllDocumentSurveySessionsDelegate == null)) {
                this.onBeginSurvey_GetAllDocumentSurveySessionsDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate(this.OnBeginSurvey_GetAllDocumentSurveySessions);
            }
            if ((this.onEndSurvey_GetAllDocumentSurveySessionsDelegate == null)) {
                this.onEndSurvey_GetAllDocumentSurveySessionsDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate(this.OnEndSurvey_GetAllDocumentSurveySessions);
            }
            if ((this.onSurvey_GetAllDocumentSurveySessionsCompletedDelegate == null)) {
                this.onSurvey_GetAllDocumentSurveySessionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSurvey_GetAllDocumentSurveySessionsCompleted);
            }
            base.InvokeAsync(this.onBeginSurvey_GetAllDocumentSurveySessionsDelegate, new object[] {
                        documentId,
                        reviewType}, this.onEndSurvey_GetAllDocumentSurveySessionsDelegate, this.onSurvey_GetAllDocumentSurveySessionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult utilitiesSoap.BeginSurveyCategory_GetBySurveyID(int surveyId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSurveyCategory_GetBySurveyID(surveyId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Xml.Linq.XElement utilitiesSoap.EndSurveyCategory_GetBySurveyID(System.IAsyncResult result) {
            return base.Channel.EndSurveyCategory_GetBySurveyID(result);
        }
        
        private System.IAsyncResult OnBeginSurveyCategory_GetBySurveyID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int surveyId = ((int)(inValues[0]));
            return ((utilitiesSoap)(this)).BeginSurveyCategory_GetBySurveyID(surveyId, callback, asyncState);
        }
        
        private object[] OnEndSurveyCategory_GetBySurveyID(System.IAsyncResult result) {
            System.Xml.Linq.XElement retVal = ((utilitiesSoap)(this)).EndSurveyCategory_GetBySurveyID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSurveyCategory_GetBySurveyIDCompleted(object state) {
            if ((this.SurveyCategory_GetBySurveyIDCompleted != null)) {
                System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SurveyCategory_GetBySurveyIDCompleted(this, new SurveyCategory_GetBySurveyIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SurveyCategory_GetBySurveyIDAsync(int surveyId) {
            this.SurveyCategory_GetBySurveyIDAsync(surveyId, null);
        }
        
        public void SurveyCategory_GetBySurveyIDAsync(int surveyId, object userState) {
            if ((this.onBeginSurveyCategory_GetBySurveyIDDelegate == null)) {
                this.onBeginSurveyCategory_GetBySurveyIDDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate(this.OnBeginSurveyCategory_GetBySurveyID);
            }
            if ((this.onEndSurveyCategory_GetBySurveyIDDelegate == null)) {
                this.onEndSurveyCategory_GetBySurveyIDDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate(this.OnEndSurveyCategory_GetBySurveyID);
            }
            if ((this.onSurveyCategory_GetBySurveyIDCompletedDelegate == null)) {
                this.onSurveyCategory_GetBySurveyIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSurveyCategory_GetBySurveyIDCompleted);
            }
            base.InvokeAsync(this.onBeginSurveyCategory_GetBySurveyIDDelegate, new object[] {
                        surveyId}, this.onEndSurveyCategory_GetBySurveyIDDelegate, this.onSurveyCategory_GetBySurveyIDCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult utilitiesSoap.BeginSurveyQuestion_GetByCategoryID(int categoryId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSurveyQuestion_GetByCategoryID(categoryId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Xml.Linq.XElement utilitiesSoap.EndSurveyQuestion_GetByCategoryID(System.IAsyncResult result) {
            return base.Channel.EndSurveyQuestion_GetByCategoryID(result);
        }
        
        private System.IAsyncResult OnBeginSurveyQuestion_GetByCategoryID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int categoryId = ((int)(inValues[0]));
            return ((utilitiesSoap)(this)).BeginSurveyQuestion_GetByCategoryID(categoryId, callback, asyncState);
        }
        
        private object[] OnEndSurveyQuestion_GetByCategoryID(System.IAsyncResult result) {
            System.Xml.Linq.XElement retVal = ((utilitiesSoap)(this)).EndSurveyQuestion_GetByCategoryID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSurveyQuestion_GetByCategoryIDCompleted(object state) {
            if ((this.SurveyQuestion_GetByCategoryIDCompleted != null)) {
                System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SurveyQuestion_GetByCategoryIDCompleted(this, new SurveyQuestion_GetByCategoryIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SurveyQuestion_GetByCategoryIDAsync(int categoryId) {
            this.SurveyQuestion_GetByCategoryIDAsync(categoryId, null);
        }
        
        public void SurveyQuestion_GetByCategoryIDAsync(int categoryId, object userState) {
            if ((this.onBeginSurveyQuestion_GetByCategoryIDDelegate == null)) {
                this.onBeginSurveyQuestion_GetByCategoryIDDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate(this.OnBeginSurveyQuestion_GetByCategoryID);
            }
            if ((this.onEndSurveyQuestion_GetByCategoryIDDelegate == null)) {
                this.onEndSurveyQuestion_GetByCategoryIDDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate(this.OnEndSurveyQuestion_GetByCategoryID);
            }
            if ((this.onSurveyQuestion_GetByCategoryIDCompletedDelegate == null)) {
                this.onSurveyQuestion_GetByCategoryIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSurveyQuestion_GetByCategoryIDCompleted);
            }
            base.InvokeAsync(this.onBeginSurveyQuestion_GetByCategoryIDDelegate, new object[] {
                        categoryId}, this.onEndSurveyQuestion_GetByCategoryIDDelegate, this.onSurveyQuestion_GetByCategoryIDCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult utilitiesSoap.BeginSurveyAnswer_GetByQuesionID(int quesionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSurveyAnswer_GetByQuesionID(quesionId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Xml.Linq.XElement utilitiesSoap.EndSurveyAnswer_GetByQuesionID(System.IAsyncResult result) {
            return base.Channel.EndSurveyAnswer_GetByQuesionID(result);
        }
        
        private System.IAsyncResult OnBeginSurveyAnswer_GetByQuesionID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int quesionId = ((int)(inValues[0]));
            return ((utilitiesSoap)(this)).BeginSurveyAnswer_GetByQuesionID(quesionId, callback, asyncState);
        }
        
        private object[] OnEndSurveyAnswer_GetByQuesionID(System.IAsyncResult result) {
            System.Xml.Linq.XElement retVal = ((utilitiesSoap)(this)).EndSurveyAnswer_GetByQuesionID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSurveyAnswer_GetByQuesionIDCompleted(object state) {
            if ((this.SurveyAnswer_GetByQuesionIDCompleted != null)) {
                System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SurveyAnswer_GetByQuesionIDCompleted(this, new SurveyAnswer_GetByQuesionIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SurveyAnswer_GetByQuesionIDAsync(int quesionId) {
            this.SurveyAnswer_GetByQuesionIDAsync(quesionId, null);
        }
        
        public void SurveyAnswer_GetByQuesionIDAsync(int quesionId, object userState) {
            if ((this.onBeginSurveyAnswer_GetByQuesionIDDelegate == null)) {
                this.onBeginSurveyAnswer_GetByQuesionIDDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate(this.OnBeginSurveyAnswer_GetByQuesionID);
            }
            if ((this.onEndSurveyAnswer_GetByQuesionIDDelegate == null)) {
                this.onEndSurveyAnswer_GetByQuesionIDDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate(this.OnEndSurveyAnswer_GetByQuesionID);
            }
            if ((this.onSurveyAnswer_GetByQuesionIDCompletedDelegate == null)) {
                this.onSurveyAnswer_GetByQuesionIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSurveyAnswer_GetByQuesionIDCompleted);
            }
            base.InvokeAsync(this.onBeginSurveyAnswer_GetByQuesionIDDelegate, new object[] {
                        quesionId}, this.onEndSurveyAnswer_GetByQuesionIDDelegate, this.onSurveyAnswer_GetByQuesionIDCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult utilitiesSoap.BeginSurveySessionData_Create(SurveySessionData_CreateRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSurveySessionData_Create(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSurveySessionData_Create(string sessionDataXML, System.AsyncCallback callback, object asyncState) {
            SurveySessionData_CreateRequest inValue = new SurveySessionData_CreateRequest(sessionDataXML);
            return ((utilitiesSoap)(this)).BeginSurveySessionData_Create(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SurveySessionData_CreateResponse utilitiesSoap.EndSurveySessionData_Create(System.IAsyncResult result) {
            return base.Channel.EndSurveySessionData_Create(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Nullable<int> EndSurveySessionData_Create(System.IAsyncResult result) {
            SurveySessionData_CreateResponse retVal = ((utilitiesSoap)(this)).EndSurveySessionData_Create(result);
            return retVal.SurveySessionData_CreateResult;
        }
        
        private System.IAsyncResult OnBeginSurveySessionData_Create(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sessionDataXML = ((string)(inValues[0]));
            return this.BeginSurveySessionData_Create(sessionDataXML, callback, asyncState);
        }
        
        private object[] OnEndSurveySessionData_Create(System.IAsyncResult result) {
            System.Nullable<int> retVal = this.EndSurveySessionData_Create(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSurveySessionData_CreateCompleted(object state) {
            if ((this.SurveySessionData_CreateCompleted != null)) {
                System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SurveySessionData_CreateCompleted(this, new SurveySessionData_CreateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SurveySessionData_CreateAsync(string sessionDataXML) {
            this.SurveySessionData_CreateAsync(sessionDataXML, null);
        }
        
        public void SurveySessionData_CreateAsync(string sessionDataXML, object userState) {
            if ((this.onBeginSurveySessionData_CreateDelegate == null)) {
                this.onBeginSurveySessionData_CreateDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate(this.OnBeginSurveySessionData_Create);
            }
            if ((this.onEndSurveySessionData_CreateDelegate == null)) {
                this.onEndSurveySessionData_CreateDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate(this.OnEndSurveySessionData_Create);
            }
            if ((this.onSurveySessionData_CreateCompletedDelegate == null)) {
                this.onSurveySessionData_CreateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSurveySessionData_CreateCompleted);
            }
            base.InvokeAsync(this.onBeginSurveySessionData_CreateDelegate, new object[] {
                        sessionDataXML}, this.onEndSurveySessionData_CreateDelegate, this.onSurveySessionData_CreateCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult utilitiesSoap.BeginSurveySessionData_Update(SurveySessionData_UpdateRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSurveySessionData_Update(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginSurveySessionData_Update(string sessionDataXML, System.AsyncCallback callback, object asyncState) {
            SurveySessionData_UpdateRequest inValue = new SurveySessionData_UpdateRequest(sessionDataXML);
            return ((utilitiesSoap)(this)).BeginSurveySessionData_Update(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SurveySessionData_UpdateResponse utilitiesSoap.EndSurveySessionData_Update(System.IAsyncResult result) {
            return base.Channel.EndSurveySessionData_Update(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.Nullable<int> EndSurveySessionData_Update(System.IAsyncResult result) {
            SurveySessionData_UpdateResponse retVal = ((utilitiesSoap)(this)).EndSurveySessionData_Update(result);
            return retVal.SurveySessionData_UpdateResult;
        }
        
        private System.IAsyncResult OnBeginSurveySessionData_Update(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sessionDataXML = ((string)(inValues[0]));
            return this.BeginSurveySessionData_Update(sessionDataXML, callback, asyncState);
        }
        
        private object[] OnEndSurveySessionData_Update(System.IAsyncResult result) {
            System.Nullable<int> retVal = this.EndSurveySessionData_Update(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSurveySessionData_UpdateCompleted(object state) {
            if ((this.SurveySessionData_UpdateCompleted != null)) {
                System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SurveySessionData_UpdateCompleted(this, new SurveySessionData_UpdateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SurveySessionData_UpdateAsync(string sessionDataXML) {
            this.SurveySessionData_UpdateAsync(sessionDataXML, null);
        }
        
        public void SurveySessionData_UpdateAsync(string sessionDataXML, object userState) {
            if ((this.onBeginSurveySessionData_UpdateDelegate == null)) {
                this.onBeginSurveySessionData_UpdateDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate(this.OnBeginSurveySessionData_Update);
            }
            if ((this.onEndSurveySessionData_UpdateDelegate == null)) {
                this.onEndSurveySessionData_UpdateDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate(this.OnEndSurveySessionData_Update);
            }
            if ((this.onSurveySessionData_UpdateCompletedDelegate == null)) {
                this.onSurveySessionData_UpdateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSurveySessionData_UpdateCompleted);
            }
            base.InvokeAsync(this.onBeginSurveySessionData_UpdateDelegate, new object[] {
                        sessionDataXML}, this.onEndSurveySessionData_UpdateDelegate, this.onSurveySessionData_UpdateCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult utilitiesSoap.BeginSurveySession_GetAllAnswers(int surveySessionId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSurveySession_GetAllAnswers(surveySessionId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Xml.Linq.XElement utilitiesSoap.EndSurveySession_GetAllAnswers(System.IAsyncResult result) {
            return base.Channel.EndSurveySession_GetAllAnswers(result);
        }
        
        private System.IAsyncResult OnBeginSurveySession_GetAllAnswers(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int surveySessionId = ((int)(inValues[0]));
            return ((utilitiesSoap)(this)).BeginSurveySession_GetAllAnswers(surveySessionId, callback, asyncState);
        }
        
        private object[] OnEndSurveySession_GetAllAnswers(System.IAsyncResult result) {
            System.Xml.Linq.XElement retVal = ((utilitiesSoap)(this)).EndSurveySession_GetAllAnswers(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSurveySession_GetAllAnswersCompleted(object state) {
            if ((this.SurveySession_GetAllAnswersCompleted != null)) {
                System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.SurveySession_GetAllAnswersCompleted(this, new SurveySession_GetAllAnswersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SurveySession_GetAllAnswersAsync(int surveySessionId) {
            this.SurveySession_GetAllAnswersAsync(surveySessionId, null);
        }
        
        public void SurveySession_GetAllAnswersAsync(int surveySessionId, object userState) {
            if ((this.onBeginSurveySession_GetAllAnswersDelegate == null)) {
                this.onBeginSurveySession_GetAllAnswersDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate(this.OnBeginSurveySession_GetAllAnswers);
            }
            if ((this.onEndSurveySession_GetAllAnswersDelegate == null)) {
                this.onEndSurveySession_GetAllAnswersDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate(this.OnEndSurveySession_GetAllAnswers);
            }
            if ((this.onSurveySession_GetAllAnswersCompletedDelegate == null)) {
                this.onSurveySession_GetAllAnswersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSurveySession_GetAllAnswersCompleted);
            }
            base.InvokeAsync(this.onBeginSurveySession_GetAllAnswersDelegate, new object[] {
                        surveySessionId}, this.onEndSurveySession_GetAllAnswersDelegate, this.onSurveySession_GetAllAnswersCompletedDelegate, userState);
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
                System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate(this.OnEndOpen);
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
                System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<utilitiesSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<utilitiesSoap>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override utilitiesSoap CreateChannel() {
            return new utilitiesSoapClientChannel(this);
        }
        
        private class utilitiesSoapClientChannel : System.ServiceModel.ClientBase<utilitiesSoap>.ChannelBase<utilitiesSoap>, utilitiesSoap {
            
            public utilitiesSoapClientChannel(System.ServiceModel.ClientBase<utilitiesSoap> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginSurvey_GetById(int id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = id;
                System.IAsyncResult _result = base.BeginInvoke("Survey_GetById", _args, callback, asyncState);
                return _result;
            }
            
            public System.Xml.Linq.XElement EndSurvey_GetById(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Xml.Linq.XElement _result = ((System.Xml.Linq.XElement)(base.EndInvoke("Survey_GetById", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSurvey_GetAll(Survey_GetAllRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("Survey_GetAll", _args, callback, asyncState);
                return _result;
            }
            
            public Survey_GetAllResponse EndSurvey_GetAll(System.IAsyncResult result) {
                object[] _args = new object[0];
                Survey_GetAllResponse _result = ((Survey_GetAllResponse)(base.EndInvoke("Survey_GetAll", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSurvey_GetAllAvailableConversationSurveysForUser(Survey_GetAllAvailableConversationSurveysForUserRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("Survey_GetAllAvailableConversationSurveysForUser", _args, callback, asyncState);
                return _result;
            }
            
            public Survey_GetAllAvailableConversationSurveysForUserResponse EndSurvey_GetAllAvailableConversationSurveysForUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                Survey_GetAllAvailableConversationSurveysForUserResponse _result = ((Survey_GetAllAvailableConversationSurveysForUserResponse)(base.EndInvoke("Survey_GetAllAvailableConversationSurveysForUser", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginSurvey_GetAllAvailableDocumentsSurveysForUser(Survey_GetAllAvailableDocumentsSurveysForUserRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("Survey_GetAllAvailableDocumentsSurveysForUser", _args, callback, asyncState);
                return _result;
            }
            
            public Survey_GetAllAvailableDocumentsSurveysForUserResponse EndSurvey_GetAllAvailableDocumentsSurveysForUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                Survey_GetAllAvailableDocumentsSurveysForUserResponse _result = ((Survey_GetAllAvailableDocumentsSurveysForUserResponse)(base.EndInvoke("Survey_GetAllAvailableDocumentsSurveysForUser", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSurvey_GetAllConversationSurveySessions(Survey_GetAllConversationSurveySessionsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("Survey_GetAllConversationSurveySessions", _args, callback, asyncState);
                return _result;
            }
            
            public Survey_GetAllConversationSurveySessionsResponse EndSurvey_GetAllConversationSurveySessions(System.IAsyncResult result) {
                object[] _args = new object[0];
                Survey_GetAllConversationSurveySessionsResponse _result = ((Survey_GetAllConversationSurveySessionsResponse)(base.EndInvoke("Survey_GetAllConversationSurveySessions", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSurvey_GetAllDocumentSurveySessions(Survey_GetAllDocumentSurveySessionsRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("Survey_GetAllDocumentSurveySessions", _args, callback, asyncState);
                return _result;
            }
            
            public Survey_GetAllDocumentSurveySessionsResponse EndSurvey_GetAllDocumentSurveySessions(System.IAsyncResult result) {
                object[] _args = new object[0];
                Survey_GetAllDocumentSurveySessionsResponse _result = ((Survey_GetAllDocumentSurveySessionsResponse)(base.EndInvoke("Survey_GetAllDocumentSurveySessions", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSurveyCategory_GetBySurveyID(int surveyId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = surveyId;
                System.IAsyncResult _result = base.BeginInvoke("SurveyCategory_GetBySurveyID", _args, callback, asyncState);
                return _result;
            }
            
            public System.Xml.Linq.XElement EndSurveyCategory_GetBySurveyID(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Xml.Linq.XElement _result = ((System.Xml.Linq.XElement)(base.EndInvoke("SurveyCategory_GetBySurveyID", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSurveyQuestion_GetByCategoryID(int categoryId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = categoryId;
                System.IAsyncResult _result = base.BeginInvoke("SurveyQuestion_GetByCategoryID", _args, callback, asyncState);
                return _result;
            }
            
            public System.Xml.Linq.XElement EndSurveyQuestion_GetByCategoryID(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Xml.Linq.XElement _result = ((System.Xml.Linq.XElement)(base.EndInvoke("SurveyQuestion_GetByCategoryID", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSurveyAnswer_GetByQuesionID(int quesionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = quesionId;
                System.IAsyncResult _result = base.BeginInvoke("SurveyAnswer_GetByQuesionID", _args, callback, asyncState);
                return _result;
            }
            
            public System.Xml.Linq.XElement EndSurveyAnswer_GetByQuesionID(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Xml.Linq.XElement _result = ((System.Xml.Linq.XElement)(base.EndInvoke("SurveyAnswer_GetByQuesionID", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSurveySessionData_Create(SurveySessionData_CreateRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SurveySessionData_Create", _args, callback, asyncState);
                return _result;
            }
            
            public SurveySessionData_CreateResponse EndSurveySessionData_Create(System.IAsyncResult result) {
                object[] _args = new object[0];
                SurveySessionData_CreateResponse _result = ((SurveySessionData_CreateResponse)(base.EndInvoke("SurveySessionData_Create", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSurveySessionData_Update(SurveySessionData_UpdateRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("SurveySessionData_Update", _args, callback, asyncState);
                return _result;
            }
            
            public SurveySessionData_UpdateResponse EndSurveySessionData_Update(System.IAsyncResult result) {
                object[] _args = new object[0];
                SurveySessionData_UpdateResponse _result = ((SurveySessionData_UpdateResponse)(base.EndInvoke("SurveySessionData_Update", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSurveySession_GetAllAnswers(int surveySessionId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = surveySessionId;
                System.IAsyncResult _result = base.BeginInvoke("SurveySession_GetAllAnswers", _args, callback, asyncState);
                return _result;
            }
            
            public System.Xml.Linq.XElement EndSurveySession_GetAllAnswers(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Xml.Linq.XElement _result = ((System.Xml.Linq.XElement)(base.EndInvoke("SurveySession_GetAllAnswers", _args, result)));
                return _result;
            }
        }
    }
}
