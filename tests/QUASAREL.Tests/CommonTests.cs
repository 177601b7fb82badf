/*
 * Tests for the common serialization, value, formatting, verification and generator helpers, each
 * a round trip or a set of inputs with the result expected. The serialization tests write with
 * XmlWriter, close it, and read writer.Text back with XmlReader into a fresh object. Most helpers
 * are expected to fail with a plain Exception, and the tests check its message or InnerException
 * where that carries the cause.
 */
using System;
using System.Collections.Generic;
using QUASAREL.Common;
using QUASAREL.Common.Generators;
using QUASAREL.Common.Generators.Elements;
using QUASAREL.Common.Serialization;
using Values = QUASAREL.Common.Values;
using QUASAREL.RC.CC.CH.Entities.Surveys;
using Xunit;

namespace QUASAREL.Tests
{
    public class SerializationTests
    {
        [Fact]
        public void SerializableCollectionRoundTripsItsItems()
        {
            // The second item leaves Type unset so the round trip shows an unset nullable enum
            // coming back as null; a null array given to the constructor must still give empty
            // Items.
            var source = new SerializableCollection<SurveyInfo>(new List<SurveyInfo>
            {
                new SurveyInfo { ID = 1, Name = "First", Type = SurveyInfo.eType.Conversation, ReviewType = SurveyInfo.eReviewType.Agent },
                new SurveyInfo { ID = 2, Name = "Second" }
            });
            var writer = new XmlWriter();
            writer.Write("Root", source);
            writer.Close();

            var copy = new SerializableCollection<SurveyInfo>();
            new XmlReader(writer.Text).Read("Root", copy);

            Assert.Equal(2, copy.Items.Length);
            Assert.Equal("First", copy.Items[0].Name);
            Assert.Equal(SurveyInfo.eReviewType.Agent, copy.Items[0].ReviewType);
            Assert.Null(copy.Items[1].Type);
            Assert.Empty(new SerializableCollection<SurveyInfo>((SurveyInfo[])null).Items);
        }

        [Fact]
        public void SerializableDictionaryRoundTripsThroughXmlSerializer()
        {
            // An empty dictionary must also survive the serializer round trip and come back with
            // no entries.
            var dictionary = new SerializableDictionary<string, int> { { "one", 1 }, { "two", 2 } };
            string xml = Functions.SerializeToString(dictionary);
            var copy = Functions.Deserialize<SerializableDictionary<string, int>>(xml);
            Assert.Equal(2, copy["two"]);
            Assert.Empty(Functions.Deserialize<SerializableDictionary<string, int>>(
                Functions.SerializeToString(new SerializableDictionary<string, int>())));
        }

        [Fact]
        public void FunctionsDeserializeEntityArraysAndWrapFailures()
        {
            // After deserialization ReviewTypeName is expected to read Customer from the enum
            // value; the survey's name plays no part in it.
            var surveys = new[] { new SurveyInfo { ID = 7, Name = "Agent review", ReviewType = SurveyInfo.eReviewType.Customer } };
            var copy = Functions.Deserialize<SurveyInfo[]>(Functions.SerializeToString(surveys));
            Assert.Equal(7, copy[0].ID);
            Assert.Equal("Customer", copy[0].ReviewTypeName);
            // ToXDocument is expected to name the root element after the type.
            Assert.Equal("SurveyInfo", Functions.ToXDocument(new SurveyInfo()).Root.Name.LocalName);

            // Malformed XML must fail as a plain Exception whose message carries the input text
            // and whose InnerException holds the underlying error.
            var error = Assert.Throws<Exception>(() => Functions.Deserialize<SurveyInfo[]>("<broken"));
            Assert.Contains("<broken", error.Message);
            Assert.NotNull(error.InnerException);
        }

        [Fact]
        public void XmlReaderRejectsAnUnexpectedElement()
        {
            var writer = new XmlWriter();
            writer.Write("Other", new SurveyInfo());
            writer.Close();
            // Written under Other but read as Root, so the reader must refuse the element name
            // with InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => new XmlReader(writer.Text).Read("Root", new SurveyInfo()));
        }

        /// <summary>
        /// Writes a polymorphic Body followed by a plain After field, so reading Body must leave
        /// the reader where After can still be read back as next.
        /// </summary>
        class Envelope : ISerializable
        {
            public ISerializable Body;
            public string After;
            public void Serialize(XmlWriter xmlWriter) { xmlWriter.WritePolymorphic("Body", Body); xmlWriter.Write("After", After); }
            public void Deserialize(XmlReader xmlReader) { Body = xmlReader.ReadPolymorphic("Body"); After = xmlReader.Read("After"); }
        }

