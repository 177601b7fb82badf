/*
 * Checks entity and tool data classes outside the UI: survey type names, hunt groups and
 * classifications that round-trip through Functions serialization, result and event lists that
 * copy their input, and event durations computed from their timestamps.
 */
using System;
using QUASAREL.Common.Serialization;
using QUASAREL.RC.CC.CH.Entities;
using QUASAREL.RC.CC.CH.Entities.Surveys;
using QUASAREL.RC.CommunicatorContext.Tools;
using QUASAREL.RC.CommunicatorContext.Tools.Conversation;
using QUASAREL.RC.CommunicatorContext.Tools.Search;
using Xunit;

namespace QUASAREL.Tests
{
    public class EntitiesTests
    {
        [Fact]
        public void SurveyInfoNamesItsTypes()
        {
            var survey = new SurveyInfo { Type = SurveyInfo.eType.Document, ReviewType = SurveyInfo.eReviewType.Agent };
            Assert.Equal("Document", survey.TypeName);
            Assert.Equal("Agent", survey.ReviewTypeName);
            // Default type values give an empty name, but an Unknown review type gives null.
            Assert.Equal(string.Empty, new SurveyInfo().TypeName);
            Assert.Equal(string.Empty, new SurveyInfo().ReviewTypeName);
            Assert.Null(new SurveyInfo { ReviewType = SurveyInfo.eReviewType.Unknown }.ReviewTypeName);
        }

        [Fact]
        public void HuntGroupsAndClassificationsRoundTripAsTheServicesDeliverThem()
        {
            var groups = Functions.Deserialize<HuntGroup[]>(Functions.SerializeToString(new[] { new HuntGroup { ID = 1, Name = "Sales", Sip = "sip:sales@x" } }));
            Assert.Equal("sip:sales@x", groups[0].Sip);
            var classifications = Functions.Deserialize<Classification[]>(Functions.SerializeToString(new[] { new Classification { ID = 2, Name = "Complaint", CustomerEndpointPhone = "5551234", CustomerEndpointID = 9 } }));
            // ToString joins the customer endpoint phone and the name with " - ".
            Assert.Equal("5551234 - Complaint", classifications[0].ToString());
            Assert.Equal(9, classifications[0].CustomerEndpointID);
        }
    }

    public class ToolsTests
    {
        [Fact]
        public void ResultItemsCopyTheirInputAndNeverHoldNull()
        {
            var source = new[] { new Result { CustomerUri = "sip:c@x" } };
            var list = new ResultList(source);
            // Replacing the source entry after construction leaves the list's entry unchanged, so
            // the items were copied in.
            source[0] = null;
            Assert.Equal("sip:c@x", list.Items[0].CustomerUri);
            // A null source yields an empty list, not null.
            Assert.Empty(new ResultList((Result[])null).Items);
            Assert.Empty(new EventList().Items);
            var copy = Functions.Deserialize<EventList>(Functions.SerializeToString(new EventList(new[] { new Event { EventType = "Hold" } })));
            Assert.Equal("Hold", copy.Items[0].EventType);
        }

        [Fact]
        public void EventDurationsCountFromItsEnds()
        {
            var occurred = new DateTime(2024, 1, 1, 10, 0, 0);
            // Duration is Ended minus Occurred, 20 seconds. The time from the beginning is
            // DurationFromBeginning minus that: 50 - 20 = 30 seconds. Each DT value is a DateTime
            // built from the span's ticks.
            var hold = new Event { Occurred = occurred, Ended = occurred.AddSeconds(20), DurationFromBeginningTicks = TimeSpan.FromSeconds(50).Ticks };
            Assert.Equal(TimeSpan.FromSeconds(20), hold.DurationTS);
            Assert.Equal(new DateTime(TimeSpan.FromSeconds(20).Ticks), hold.DurationDT);
            Assert.Equal(TimeSpan.FromSeconds(30), hold.OccurredFromBeginningTS);
            Assert.Equal(new DateTime(TimeSpan.FromSeconds(30).Ticks), hold.OccurredFromBeginningDT);

            // Without Ended, no duration can be computed, and every derived value is null.
            var open = new Event { Occurred = occurred, DurationFromBeginningTicks = 1 };
            Assert.Null(open.DurationTS);
            Assert.Null(open.DurationDT);
            Assert.Null(open.OccurredFromBeginningTS);
            Assert.Null(open.OccurredFromBeginningDT);
        }
    }
}
