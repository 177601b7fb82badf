// Stand-in for the web services' database: the surveys, sessions, hunt groups, classifications
// and beneficiaries, in memory, seeded from Data.xml. Each operation filters and orders as its
// parameters ask, and the sessions posted by the clients are kept.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using QUASAREL.CC.HW.Views;
using QUASAREL.RC.CC.CH.Entities;
using QUASAREL.RC.CC.CH.Entities.Surveys;
using QUASAREL.RC.CC.CH.Entities.Surveys.Sessions;
using QUASAREL.RC.Survey.Tools.Sessions;
using Serialization = QUASAREL.Common.Serialization.Functions;
using SurveyAnswer = QUASAREL.RC.CC.CH.Entities.Surveys.Answer;
using SessionAnswer = QUASAREL.RC.CC.CH.Entities.Surveys.Sessions.Answer;
using ContextClassification = QUASAREL.RC.CC.Messages.Communicator.Lync.Context.Classification;

namespace WebProxy
{
    /// <summary>The reviewer the survey sessions are saved for.</summary>
    public class Reviewer
    {
        public string LogonName;
        public string FirstName;
        public string LastName;
    }

    /// <summary>The shape of Data.xml.</summary>
    [XmlRoot("Data")]
    public class Data
    {
        public Reviewer Reviewer;
        public SurveyInfo[] Surveys;
        public Category[] Categories;
        public Question[] Questions;
        public SurveyAnswer[] Answers;
        public HuntGroup[] HuntGroups;
        public Classification[] Classifications;
        public BeneficiaryInfo[] Beneficiaries;
    }

    public class Store
    {
        private readonly Data data;
        private readonly List<SessionData> sessions = new List<SessionData>();
        private readonly object sync = new object();

        public Store(string dataFile)
        {
            using (var reader = File.OpenText(dataFile))
                data = (Data)new XmlSerializer(typeof(Data)).Deserialize(reader);
        }

        /// <summary>The operations of utilities.asmx.</summary>
        public object Utilities(string operation, Args args)
        {
            lock (sync)
            {
                switch (operation)
                {
                    case "Survey_GetById":
                        return Xml(Survey(args.Int("id")));
                    case "Survey_GetAll":
                        int? template = args.NullableInt("template");
                        return Xml(Surveys(args.NullableInt("type"), args.NullableInt("reviewType"))
                            .Where(s => null == template || s.IsTemplate == template.ToString()).ToArray());
                    case "Survey_GetAllAvailableConversationSurveysForUser":
                        return Xml(Surveys((int)SurveyInfo.eType.Conversation, args.NullableInt("reviewType")).ToArray());
                    case "Survey_GetAllAvailableDocumentsSurveysForUser":
                        return Xml(Surveys((int)SurveyInfo.eType.Document, args.NullableInt("reviewType")).ToArray());
                    case "Survey_GetAllConversationSurveySessions":
                        Guid conversationGuid = args.Guid("conversationGuid");
                        return Xml(Sessions(s => s.ConversationGuid == conversationGuid, args.NullableInt("reviewType")));
                    case "Survey_GetAllDocumentSurveySessions":
                        string documentId = args.String("documentId");
                        return Xml(Sessions(s => s.DocumentId == documentId, args.NullableInt("reviewType")));
                    case "SurveyCategory_GetBySurveyID":
                        int surveyId = Survey(args.Int("surveyId")).ID.Value;
                        return Xml(data.Categories.Where(c => c.SurveyID == surveyId).OrderBy(c => c.Priority).ToArray());
                    case "SurveyQuestion_GetByCategoryID":
                        int categoryId = Find(data.Categories, c => c.ID == args.Int("categoryId"), "Category").ID.Value;
                        return Xml(data.Questions.Where(q => q.SurveyCategoryID == categoryId).OrderBy(q => q.Priority).ToArray());
                    case "SurveyAnswer_GetByQuesionID":
                        int questionId = Find(data.Questions, q => q.ID == args.Int("quesionId"), "Question").ID.Value;
                        return Xml(data.Answers.Where(a => a.QuestionID == questionId).OrderBy(a => a.Priority).ToArray());
                    case "SurveySessionData_Create":
                        return Save(args.String("sessionDataXML"), false);
                    case "SurveySessionData_Update":
                        return Save(args.String("sessionDataXML"), true);
                    case "SurveySession_GetAllAnswers":
                        int sessionId = args.Int("surveySessionId");
                        SessionData saved = Find(sessions, s => s.Session.ID == sessionId, "Survey session");
                        return Xml(saved.Answers.Select(a => new AnswerInfo
                        {
                            Answer = a,
                            QuestionId = data.Answers.Where(x => x.ID == a.SurveyAnswerId).Select(x => x.QuestionID).FirstOrDefault()
                        }).ToArray());
                    default:
                        throw new InvalidOperationException("Unknown operation " + operation);
                }
            }
        }

