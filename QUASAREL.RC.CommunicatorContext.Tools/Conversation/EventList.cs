using System.Collections.Generic;

namespace QUASAREL.RC.CommunicatorContext.Tools.Conversation
{
    /// <summary>
    /// Represents a list of events. This is maintly used for import/export purposes
    /// </summary>
    public class EventList : ResultItems<Event>
    {
        /// <summary>
        /// Each constructor only forwards to ResultItems, so empty, null and copy handling is the
        /// same as in the base class.
        /// </summary>
        public EventList() : base() { }
        public EventList(Event[] items) : base (items) { }
        public EventList(ICollection<Event> collection) : base(collection) { }
    }
}
