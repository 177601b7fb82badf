namespace QUASAREL.RC.Survey.Controls.Utilities {
    using System.Xml.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://survey-services.example/", ConfigurationName="Utilities.utilitiesSoap")]
    public interface utilitiesSoap {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://survey-services.example/Survey_GetById", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginSurvey_GetById(int id, System.AsyncCallback callback, object asyncState);
        System.Xml.Linq.XElement EndSurvey_GetById(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation Survey_GetAll is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://survey-services.example/Survey_GetAll", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginSurvey_GetAll(Survey_GetAllRequest request, System.AsyncCallback callback, object asyncState);
        
        Survey_GetAllResponse EndSurvey_GetAll(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://survey-services.example/Survey_GetAllAvailableConversationSurveysForUser", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSurvey_GetAllAvailableConversationSurveysForUser(Survey_GetAllAvailableConversationSurveysForUserRequest request, System.AsyncCallback callback, object asyncState);

        Survey_GetAllAvailableConversationSurveysForUserResponse EndSurvey_GetAllAvailableConversationSurveysForUser(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://survey-services.example/Survey_GetAllAvailableDocumentsSurveysForUser", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSurvey_GetAllAvailableDocumentsSurveysForUser(Survey_GetAllAvailableDocumentsSurveysForUserRequest request, System.AsyncCallback callback, object asyncState);

        Survey_GetAllAvailableDocumentsSurveysForUserResponse EndSurvey_GetAllAvailableDocumentsSurveysForUser(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://survey-services.example/Survey_GetAllConversationSurveySessions", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.IAsyncResult BeginSurvey_GetAllConversationSurveySessions(Survey_GetAllConversationSurveySessionsRequest request, System.AsyncCallback callback, object asyncState);

        Survey_GetAllConversationSurveySessionsResponse EndSurvey_GetAllConversationSurveySessions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://survey-services.example/Survey_GetAllDocumentSurveySessions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginSurvey_GetAllDocumentSurveySessions(Survey_GetAllDocumentSurveySessionsRequest request, System.AsyncCallback callback, object asyncState);
        
        Survey_GetAllDocumentSurveySessionsResponse EndSurvey_GetAllDocumentSurveySessions(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://survey-services.example/SurveyCategory_GetBySurveyID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginSurveyCategory_GetBySurveyID(int surveyId, System.AsyncCallback callback, object asyncState);
        System.Xml.Linq.XElement EndSurveyCategory_GetBySurveyID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://survey-services.example/SurveyQuestion_GetByCategoryID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginSurveyQuestion_GetByCategoryID(int categoryId, System.AsyncCallback callback, object asyncState);
        System.Xml.Linq.XElement EndSurveyQuestion_GetByCategoryID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://survey-services.example/SurveyAnswer_GetByQuesionID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginSurveyAnswer_GetByQuesionID(int quesionId, System.AsyncCallback callback, object asyncState);
        System.Xml.Linq.XElement EndSurveyAnswer_GetByQuesionID(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation SurveySessionData_Create is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://survey-services.example/SurveySessionData_Create", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginSurveySessionData_Create(SurveySessionData_CreateRequest request, System.AsyncCallback callback, object asyncState);
        
        SurveySessionData_CreateResponse EndSurveySessionData_Create(System.IAsyncResult result);
        
        // CODEGEN: Generating message contract since the operation SurveySessionData_Update is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://survey-services.example/SurveySessionData_Update", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginSurveySessionData_Update(SurveySessionData_UpdateRequest request, System.AsyncCallback callback, object asyncState);
        
        SurveySessionData_UpdateResponse EndSurveySessionData_Update(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://survey-services.example/SurveySession_GetAllAnswers", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginSurveySession_GetAllAnswers(int surveySessionId, System.AsyncCallback callback, object asyncState);
        System.Xml.Linq.XElement EndSurveySession_GetAllAnswers(System.IAsyncResult result);
    }

}
