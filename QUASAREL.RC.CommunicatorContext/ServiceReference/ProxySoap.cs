/*
 * Declares a SOAP service contract of three operations, each split into a Begin/End pair, so a
 * caller starts a request and later collects its reply through the returned IAsyncResult.
 */
namespace QUASAREL.RC.CommunicatorContext.ServiceReference {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServiceReference.ProxySoap")]
    public interface ProxySoap {
        
        /// <summary>
        /// AsyncPattern joins this Begin/End pair into one operation; ReplyAction "*" accepts a
        /// reply with any action, and SupportFaults lets the XML serializer read SOAP faults.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/HW_Contact_Search", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginHW_Contact_Search(string firstname, string surname, string postcode, string customerTelNo, string policyReference, int maxRows, System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        /// Takes the IAsyncResult from the matching Begin call and returns the reply as a string.
        /// </summary>
        string EndHW_Contact_Search(System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/Classifications_GetByLineId", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginClassifications_GetByLineId(int lineId, System.AsyncCallback callback, object asyncState);
        
        string EndClassifications_GetByLineId(System.IAsyncResult result);
        
        [global::System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/HuntGroups_GetAll", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.IAsyncResult BeginHuntGroups_GetAll(System.AsyncCallback callback, object asyncState);
        
        /// <summary>
        /// Unlike the other two operations, the reply comes back as an XML element rather than a
        /// string.
        /// </summary>
        global::System.Xml.Linq.XElement EndHuntGroups_GetAll(System.IAsyncResult result);
    }
}