        [Fact]
        public void XmlReaderReadsItemsThroughAFactoryAndMovesPastAnEmptyPolymorphicElement()
        {
            var writer = new XmlWriter();
            // The array form writes a Surveys wrapper with one Survey element per item; reading it
            // back takes a factory that supplies an empty SurveyInfo per element, filled in order,
            // so IDs come back as 1 and 2.
            writer.Write("Surveys", "Survey", new[] { new SurveyInfo { ID = 1 }, new SurveyInfo { ID = 2 } });
            writer.Close();
            SurveyInfo[] surveys = new XmlReader(writer.Text).Read<SurveyInfo>("Surveys", "Survey", () => new SurveyInfo());
            Assert.Equal(new int?[] { 1, 2 }, Array.ConvertAll(surveys, s => s.ID));

            writer = new XmlWriter();
            writer.Write("Envelope", new Envelope { Body = new QUASAREL.RC.CC.Messages.Communicator.Lync.Conversation.Hold(), After = "next" });
            writer.Close();
            var copy = new Envelope();
            new XmlReader(writer.Text).Read("Envelope", copy);
            Assert.IsType<QUASAREL.RC.CC.Messages.Communicator.Lync.Conversation.Hold>(copy.Body);
            Assert.Equal("next", copy.After);
        }
    }

    public class ValuesTests
    {
        [Fact]
        public void ValuesRoundTripTheirNullStateAndText()
        {
            // The non-null case reads into a fresh Int32; the null case reads into a String that
            // starts as x, so the assertions show the written null state replacing an existing
            // value.
            var value = new Values.Int32(42);
            var writer = new XmlWriter();
            writer.WriteValue("V", value);
            writer.Close();
            var copy = new Values.Int32();
            new XmlReader(writer.Text).ReadValue("V", copy);
            Assert.Equal(42, copy.InnerValue);

            var none = new Values.String();
            none.SetNullSpecified();
            writer = new XmlWriter();
            writer.WriteValue("V", none);
            writer.Close();
            var noneCopy = new Values.String("x");
            new XmlReader(writer.Text).ReadValue("V", noneCopy);
            Assert.True(noneCopy.IsNull);
            Assert.True(noneCopy.IsNullSpecified);
        }

        [Fact]
        public void ValueComparesCopiesAndFallsBackWhenNull()
        {
            // An Int32 with no value has Indicator -1, gives the default passed to GetSafeDefault,
            // equals nothing, and sorts after a set value: empty against 1 gives 1, and 1 against
            // empty gives -1.
            var empty = new Values.Int32();
            Assert.Equal(-1, empty.Indicator);
            Assert.Equal(5, empty.GetSafeDefault(5));
            Assert.False(empty.EqualsSafe(0));
            Assert.Equal(1, empty.CompareTo(new Values.Int32(1)));
            Assert.Equal(-1, new Values.Int32(1).CompareTo(empty));
            Assert.True(new Values.Int32(1).CompareTo(new Values.Int32(2)) < 0);

            var copy = new Values.Int32();
            // Copy takes the value of another Int32 but must throw for a String, and assigning
            // text through InnerObject must throw too.
            copy.Copy(new Values.Int32(9));
            Assert.Equal(9, copy.InnerValue);
            Assert.Throws<Exception>(() => copy.Copy(new Values.String("x")));
            Assert.Throws<Exception>(() => new Values.Int32().InnerObject = "text");
        }

        [Fact]
        public void EnumValueReadsTheStringValueOrTheMemberName()
        {
            // Customer and Standard are expected to read back as those words, an enum with no
            // value gives the fallback passed to GetSafeEnum, and EnumValues is expected to hold
            // five members.
            Assert.Equal("Customer", new Values.Enum<SurveyInfo.eReviewType>(SurveyInfo.eReviewType.Customer).InnerValueEnumReadable);
            Assert.Equal("Standard", new Values.Enum<SurveyInfo.eReviewType>(SurveyInfo.eReviewType.Standard).InnerValueEnumReadable);
            Assert.Equal(SurveyInfo.eReviewType.Agent, new Values.Enum<SurveyInfo.eReviewType>().GetSafeEnum(SurveyInfo.eReviewType.Agent));
            Assert.Equal(5, Values.Enum<SurveyInfo.eReviewType>.EnumValues.Length);
        }
    }

    public class FunctionsTests
    {
        [Fact]
        public void FormatsParseAndFormat()
        {
            // Dates are read day first: 01/03/2024 is 1 March 2024, alone or with a time, and the
            // form with dashes and milliseconds is accepted as well. For an int, 12.7 gives 12, so
            // the fraction is dropped rather than rounded; an empty string gives null and
            // 2024.13.45 throws FormatException.
            Assert.Equal(new DateTime(2024, 3, 1), Formats.FromString("01/03/2024", typeof(DateTime)));
            Assert.Equal(new DateTime(2024, 3, 1, 13, 5, 0), Formats.FromString("2024-03-01 13:05:00.000", typeof(DateTime)));
            Assert.Equal(new DateTime(2024, 3, 1, 13, 5, 0), Formats.FromString("01/03/2024 13:05:00", typeof(DateTime)));
            Assert.Equal(12, Formats.FromString("12.7", typeof(int)));
            Assert.Null(Formats.FromString("", typeof(int)));
            Assert.Throws<FormatException>(() => Formats.FromString("2024.13.45", typeof(DateTime)));
            Assert.Equal("01/03/2024", Formats.ToString(new DateTime(2024, 3, 1)));
            // 3.14159 formats as 3.14; a whole percentage drops its decimals, so 100f gives 100
            // while 12.5f keeps one. Non-numeric text for ToInt32 and an int for ToStringDate are
            // expected to give null.
            Assert.Equal("3.14", Formats.ExactDoubleTwoDecimal(3.14159));
            Assert.Equal("12.5", Formats.GetPercentFormated(12.5f));
            Assert.Equal("100", Formats.GetPercentFormated(100f));
            Assert.Null(Formats.ToInt32("x"));
            Assert.Null(Formats.ToStringDate(5, "yyyy"));
        }

