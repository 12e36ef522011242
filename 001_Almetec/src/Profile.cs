/*
 * Builds a member profile from one string of '&'-separated key=value pairs, read purely by
 * position: keys are ignored and each field takes the text between the first '=' and any second
 * one. Parts 0 to 8 fill the account fields, and parts 9 to 43 fill up to five groups of seven
 * fields (login indicator, PIN, first and last name, adult or kid, belt rank, avatar). The account
 * fields are required, while each group is parsed in its own try block, so a short or malformed
 * group leaves its remaining fields null without undoing earlier ones.
 */
using System;
namespace Almetec
{
	
    public class Profile
    {
        //Added for encapsulating Profile.
       public string Username { get; set; }
       public string FirstName { get; set; }
        /// <summary>
        /// IsActive and every other field stay strings exactly as parsed; nothing is converted to
        /// bool or numbers.
        /// </summary>
        public string School { get; set; }
       public string App { get; set; }
        public string AppCode { get; set; }
        public string SubsType { get; set; }
        public string IsActive { get; set; }
        public string UserprofileId { get; set; }
       public string Usertype { get; set; }
       public string loginind1 { get; set; }
       public string PIN1 { get; set; }
        public string FirstName1 { get; set; }
        public string LastName1 { get; set; }
       public string AdultOrKid1 { get; set; }
       public string BeltRank1 { get; set; }
        public string AvatarId1 { get; set; }
        public string loginind2 { get; set; }
        public string PIN2 { get; set; }
        public string FirstName2 { get; set; }
       public string LastName2 { get; set; }
       public string AdultOrKid2 { get; set; }
       public string BeltRank2 { get; set; }
        public string AvatarId2 { get; set; }
       public string loginind3 { get; set; }
       public string PIN3 { get; set; }
        public string FirstName3 { get; set; }
        public string LastName3 { get; set; }
       public string AdultOrKid3 { get; set; }
       public string BeltRank3 { get; set; }
        public string AvatarId3 { get; set; }
        public string loginind4 { get; set; }
        public string PIN4 { get; set; }
        public string FirstName4 { get; set; }
        public string LastName4 { get; set; }
        public string AdultOrKid4 { get; set; }
        public string BeltRank4 { get; set; }
        public string AvatarId4 { get; set; }
        public string loginind5 { get; set; }
        public string PIN5 { get; set; }
        public string FirstName5 { get; set; }
        public string LastName5 { get; set; }
        public string AdultOrKid5 { get; set; }
       public string BeltRank5 { get; set; }
        public string AvatarId5 { get; set; }
     
        /// <summary>
        /// profileData must be non-null with at least nine parts, each containing '='; otherwise
        /// the unguarded reads of parts 0 to 8 throw out of the constructor.
        /// </summary>
        public Profile(string profileData)
        {
            
           var temp = profileData.Split('&');
            // Example: "user=jo" splits to ["user", "jo"] and gives "jo"; "k=a=b" gives only "a",
            // and "k=" gives an empty string.
            Username = temp[0].ToString().Split('=')[1];
            FirstName = temp[1].Split('=')[1];
            School = temp[2].Split('=')[1];
            App = temp[3].Split('=')[1];
            AppCode= temp[4].Split('=')[1];
            SubsType= temp[5].Split('=')[1];
            IsActive = temp[6].Split('=')[1];
            UserprofileId = temp[7].Split('=')[1];
            Usertype = temp[8].Split('=')[1];
            try
            {
                // This check already holds once part 8 was read, so a short list is stopped by the
                // catch instead: with 12 parts, loginind1, PIN1 and FirstName1 are set, reading
                // part 12 throws, and LastName1 onward stay null.
                if (temp.Length > 8)
                {
                    loginind1 = temp[9].Split('=')[1];
                    PIN1 = temp[10].Split('=')[1];
                    FirstName1 = temp[11].Split('=')[1];
                    LastName1 = temp[12].Split('=')[1];
                    AdultOrKid1 = temp[13].Split('=')[1];
                    BeltRank1 = temp[14].Split('=')[1];
                    AvatarId1 = temp[15].Split('=')[1];
                }

            }
            catch (Exception)
            {
            }

            try
            {
                // Each threshold is the last index of the previous group, so group 2 starts once
                // part 15 exists but needs 23 parts to fill completely; later groups follow the
                // same pattern.
                if (temp.Length > 15)
                {
                    loginind2 = temp[16].Split('=')[1];
                    PIN2 = temp[17].Split('=')[1];
                    FirstName2 = temp[18].Split('=')[1];
                    LastName2 = temp[19].Split('=')[1];
                    AdultOrKid2 = temp[20].Split('=')[1];
                    BeltRank2 = temp[21].Split('=')[1];
                    AvatarId2 = temp[22].Split('=')[1];
                }

            }
            catch (Exception)
            {
            }

            try
            {
                if (temp.Length > 22)
                {
                    loginind3 = temp[23].Split('=')[1];
                    PIN3 = temp[24].Split('=')[1];
                    FirstName3 = temp[25].Split('=')[1];
                    LastName3 = temp[26].Split('=')[1];
                    AdultOrKid3 = temp[27].Split('=')[1];
                    BeltRank3 = temp[28].Split('=')[1];
                    AvatarId3 = temp[29].Split('=')[1];
                }

            }
            catch (Exception)
            {
            }

            try
            {
                if (temp.Length > 29)
                {
                    loginind4 = temp[30].Split('=')[1];
                    PIN4 = temp[31].Split('=')[1];
                    FirstName4 = temp[32].Split('=')[1];
                    LastName4 = temp[33].Split('=')[1];
                    AdultOrKid4 = temp[34].Split('=')[1];
                    BeltRank4 = temp[35].Split('=')[1];
                    AvatarId4 = temp[36].Split('=')[1];
                }

            }
            catch (Exception)
            {
            }

            try
            {
                // Group 5 reads up to part 43, and any parts after that are ignored.
                if (temp.Length > 36)
                {
                    loginind5 = temp[37].Split('=')[1];
                    PIN5 = temp[38].Split('=')[1];
                    FirstName5 = temp[39].Split('=')[1];
                    LastName5 = temp[40].Split('=')[1];
                    AdultOrKid5 = temp[41].Split('=')[1];
                    BeltRank5 = temp[42].Split('=')[1];
                    AvatarId5 = temp[43].Split('=')[1];
                }

            }
            catch (Exception)
            {
            }
        }
        }
    }
