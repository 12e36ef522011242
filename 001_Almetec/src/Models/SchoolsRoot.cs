using System.Collections.Generic;
using Newtonsoft.Json;
using Xamarin.Forms;

namespace Almetec.Models
{
    /// <summary>
    /// The program list answered by login and by the program list call.
    /// </summary>
    public class SchoolsRoot
    {
        public AllSchools AllSchools { get; set; }
    }

    /// <summary>
    /// The same answer when it holds one program, which arrives as an object, not a list.
    /// </summary>
    public class SchoolsRootSingle
    {
        public AllSchoolsSingle AllSchools { get; set; }
    }

    public class AllSchoolsSingle
    {
        public AllSchoolsSchool school { get; set; }
    }

    /// <summary>
    /// Flags are "true"/"false" text. First, Last and Phone are the user's details; an empty one
    /// asks the user to complete them.
    /// </summary>
    public class AllSchools
    {
        public List<AllSchoolsSchool> school { get; set; }
        public string AllowGuest { get; set; }
        public string ShowGoogleLogin { get; set; }
        public string ShowFbLogin { get; set; }
        public string ShowRegister { get; set; }
        public string RegistrationLink { get; set; }
        public string First { get; set; }
        public string Last { get; set; }
        public string Phone { get; set; }
    }

    /// <summary>
    /// One program (app) of a school.
    /// </summary>
    public class AllSchoolsSchool
    {
        public int AppId { get; set; }
        public int SchoolId { get; set; }
        public string AppName { get; set; }
        public string SchoolName { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zipcode { get; set; }
        public string BackgroundImage { get; set; }
        public string iTunesProductIdMonthy { get; set; }
        public string iTunesProductIdYearly { get; set; }
        public string MonthlyPrice { get; set; }
        public string YearlyPrice { get; set; }
        public int TrialDays { get; set; }

        /// <summary>
        /// Built from BackgroundImage on the device; not part of the stored JSON.
        /// </summary>
        [JsonIgnore]
        public ImageSource BackGrndImg { get; set; }
    }
}