        /// <summary>The operations of Proxy.asmx.</summary>
        public object Proxy(string operation, Args args)
        {
            lock (sync)
            {
                switch (operation)
                {
                    case "HW_Contact_Search":
                        var filters = new List<Func<BeneficiaryInfo, string>> { b => b.Firstname, b => b.Surname, b => b.PostalCode, b => b.Phone, b => b.PolicyReference };
                        string[] values = { args.String("firstname"), args.String("surname"), args.String("postcode"), args.String("customerTelNo"), args.String("policyReference") };
                        IEnumerable<BeneficiaryInfo> found = data.Beneficiaries;
                        for (int i = 0; i < values.Length; i++)
                        {
                            Func<BeneficiaryInfo, string> field = filters[i];
                            string value = values[i];
                            if (!string.IsNullOrEmpty(value))
                                found = found.Where(b => (field(b) ?? "").StartsWith(value.Trim(), StringComparison.OrdinalIgnoreCase));
                        }
                        return Serialization.SerializeToString(found.Take(args.Int("maxRows")).ToArray());
                    case "Classifications_GetByLineId":
                        int lineId = args.Int("lineId");
                        return Serialization.SerializeToString(data.Classifications.Where(c => c.CustomerEndpointID == lineId)
                            .Select(c => new ContextClassification { ID = c.ID, Name = c.Name }).ToArray());
                    case "HuntGroups_GetAll":
                        return Xml(data.HuntGroups.OrderBy(h => h.Name).ToArray());
                    default:
                        throw new InvalidOperationException("Unknown operation " + operation);
                }
            }
        }

        private static XElement Xml(object value)
        {
            return XElement.Parse(Serialization.SerializeToString(value));
        }

        private static T Find<T>(IEnumerable<T> items, Func<T, bool> match, string what)
        {
            T found = items.FirstOrDefault(match);
            if (null == found) throw new ArgumentException(what + " not found");
            return found;
        }

        private SurveyInfo Survey(int id)
        {
            return Find(data.Surveys, s => s.ID == id, "Survey " + id);
        }

        private IEnumerable<SurveyInfo> Surveys(int? type, int? reviewType)
        {
            return data.Surveys.Where(s => (null == type || (int?)s.Type == type) && (null == reviewType || (int?)s.ReviewType == reviewType)).OrderBy(s => s.ID);
        }

        private SessionInfo[] Sessions(Func<Session, bool> match, int? reviewType)
        {
            return sessions.Where(s => match(s.Session))
                .Select(s => new SessionInfo
                {
                    Session = s.Session,
                    Survey = Survey(s.Session.SurveyId.Value),
                    LogonName = data.Reviewer.LogonName,
                    UserFirstName = data.Reviewer.FirstName,
                    UserLastName = data.Reviewer.LastName,
                    IsCompleted = s.Session.IsCompleted
                })
                .Where(s => null == reviewType || (int?)s.Survey.ReviewType == reviewType)
                .OrderBy(s => s.Session.ID).ToArray();
        }

        /// <summary>Stores a posted session: a new one gets the next id, an update replaces its fields and answers.</summary>
        private int Save(string sessionDataXml, bool update)
        {
            SessionData posted = Serialization.Deserialize<SessionData>(sessionDataXml);
            Survey(posted.Session.SurveyId ?? 0);
            if (update)
            {
                int index = sessions.FindIndex(s => s.Session.ID == posted.Session.ID);
                if (index < 0) throw new ArgumentException("Survey session " + posted.Session.ID + " not found");
                posted.Session.Occurred = sessions[index].Session.Occurred;
                sessions[index] = posted;
            }
            else
            {
                posted.Session.ID = sessions.Count == 0 ? 1 : sessions.Max(s => s.Session.ID.Value) + 1;
                posted.Session.Occurred = DateTime.Now;
                sessions.Add(posted);
            }
            posted.Session.Survey_By = data.Reviewer.LogonName;
            posted.Answers = posted.Answers ?? new SessionAnswer[0];
            int answerId = sessions.SelectMany(s => s.Answers ?? new SessionAnswer[0]).Select(a => a.ID ?? 0).DefaultIfEmpty(0).Max();
            foreach (SessionAnswer answer in posted.Answers)
            {
                answer.ID = ++answerId;
                answer.SurveySessionId = posted.Session.ID;
            }
            return posted.Session.ID.Value;
        }
    }
}