        [Fact]
        public void FunctionsConvertAndFallBack()
        {
            // Bad input gives null here rather than throwing, and 1.5 is refused by Int32.From,
            // whereas Formats.FromString gave 12 for 12.7. The suffix of 12 is th, not nd.
            Assert.Null(QUASAREL.Common.Functions.Guid.From("not a guid"));
            Assert.Equal("1st", QUASAREL.Common.Functions.Date.GetDayOfMonthWithSuffix(1));
            Assert.Equal("12th", QUASAREL.Common.Functions.Date.GetDayOfMonthWithSuffix(12));
            Assert.Equal("23rd", QUASAREL.Common.Functions.Date.GetDayOfMonthWithSuffix(23));
            Assert.Null(QUASAREL.Common.Functions.Int32.From("1.5"));
            Assert.Equal(3, QUASAREL.Common.Functions.Nullable<int>.GetSafe(null, 3));
            // Given a message instead of a default, GetSafe is expected to throw when the value is
            // null.
            Assert.Throws<Exception>(() => QUASAREL.Common.Functions.Nullable<int>.GetSafe(null, "missing"));
            Assert.Equal("Ab", QUASAREL.Common.Functions.String.GetTrimmedString("  Ab "));
            Assert.Null(QUASAREL.Common.Functions.String.GetTrimmedString(null));
        }
    }

    public class VerifyTests
    {
        [Fact]
        public void VerifyThrowsWithTheNameOnlyWhenTheRuleBreaks()
        {
            // A broken rule throws a plain Exception with the given name or text as its message.
            // Range accepts 5 with both bounds at 5, while AbsoluteRange rejects 5 with bounds 5
            // and 10; Number accepts 0, PositiveNumber does not.
            Assert.Equal("thing", Assert.Throws<Exception>(() => Verify.Reference(null, "thing")).Message);
            Verify.Range(5, 5, 5, "r");
            Assert.Throws<Exception>(() => Verify.AbsoluteRange(5, 5, 10, "r"));
            Verify.Number(0, "n");
            Assert.Throws<Exception>(() => Verify.PositiveNumber(0, "n"));
            // Guid.Empty and unparsable text both fail the check and an empty string fails String.
            // Condition is expected to throw for true with an empty message and, for false, to
            // throw with its message as text.
            Assert.False(Verify.Guid(Guid.Empty));
            Assert.False(Verify.Guid("zz"));
            Assert.False(Verify.String(""));
            Assert.Throws<Exception>(() => Verify.Condition(true, ""));
            Assert.Equal("bad", Assert.Throws<Exception>(() => Verify.Condition(false, "bad")).Message);
            Assert.Throws<Exception>(() => Verify.ExpectedType("x", typeof(int)));
        }

        [Fact]
        public void ValidatorsMatchTheirPatterns()
        {
            // Each regex is checked on one matching and one non-matching sample; for the account
            // number, 1234-5678 matches and seven bare digits do not.
            Assert.Matches(Validators.RegExEmail, "someone@example.org");
            Assert.DoesNotMatch(Validators.RegExEmail, "someone.example.org");
            Assert.Matches(Validators.RegExTelephone, "020 7946 0000");
            Assert.DoesNotMatch(Validators.RegExMobile, "07700-900000");
            Assert.Matches(Validators.RegExDDAccountNumber, "1234-5678");
            Assert.DoesNotMatch(Validators.RegExDDAccountNumber, "1234567");
        }
    }

    public class GeneratorsTests
    {
        [Fact]
        public void UIdJoinsGeneratedSegmentsWithTheSeparator()
        {
            // Segments are joined by a hyphen unless another separator is given: four digits and
            // three uppercase letters give a value such as 4821-QXZ, and with :: two two-digit
            // segments give one such as 07::31. A String element with both flags false must throw
            // on construction.
            var uid = new UId();
            uid.Append(new Number(), 4);
            uid.Append(new QUASAREL.Common.Generators.Elements.String(false, true), 3);
            Assert.Matches("^[0-9]{4}-[A-Z]{3}$", uid.ToString());

            var custom = new UId("::");
            custom.Append(new Number(), 2);
            custom.Append(new Number(), 2);
            Assert.Matches("^[0-9]{2}::[0-9]{2}$", custom.ToString());
            Assert.Throws<Exception>(() => new QUASAREL.Common.Generators.Elements.String(false, false));
        }
    }
}
