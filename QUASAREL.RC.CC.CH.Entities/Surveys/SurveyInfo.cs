/*
 * Describes a survey: nullable ID, name, a template flag kept as a string, and optional type and
 * review type enums. TypeName and ReviewTypeName turn the set enum member into the text of its
 * StringValue attribute through StringEnum. Serialize writes each enum as a nullable Int32, and
 * Deserialize casts those numbers back.
 */
#region Namespaces

using System;

using QUASAREL.Common;
using QUASAREL.Common.Serialization;

#endregion

namespace QUASAREL.RC.CC.CH.Entities.Surveys
{
	/// <summary>
	/// Wraps a Survey item.
	/// </summary>
	/// <remarks>
	/// This class deals with serializing/deserializing itself.
	/// </remarks>
	public class SurveyInfo : ISerializable
	{
        #region Enum

        /// <summary>
        /// Serialize writes these numeric values, 0 and 1, so changing them changes what stored
        /// data reads back as.
        /// </summary>
        public enum eType
        {
            [StringValue("Conversation")]
            Conversation = 0,
            [StringValue("Document")]
            Document = 1
        }

        public enum eReviewType
        {
            [StringValue("Agent")]
            Agent = 0,
            [StringValue("Customer")]
            Customer = 1,
            /// <summary>
            /// None, Unknown and Standard take the implicit values 2, 3 and 4, continuing after
            /// Customer = 1. Unlike Agent and Customer, they have no StringValue attribute.
            /// </summary>
            None,
            Unknown,
            Standard
        }

        #endregion

		#region Members

		/// <summary>
		/// The survey id.
		/// </summary>
		private int? _id;
		/// <summary>
		/// The survey name.
		/// </summary>
		private string _name;
        
        /// <summary>
        /// Indicates whether a survye is template or not.
        /// </summary>
        private string _isTemplate;

        /// <summary>
        /// The survey type.
        /// </summary>
        private eType? _type;

        /// <summary>
        /// The survey review type.
        /// </summary>
        private eReviewType? _reviewType;
		#endregion

		#region Properties
		public int? ID
		{
			get { return _id; }
			set { _id = value; }
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

        public string IsTemplate
		{
            get { return _isTemplate; }
            set { _isTemplate = value; }
		}

		public eType? Type
		{
            get { return _type; }
            set { _type = value; }
		}

        /// <summary>
        /// Returns an empty string when Type is null. Otherwise it passes the member's name from
        /// ToString to StringEnum, so Document yields the attribute text "Document".
        /// </summary>
        public string TypeName
        {
            get
            {
                if (this.Type != null)
                {
                    StringEnum stringEnum = new StringEnum(typeof(eType));

                    return stringEnum.GetStringValue(this.Type.Value.ToString());
                }
                else
                    return string.Empty;
            }
        }

        public eReviewType? ReviewType
        {
            get { return _reviewType; }
            set { _reviewType = value; }
        }

        /// <summary>
        /// Works like TypeName. For None, Unknown and Standard there is no StringValue attribute on
        /// the member to supply the text.
        /// </summary>
        public string ReviewTypeName
        {
            get
            {
                if (this.ReviewType != null)
                {
                    StringEnum stringEnum = new StringEnum(typeof(eReviewType));

                    return stringEnum.GetStringValue(this.ReviewType.Value.ToString());
                }
                else
                    return string.Empty;
            }
        }
		#endregion
        #region ISerializable Members

        public void Serialize(QUASAREL.Common.Serialization.XmlWriter xmlWriter)
		{
			xmlWriter.Write("ID", ID);
			xmlWriter.Write("Name", Name);
            xmlWriter.Write("IsTemplate", IsTemplate);

            // Type is written as a null int when unset, because casting a null nullable enum
            // straight to int throws InvalidOperationException.
            int? type = null;
            if (Type != null)
            {
                type = (int)Type;
            }
            xmlWriter.Write("Type", type);

            int? reviewType = null;
            if (ReviewType != null)
            {
                reviewType = (int)ReviewType;
            }

            xmlWriter.Write("ReviewType", reviewType);
		}

		public void Deserialize(QUASAREL.Common.Serialization.XmlReader xmlReader)
		{
			ID = xmlReader.ReadInt32("ID");
			Name = xmlReader.Read("Name");
			IsTemplate = xmlReader.Read("IsTemplate");

            int? type = xmlReader.ReadInt32("Type");
            // Type is reset first, so a missing or null stored value leaves Type null rather than
            // keeping an earlier value.
            Type = null;
            if (type != null)
            {
                Type = (eType)type;
            }

            // Uses the same null handling as Type, so a stored 4 reads back as Standard and a
            // stored null leaves ReviewType null.
            int? reviewType = xmlReader.ReadInt32("ReviewType");
            ReviewType = null;
            if (reviewType != null)
            {
                ReviewType = (eReviewType)reviewType;
            }
		}
        #endregion
	}
}
