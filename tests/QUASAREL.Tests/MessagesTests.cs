/*
 * Checks that messages keep their fields through Message.Serialize followed by
 * Message.Deserialize, and that BeneficiaryInfo keeps its fields through the XmlWriter and
 * XmlReader pair. RoundTrip is the shared step: it serializes, deserializes and hands back the
 * typed copy for field checks. Further cases pin down what Deserialize does with serialized null,
 * with an unknown type name and with a type that is not a Message.
 */
using System;
using QUASAREL.CC.HW.Views;
using QUASAREL.Common.Serialization;
using QUASAREL.RC.CC.CH.Entities;
using QUASAREL.RC.CC.Messages;
using QUASAREL.RC.CC.Messages.Communicator.Lync.Conversation;
using QUASAREL.RC.CC.Messages.Communicator.Lync.Participant;
using QUASAREL.RC.CC.Messages.Customer;
using Context = QUASAREL.RC.CC.Messages.Communicator.Lync.Context;
using Tools = QUASAREL.RC.CC.Messages.Supervisor.Tools;
using Xunit;

namespace QUASAREL.Tests
{
    public class MessagesTests
    {
        /// <summary>
        /// Assert.IsType needs the exact type T, not a subclass, so the test fails if Deserialize
        /// returns null or any other message type.
        /// </summary>
        static T RoundTrip<T>(Message message) where T : Message
        {
            return Assert.IsType<T>(Message.Deserialize(Message.Serialize(message)));
        }

        [Fact]
        public void EveryMessageTypeKeepsItsFields()
        {
            var guid = Guid.NewGuid();
            var info = RoundTrip<Info>(new Info { Length = 90, IsOnHold = true, IsMusicOn = true, Guid = guid, HuntGroupSip = "sip:hg@x", Monitoring = Info.MonitoringStatus.SupervisorBargedIn, RecorderPauseLength = 12 });
            Assert.Equal(90, info.Length);
            Assert.True(info.IsOnHold);
            Assert.Equal(guid, info.Guid);
            Assert.Equal(Info.MonitoringStatus.SupervisorBargedIn, info.Monitoring);
            Assert.Equal(12, info.RecorderPauseLength);
            // A RecorderPauseLength left unset must come back as null, not as zero.
            Assert.Null(RoundTrip<Info>(new Info()).RecorderPauseLength);
            // 5000000000 is above the int maximum of 2147483647, so this passes only if the value
            // is carried as a 64-bit number without truncation.
            Assert.Equal(5000000000, RoundTrip<Info>(new Info { RecorderPauseLength = 5000000000 }).RecorderPauseLength);

            var caller = RoundTrip<Caller>(new Caller { CustomerEndPointId = 4, SIP = "sip:c@x", Telephone = "0123" });
            Assert.Equal(4, caller.CustomerEndPointId);
            Assert.Equal("0123", caller.Telephone);
            Assert.Equal("Agent", RoundTrip<Context.Aplication>(new Context.Aplication { Context = "Agent" }).Context);
            Assert.Equal("Sales", RoundTrip<Context.Classification>(new Context.Classification { ID = 3, Name = "Sales" }).Name);
            // PartyID 6000000000 is also beyond int range, which checks the 64-bit path for
            // Context.HW as well.
            var hw = RoundTrip<Context.HW>(new Context.HW { ApplicantID = 5, PartyID = 6000000000 });
            Assert.Equal(6000000000, hw.PartyID);
            Assert.Equal(5, hw.ApplicantID);
            Assert.Equal("sip:hg@x", RoundTrip<Context.HuntGroupInvite>(new Context.HuntGroupInvite { Name = "HG", Sip = "sip:hg@x" }).Sip);
            Assert.Equal(Context.Questionnaire.Codes.One, RoundTrip<Context.Questionnaire>(new Context.Questionnaire { Code = Context.Questionnaire.Codes.One }).Code);
            // The supervisor tools take the agent SIP in their constructor and expose it as
            // AgentSIP after the round trip.
            Assert.Equal("sip:a@x", RoundTrip<Tools.Monitor>(new Tools.Monitor("sip:a@x")).AgentSIP);
            Assert.Equal("sip:a@x", RoundTrip<Tools.Whisper>(new Tools.Whisper("sip:a@x")).AgentSIP);
            Assert.Equal("sip:a@x", RoundTrip<Tools.BargeIn>(new Tools.BargeIn("sip:a@x")).AgentSIP);
            Assert.Equal("Please", RoundTrip<QUASAREL.RC.CC.Messages.Supervisor.Agent.Request>(new QUASAREL.RC.CC.Messages.Supervisor.Agent.Request { RequestText = "Please" }).RequestText);
            var endPoint = RoundTrip<QUASAREL.RC.CC.Messages.Application.CustomerEndPoint>(new QUASAREL.RC.CC.Messages.Application.CustomerEndPoint { PhoneUri = "tel:1", RequiredSkillId = 2 });
            Assert.Equal(2, endPoint.RequiredSkillId);
            // These messages set no fields, so only their type is checked on return.
            RoundTrip<Hold>(new Hold());
            RoundTrip<Resume>(new Resume());
            RoundTrip<Update>(new Update());
            RoundTrip<WrapWarning>(new WrapWarning());
            RoundTrip<QUASAREL.RC.CC.Messages.Communicator.Lync.Recorder.Pause>(new QUASAREL.RC.CC.Messages.Communicator.Lync.Recorder.Pause());
            RoundTrip<QUASAREL.RC.CC.Messages.Communicator.Lync.Recorder.Resume>(new QUASAREL.RC.CC.Messages.Communicator.Lync.Recorder.Resume());
        }

