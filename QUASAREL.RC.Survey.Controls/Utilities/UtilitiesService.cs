using System;
using System.ComponentModel;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Windows;
using QUASAREL.Common;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.ServiceModel.Channels;


namespace QUASAREL.RC.Survey.Controls.Utilities
{
    // This region contains all of the code that is auto-generated when the service reference is updated


    #region UtilitiesService





    #region Survey_GetAll

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "Survey_GetAll", WrapperNamespace = "http://services.example/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Survey_GetAllRequest
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Survey_GetAllRequest"/> class.
        /// </summary>
        public Survey_GetAllRequest()
        {
        }

        /// <summary>
        /// The template id used in the stored procedure.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://services.example/", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> template;

        /// <summary>
        /// The type used in the stored procedure.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://services.example/", Order = 1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> type;

        /// <summary>
        /// The review type used in the stored procedure.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://services.example/", Order = 2)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> reviewType;

        /// <summary>
        /// Initializes a new instance of the <see cref="Survey_GetAllRequest"/> class.
        /// </summary>
        /// <param name="template">The template id used in the stored procedure.</param>
        /// <param name="type">The type used in the stored procedure.</param>
        /// <param name="reviewType">The review type used in the stored procedure.</param>
        public Survey_GetAllRequest(System.Nullable<int> template, System.Nullable<int> type, System.Nullable<int> reviewType)
        {
            this.template = template;
            this.type = type;
            this.reviewType = reviewType;
        }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "Survey_GetAllResponse", WrapperNamespace = "http://services.example/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Survey_GetAllResponse
    {
        /// <summary>
        /// The result.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://services.example/", Order = 0)]
        public System.Xml.Linq.XElement Survey_GetAllResult;

        /// <summary>
        /// Initializes a new instance of the <see cref="Survey_GetAllResponse"/> class.
        /// </summary>
        public Survey_GetAllResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Survey_GetAllResponse"/> class.
        /// </summary>
        /// <param name="Survey_GetAllResult">The result.</param>
        public Survey_GetAllResponse(System.Xml.Linq.XElement Survey_GetAllResult)
        {
            this.Survey_GetAllResult = Survey_GetAllResult;
        }
    }

    #endregion

    #region Survey_GetAllAvailableConversationSurveysForUser

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "Survey_GetAllAvailableConversationSurveysForUser", WrapperNamespace = "http://services.example/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Survey_GetAllAvailableConversationSurveysForUserRequest
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="Survey_GetAllAvailableConversationSurveysForUserRequest"/> class.
        /// </summary>
        public Survey_GetAllAvailableConversationSurveysForUserRequest()
        {
        }

        /// <summary>
        /// The conversation guid id used in the stored procedure.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://services.example/", Order = 0)]
        public System.Guid conversationGuid;

        /// <summary>
        /// The review type used in the stored procedure.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://services.example/", Order = 1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> reviewType;

        /// <summary>
        /// Initializes a new instance of the <see cref="Survey_GetAllAvailableConversationSurveysForUserRequest"/> class.
        /// </summary>
        /// <param name="conversationGuid">The conversation guid id used in the stored procedure.</param>
        /// <param name="reviewType">The review type used in the stored procedure.</param>
        public Survey_GetAllAvailableConversationSurveysForUserRequest(System.Guid conversationGuid, System.Nullable<int> reviewType)
        {
            this.conversationGuid = conversationGuid;
            this.reviewType = reviewType;
        }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "Survey_GetAllAvailableConversationSurveysForUserResponse", WrapperNamespace = "http://services.example/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Survey_GetAllAvailableConversationSurveysForUserResponse
    {
        /// <summary>
        /// The result.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://services.example/", Order = 0)]
        public System.Xml.Linq.XElement Survey_GetAllAvailableConversationSurveysForUserResult;

        /// <summary>
        /// Initializes a new instance of the <see cref="Survey_GetAllAvailableConversationSurveysForUserResponse"/> class.
        /// </summary>
        public Survey_GetAllAvailableConversationSurveysForUserResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Survey_GetAllAvailableConversationSurveysForUserResponse"/> class.
        /// </summary>
        /// <param name="Survey_GetAllAvailableConversationSurveysForUserResult">The result.</param>
        public Survey_GetAllAvailableConversationSurveysForUserResponse(System.Xml.Linq.XElement Survey_GetAllAvailableConversationSurveysForUserResult)
        {
            this.Survey_GetAllAvailableConversationSurveysForUserResult = Survey_GetAllAvailableConversationSurveysForUserResult;
        }
    }

    #endregion




