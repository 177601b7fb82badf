/*
 * Collection message of participant statuses whose constructors just forward to
 * MessageCollection<Status>, which creates an empty, array-based or collection-based inner list.
 */
using System.Collections.Generic;

using QUASAREL.Common.Serialization;
using QUASAREL.RC.CC.Messages;

namespace QUASAREL.RC.CC.Messages.Communicator.Lync.Participant
{
    public class StatusList : MessageCollection<Status>
    {
        
        public StatusList() 
        {
        }

        public StatusList(Status[] items) : base(items)
        {
        }
        
        public StatusList(ICollection<Status> collection) : base(collection)
        {
        }
    }
}