        [Fact]
        public void StatusListKeepsItsParticipants()
        {
            var list = RoundTrip<StatusList>(new StatusList(new[]
            {
                new Status { Type = QUASAREL.RC.CC.Messages.Communicator.Lync.Participant.Type.Agent, Description = "Anna" },
                new Status { Type = QUASAREL.RC.CC.Messages.Communicator.Lync.Participant.Type.Customer, Description = "Bob" }
            }));
            Assert.Equal(2, list.Items.Items.Length);
            Assert.Equal("Bob", list.Items.Items[1].Description);
            Assert.Empty(RoundTrip<StatusList>(new StatusList()).Items.Items);
        }

        [Fact]
        public void DeserializeReportsBrokenAndUnknownMessages()
        {
            // Serializing null must give text that deserializes back to null rather than throwing.
            Assert.Null(Message.Deserialize(Message.Serialize(null)));
            // The serialized text holds the type name, so renaming Hold to Missing yields a type
            // that cannot be found. Deserialize must throw exactly Exception, and its message must
            // name the missing type.
            string unknown = Message.Serialize(new Hold()).Replace("Conversation.Hold,", "Conversation.Missing,");
            Assert.Contains("Missing", Assert.Throws<Exception>(() => Message.Deserialize(unknown)).Message);
            // Swapping in the name of HuntGroup, a real type that is not a Message, makes
            // Deserialize return null instead of throwing.
            string notAMessage = Message.Serialize(new Hold()).Replace(typeof(Hold).AssemblyQualifiedName, typeof(HuntGroup).AssemblyQualifiedName);
            Assert.Null(Message.Deserialize(notAMessage));
        }

        [Fact]
        public void BeneficiaryInfoKeepsItsFields()
        {
            // PartyID is above int range and Birthday is compared exactly, so both the 64-bit
            // value and the date must survive the XML.
            var beneficiary = new BeneficiaryInfo { PartyID = 7000000000, ApplicantID = 3, Firstname = "Ann", Surname = "Lee", Birthday = new DateTime(1980, 5, 17), PostalCode = "AB1 2CD", PolicyReference = "P-1" };
            var writer = new XmlWriter();
            writer.Write("Beneficiary", beneficiary);
            writer.Close();
            var copy = new BeneficiaryInfo();
            // The reader fills an existing instance, and it must look for the same element name,
            // "Beneficiary", that the writer used.
            new XmlReader(writer.Text).Read("Beneficiary", copy);
            Assert.Equal(7000000000, copy.PartyID);
            Assert.Equal(3, copy.ApplicantID);
            Assert.Equal("Lee", copy.Surname);
            Assert.Equal(new DateTime(1980, 5, 17), copy.Birthday);
            Assert.Equal("P-1", copy.PolicyReference);
        }
    }
}
