using System;

namespace QUASAREL.RC.CommunicatorContext.Tools.Search
{
    /// <summary>
    /// Represents a conversation search result.
    /// </summary>
    public class Result
    {
        /// <summary>
        /// Every field is nullable or a reference, so a fresh Result reports no value for any
        /// column until the search fills it in.
        /// </summary>
        private Guid? conversationGuid;
        /// <summary>
        /// Occurred has no DateTimeKind rule here; subclasses subtract it from other times, so both
        /// sides must share one time basis.
        /// </summary>
        private DateTime? occurred;
        private string customerUri;
        private string agentFirstName;
        private string agentLastName;
        private string supervisorFirstName;
        private string supervisorLastName;
        /// <summary>
        /// HWPartyID is a 64-bit long while HWApplicantID is a 32-bit int; keep these widths when
        /// mapping from search rows.
        /// </summary>
        private long? hwPartyId;
        private int? hwApplicantId;
        /// <summary>
        /// Stored as a plain string with no check against any known set of class names.
        /// </summary>
        private string conversationClassName;

        /// <summary>
        /// The conversation guid
        /// </summary>
        public Guid? ConversationGuid
        {
            // All properties are plain read/write pairs so XmlSerializer can round-trip the object
            // through its public getters and setters.
            get
            {
                return conversationGuid;
            }
            set
            {
                conversationGuid = value;
            }
        }

        /// <summary>
        /// The occurrence time
        /// </summary>
        public DateTime? Occurred
        {
            get
            {
                return occurred;
            }
            set
            {
                occurred = value;
            }
        }

        /// <summary>
        /// The uri that identifies the Customer
        /// </summary>
        public string CustomerUri
        {
            get
            {
                return customerUri;
            }
            set
            {
                customerUri = value;
            }
        }

        /// <summary>
        /// The first name of the agent 
        /// </summary>
        public string AgentFirstName
        {
            get
            {
                return agentFirstName;
            }
            set
            {
                agentFirstName = value;
            }
        }

        /// <summary>
        /// The last name of the agent 
        /// </summary>
        public string AgentLastName
        {
            get
            {
                return agentLastName;
            }
            set
            {
                agentLastName = value;
            }
        }

        /// <summary>
        /// The first name of the supervisor 
        /// </summary>
        public string SupervisorFirstName
        {
            get
            {
                return supervisorFirstName;
            }
            set
            {
                supervisorFirstName = value;
            }
        }

        /// <summary>
        /// The last name of the supervisor 
        /// </summary>
        public string SupervisorLastName
        {
            get
            {
                return supervisorLastName;
            }
            set
            {
                supervisorLastName = value;
            }
        }

        /// <summary>
        /// The HW party id 
        /// </summary>
        public long? HWPartyID
        {
            get
            {
                return hwPartyId;
            }
            set
            {
                hwPartyId = value;
            }
        }

        /// <summary>
        /// The HW applicant id 
        /// </summary>
        public int? HWApplicantID
        {
            get
            {
                return hwApplicantId;
            }
            set
            {
                hwApplicantId = value;
            }
        }

        /// <summary>
        /// The class name of the conversation 
        /// </summary>
        public string ConversationClassName
        {
            get
            {
                return conversationClassName;
            }
            set
            {
                conversationClassName = value;
            }
        }
    }
}
