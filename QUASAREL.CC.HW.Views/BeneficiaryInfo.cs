/*
 * Carries one beneficiary's identifiers, personal details, contact data, address and policy
 * reference as settable properties, and maps each one to a named value for QUASAREL serialization.
 * Serialize sends every property to the writer under a key equal to its property name. Deserialize
 * reads the same keys back, picking the reader method that matches each property's type.
 */
using System;
using QUASAREL.Common.Serialization;

namespace QUASAREL.CC.HW.Views
{
  /// <summary>
  /// Beneficiary details that round-trip through QUASAREL's XmlWriter/XmlReader; Serialize and
  /// Deserialize must name the same keys so each value comes back to its property.
  /// </summary>
  public class BeneficiaryInfo : ISerializable
  {
    /// <summary>
    /// The two identifiers and Birthday are nullable, so an unset value stays distinct from zero or
    /// a default date.
    /// </summary>
    public long? PartyID { get; set; }
    public int? ApplicantID { get; set; }
    public string Title { get; set; }
    public string Firstname { get; set; }
    public string Surname { get; set; }
    public string Gender { get; set; }
    public DateTime? Birthday { get; set; }
    public string JobTitle { get; set; }
    public string Email { get; set; }
    public string Phone { get; set; }
    public string PostalCode { get; set; }
    public string AddressLine1 { get; set; }
    public string AddressLine2 { get; set; }
    public string TownCity { get; set; }
    public string County { get; set; }
    public string PolicyReference { get; set; }

    /// <summary>
    /// Writes all sixteen properties with one Write call each, so a new property needs a line here
    /// and a matching line in Deserialize.
    /// </summary>
    public void Serialize(XmlWriter xmlWriter)
    {
      xmlWriter.Write("PartyID", PartyID);
      xmlWriter.Write("ApplicantID", ApplicantID);
      xmlWriter.Write("Title", Title);
      xmlWriter.Write("Firstname", Firstname);
      xmlWriter.Write("Surname", Surname);
      xmlWriter.Write("Gender", Gender);
      xmlWriter.Write("Birthday", Birthday);
      xmlWriter.Write("JobTitle", JobTitle);
      xmlWriter.Write("Email", Email);
      xmlWriter.Write("Phone", Phone);
      xmlWriter.Write("PostalCode", PostalCode);
      xmlWriter.Write("AddressLine1", AddressLine1);
      xmlWriter.Write("AddressLine2", AddressLine2);
      xmlWriter.Write("TownCity", TownCity);
      xmlWriter.Write("County", County);
      xmlWriter.Write("PolicyReference", PolicyReference);
    }

    public void Deserialize(XmlReader xmlReader)
    {
      // PartyID is a long, so it is read with ReadInt64, and ApplicantID and Birthday use
      // ReadInt32 and ReadDateTime, while the string properties use plain Read.
      PartyID = xmlReader.ReadInt64("PartyID");
      ApplicantID = xmlReader.ReadInt32("ApplicantID");
      Title = xmlReader.Read("Title");
      Firstname = xmlReader.Read("Firstname");
      Surname = xmlReader.Read("Surname");
      Gender = xmlReader.Read("Gender");
      Birthday = xmlReader.ReadDateTime("Birthday");
      JobTitle = xmlReader.Read("JobTitle");
      Email = xmlReader.Read("Email");
      Phone = xmlReader.Read("Phone");
      PostalCode = xmlReader.Read("PostalCode");
      AddressLine1 = xmlReader.Read("AddressLine1");
      AddressLine2 = xmlReader.Read("AddressLine2");
      TownCity = xmlReader.Read("TownCity");
      County = xmlReader.Read("County");
      PolicyReference = xmlReader.Read("PolicyReference");
    }
  }
}