    #region Survey_GetAllAvailableDocumentsSurveysForUser

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "Survey_GetAllAvailableDocumentsSurveysForUser", WrapperNamespace = "http://services.example/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Survey_GetAllAvailableDocumentsSurveysForUserRequest
    {
        /// <summary>
        /// The document id used in the stored procedure.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://services.example/", Order = 0)]
        public string documentId;

        /// <summary>
        /// The review type used in the stored procedure.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://services.example/", Order = 1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> reviewType;

        /// <summary>
        /// Initializes a new instance of the <see cref="Survey_GetAllAvailableDocumentsSurveysForUserRequest"/> class.
        /// </summary>
        public Survey_GetAllAvailableDocumentsSurveysForUserRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Survey_GetAllAvailableDocumentsSurveysForUserRequest"/> class.
        /// </summary>
        /// <param name="documentId">The document id used in the stored procedure.</param>
        /// <param name="reviewType">The review type used in the stored procedure.</param>
        public Survey_GetAllAvailableDocumentsSurveysForUserRequest(string documentId, System.Nullable<int> reviewType)
        {
            this.documentId = documentId;
            this.reviewType = reviewType;
        }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "Survey_GetAllAvailableDocumentsSurveysForUserResponse", WrapperNamespace = "http://services.example/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Survey_GetAllAvailableDocumentsSurveysForUserResponse
    {
        /// <summary>
        /// The result.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://services.example/", Order = 0)]
        public System.Xml.Linq.XElement Survey_GetAllAvailableDocumentsSurveysForUserResult;

        /// <summary>
        /// Initializes a new instance of the <see cref="Survey_GetAllAvailableDocumentsSurveysForUserResponse"/> class.
        /// </summary>
        public Survey_GetAllAvailableDocumentsSurveysForUserResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Survey_GetAllAvailableDocumentsSurveysForUserResponse"/> class.
        /// </summary>
        /// <param name="Survey_GetAllAvailableDocumentsSurveysForUserResult">The result.</param>
        public Survey_GetAllAvailableDocumentsSurveysForUserResponse(System.Xml.Linq.XElement Survey_GetAllAvailableDocumentsSurveysForUserResult)
        {
            this.Survey_GetAllAvailableDocumentsSurveysForUserResult = Survey_GetAllAvailableDocumentsSurveysForUserResult;
        }
    }



    #endregion

    #region Survey_GetAllConversationSurveySessions

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "Survey_GetAllConversationSurveySessions", WrapperNamespace = "http://services.example/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Survey_GetAllConversationSurveySessionsRequest
    {
        /// <summary>
        /// The conversation guid used in the stored procedure.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://services.example/", Order = 0)]
        public System.Guid conversationGuid;

        /// <summary>
        /// The review type used in the stored procedure.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://services.example/", Order = 1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> reviewType;

        /// <summary>
        /// Initializes a new instance of the <see cref="Survey_GetAllConversationSurveySessionsRequest"/> class.
        /// </summary>
        public Survey_GetAllConversationSurveySessionsRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Survey_GetAllConversationSurveySessionsRequest"/> class.
        /// </summary>
        public Survey_GetAllConversationSurveySessionsRequest(System.Guid conversationGuid, System.Nullable<int> reviewType)
        {
            this.conversationGuid = conversationGuid;
            this.reviewType = reviewType;
        }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "Survey_GetAllConversationSurveySessionsResponse", WrapperNamespace = "http://services.example/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Survey_GetAllConversationSurveySessionsResponse
    {
        /// <summary>
        /// The result.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://services.example/", Order = 0)]
        public System.Xml.Linq.XElement Survey_GetAllConversationSurveySessionsResult;

        /// <summary>
        /// Initializes a new instance of the <see cref="Survey_GetAllConversationSurveySessionsResponse"/> class.
        /// </summary>
        public Survey_GetAllConversationSurveySessionsResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Survey_GetAllConversationSurveySessionsResponse"/> class.
        /// </summary>
        /// <param name="Survey_GetAllConversationSurveySessionsResult">The result.</param>
        public Survey_GetAllConversationSurveySessionsResponse(System.Xml.Linq.XElement Survey_GetAllConversationSurveySessionsResult)
        {
            this.Survey_GetAllConversationSurveySessionsResult = Survey_GetAllConversationSurveySessionsResult;
        }
    }

    #endregion

    #region Survey_GetAllDocumentSurveySessions

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "Survey_GetAllDocumentSurveySessions", WrapperNamespace = "http://services.example/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Survey_GetAllDocumentSurveySessionsRequest
    {
        /// <summary>
        /// The document id used in the stored procedure.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://services.example/", Order = 0)]
        public string documentId;

        /// <summary>
        /// The review type used in the stored procedure.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://services.example/", Order = 1)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> reviewType;

        /// <summary>
        /// Initializes a new instance of the <see cref="Survey_GetAllDocumentSurveySessionsRequest"/> class.
        /// </summary>
        public Survey_GetAllDocumentSurveySessionsRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Survey_GetAllDocumentSurveySessionsRequest"/> class.
        /// </summary>
        public Survey_GetAllDocumentSurveySessionsRequest(string documentId, System.Nullable<int> reviewType)
        {
            this.documentId = documentId;
            this.reviewType = reviewType;
        }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "Survey_GetAllDocumentSurveySessionsResponse", WrapperNamespace = "http://services.example/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class Survey_GetAllDocumentSurveySessionsResponse
    {
        /// <summary>
        /// The result.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://services.example/", Order = 0)]
        public System.Xml.Linq.XElement Survey_GetAllDocumentSurveySessionsResult;

        /// <summary>
        /// Initializes a new instance of the <see cref="Survey_GetAllDocumentSurveySessionsResponse"/> class.
        /// </summary>
        public Survey_GetAllDocumentSurveySessionsResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Survey_GetAllDocumentSurveySessionsResponse"/> class.
        /// </summary>
        /// <param name="Survey_GetAllDocumentSurveySessionsResult">The result.</param>
        public Survey_GetAllDocumentSurveySessionsResponse(System.Xml.Linq.XElement Survey_GetAllDocumentSurveySessionsResult)
        {
            this.Survey_GetAllDocumentSurveySessionsResult = Survey_GetAllDocumentSurveySessionsResult;
        }
    }

    #endregion

    #region SurveySessionData_Create

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "SurveySessionData_Create", WrapperNamespace = "http://services.example/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SurveySessionData_CreateRequest
    {
        /// <summary>
        /// The serialized session data to store.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://services.example/", Order = 0)]
        public string sessionDataXML;

        /// <summary>
        /// Initializes a new instance of the <see cref="SurveySessionData_CreateRequest"/> class.
        /// </summary>
        public SurveySessionData_CreateRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SurveySessionData_CreateRequest"/> class.
        /// </summary>
        public SurveySessionData_CreateRequest(string sessionDataXML)
        {
            this.sessionDataXML = sessionDataXML;
        }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "SurveySessionData_CreateResponse", WrapperNamespace = "http://services.example/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SurveySessionData_CreateResponse
    {
        /// <summary>
        /// The result.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://services.example/", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> SurveySessionData_CreateResult;

        /// <summary>
        /// Initializes a new instance of the <see cref="SurveySessionData_CreateResponse"/> class.
        /// </summary>
        public SurveySessionData_CreateResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SurveySessionData_CreateResponse"/> class.
        /// </summary>
        /// <param name="SurveySessionData_CreateResult">The result.</param>
        public SurveySessionData_CreateResponse(System.Nullable<int> SurveySessionData_CreateResult)
        {
            this.SurveySessionData_CreateResult = SurveySessionData_CreateResult;
        }
    }

    #endregion

    #region SurveySessionData_Update

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "SurveySessionData_Update", WrapperNamespace = "http://services.example/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SurveySessionData_UpdateRequest
    {
        /// <summary>
        /// The serialized session data to store.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://services.example/", Order = 0)]
        public string sessionDataXML;

        /// <summary>
        /// Initializes a new instance of the <see cref="SurveySessionData_UpdateRequest"/> class.
        /// </summary>
        public SurveySessionData_UpdateRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SurveySessionData_UpdateRequest"/> class.
        /// </summary>
        public SurveySessionData_UpdateRequest(string sessionDataXML)
        {
            this.sessionDataXML = sessionDataXML;
        }
    }

    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName = "SurveySessionData_UpdateResponse", WrapperNamespace = "http://services.example/", IsWrapped = true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class SurveySessionData_UpdateResponse
    {
        /// <summary>
        /// The result.
        /// </summary>
        [MessageBodyMemberAttribute(Namespace = "http://services.example/", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
        public System.Nullable<int> SurveySessionData_UpdateResult;

        /// <summary>
        /// Initializes a new instance of the <see cref="SurveySessionData_UpdateResponse"/> class.
        /// </summary>
        public SurveySessionData_UpdateResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SurveySessionData_UpdateResponse"/> class.
        /// </summary>
        /// <param name="SurveySessionData_UpdateResult">The result.</param>
        public SurveySessionData_UpdateResponse(System.Nullable<int> SurveySessionData_UpdateResult)
        {
            this.SurveySessionData_UpdateResult = SurveySessionData_UpdateResult;
        }
    }

    #endregion

    #endregion

}
