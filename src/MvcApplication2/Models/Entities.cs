namespace MvcApplication2.Models
{
    /// <summary>
    /// One row per account. Its Id is the uid that every other table carries and that the device
    /// endpoints take as i.
    /// </summary>
    public class login
    {
        public int Id { get; set; }
        public string userName { get; set; }
        /// <summary>
        /// getdblogin answers with this field set to null, so it is never sent back down.
        /// </summary>
        public string password { get; set; }
        public string email { get; set; }
        /// <summary>
        /// Dates are stored as plain strings, so nothing checks their format.
        /// </summary>
        public string dob { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public int isActive { get; set; }
    }

    /// <summary>
    /// A phone contact. uid is the owner's login Id, and the database numbers Id whatever the phone
    /// sent.
    /// </summary>
    public class contact
    {
        public int Id { get; set; }
        public int uid { get; set; }
        public string firstName { get; set; }
        public string middleName { get; set; }
        public string lastName { get; set; }
        public string dob { get; set; }
        public string note { get; set; }
        public string phoneticFirstName { get; set; }
        public string phoneticMiddleName { get; set; }
        public string phoneticLastName { get; set; }
        public string prefix { get; set; }
        public string suffix { get; set; }
        public string nickName { get; set; }
        public string jobTitle { get; set; }
        public string company { get; set; }
        public string department { get; set; }
    }

    /// <summary>
    /// A tag a user defines. contactCTag rows point at it through cTagId.
    /// </summary>
    public class userCTag
    {
        public int Id { get; set; }
        public int uid { get; set; }
        public string cTagName { get; set; }
    }

    public class userFTag
    {
        public int Id { get; set; }
        public int uid { get; set; }
        public string fTagName { get; set; }
    }

    /// <summary>
    /// Links a contact to a tag by cid and cTagId. These are plain ints stored as sent, and nothing
    /// here requires the rows they name to exist.
    /// </summary>
    public class contactCTag
    {
        public int Id { get; set; }
        public int uid { get; set; }
        public int cid { get; set; }
        public int cTagId { get; set; }
    }

    /// <summary>
    /// Same shape as contactCTag, pointing at a userFTag through fTagId.
    /// </summary>
    public class fTagDetail
    {
        public int Id { get; set; }
        public int uid { get; set; }
        public int cid { get; set; }
        public int fTagId { get; set; }
    }

    /// <summary>
    /// Detail rows share one shape: owner uid, contact cid, a free-text label and a value.
    /// </summary>
    public class mobileNo
    {
        public int Id { get; set; }
        public int uid { get; set; }
        public int cid { get; set; }
        public string label { get; set; }
        public string value { get; set; }
    }

    public class date
    {
        public int Id { get; set; }
        public int uid { get; set; }
        public int cid { get; set; }
        public string label { get; set; }
        public string value { get; set; }
    }

    public class email
    {
        public int Id { get; set; }
        public int uid { get; set; }
        public int cid { get; set; }
        public string label { get; set; }
        public string value { get; set; }
    }

    public class url
    {
        public int Id { get; set; }
        public int uid { get; set; }
        public int cid { get; set; }
        public string label { get; set; }
        public string value { get; set; }
    }

    public class relativeName
    {
        public int Id { get; set; }
        public int uid { get; set; }
        public int cid { get; set; }
        public string label { get; set; }
        public string value { get; set; }
    }

    public class socialProfile
    {
        public int Id { get; set; }
        public int uid { get; set; }
        public int cid { get; set; }
        public string label { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// Like the other detail rows, but the value is split into separate address fields.
    /// </summary>
    public class address
    {
        public int Id { get; set; }
        public int uid { get; set; }
        public int cid { get; set; }
        public string label { get; set; }
        public string street { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string zip { get; set; }
        public string country { get; set; }
    }

    /// <summary>
    /// A user's own list of label names, tied to no contact; the other label tables follow the same
    /// shape.
    /// </summary>
    public class mobileNoLabel
    {
        public int Id { get; set; }
        public int uid { get; set; }
        public string label { get; set; }
    }

    public class addressLabel
    {
        public int Id { get; set; }
        public int uid { get; set; }
        public string label { get; set; }
    }

    public class dateLabel
    {
        public int Id { get; set; }
        public int uid { get; set; }
        public string label { get; set; }
    }

    public class emailLabel
    {
        public int Id { get; set; }
        public int uid { get; set; }
        public string label { get; set; }
    }

    public class relativeNameLabel
    {
        public int Id { get; set; }
        public int uid { get; set; }
        public string label { get; set; }
    }

    public class socialProfileLabel
    {
        public int Id { get; set; }
        public int uid { get; set; }
        public string label { get; set; }
    }

    public class urlLabel
    {
        public int Id { get; set; }
        public int uid { get; set; }
        public string label { get; set; }
    }
}
