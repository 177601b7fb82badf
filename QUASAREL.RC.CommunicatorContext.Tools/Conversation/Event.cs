using System;
using QUASAREL.RC.CommunicatorContext.Tools.Search;

namespace QUASAREL.RC.CommunicatorContext.Tools.Conversation
{
    /// <summary>
    /// Represents a conversation event.
    /// </summary>
    public class Event : Result
    {
        private string eventType;
        private DateTime? ended;
        /// <summary>
        /// Stored in ticks, where 1 tick is 100 ns, so 10,000,000 ticks equals one second.
        /// </summary>
        private long? durationFromBeginningTicks;

        /// <summary>
        /// The event type
        /// </summary>
        public string EventType
        {
            get
            {
                return eventType;
            }
            set
            {
                eventType = value;
            }
        }

        /// <summary>
        /// The datetime of when the event ended
        /// </summary>
        public DateTime? Ended
        {
            get
            {
                return ended;
            }
            set
            {
                ended = value;
            }
        }

        /// <summary>
        /// The duration in Ticks of the event starting from the beginning of the conversation
        /// </summary>
        public long? DurationFromBeginningTicks
        {
            get
            {
                return durationFromBeginningTicks;
            }
            set
            {
                durationFromBeginningTicks = value;
            }
        }

        /// <summary>
        /// TimeSpan of when event happened starting from the beginning of the conversation 
        /// </summary>
        public TimeSpan? OccurredFromBeginningTS
        {
            get
            {
                // Start offset is end offset minus the event's own length: 50 s into the call
                // minus a 20 s event gives 30 s.
                TimeSpan? dur = DurationTS;

                // Null unless Occurred, Ended and the tick offset are all set, since both terms
                // are needed.
                if (!dur.HasValue || !durationFromBeginningTicks.HasValue)
                {
                    return null;
                }
                else
                {
                    TimeSpan longDur = new TimeSpan(durationFromBeginningTicks.Value);
                    // The difference can be negative when the stored offset is shorter than the
                    // event's duration.
                    return longDur - dur;
                }
            }
        }

        /// <summary>
        /// DateTime of when event happened starting from beginning of the conversation
        /// </summary>
        public DateTime? OccurredFromBeginningDT
        {
            get
            {
                TimeSpan? tspan = OccurredFromBeginningTS;

                if (!tspan.HasValue)
                {
                    return null;
                }
                else
                {
                    // Wraps the offset as a DateTime counted from 01/01/0001, which suits
                    // time-of-day display; a negative offset throws here.
                    return new DateTime(tspan.Value.Ticks);
                }
            }
        }

        /// <summary>
        /// TimeSpan of how long the event has taken
        /// </summary>
        public TimeSpan? DurationTS
        {
            get
            {
                // Without both ends there is no duration, so null is returned instead of a guess.
                if (!Occurred.HasValue || !Ended.HasValue)
                {
                    return null;
                }
                else
                {
                    // Ended earlier than Occurred gives a negative TimeSpan, which DurationDT
                    // cannot turn into a DateTime.
                    return Ended.Value - Occurred.Value;
                }
            }
        }

        /// <summary>
        /// DateTime of how long the event has taken
        /// </summary>
        public DateTime? DurationDT
        {
            get
            {
                TimeSpan? tspan = DurationTS;

                if (!tspan.HasValue)
                {
                    return null;
                }
                else
                {
                    // A 90 s duration becomes 00:01:30 on 01/01/0001; only the time part is
                    // meaningful.
                    return new DateTime(tspan.Value.Ticks);
                }
            }
        }
    }
}
