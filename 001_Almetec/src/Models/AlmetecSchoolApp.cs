/*
 * XML shapes for a school's app configuration, reached from AlmetecSchool.app as a SchoolApp.
 * SchoolApp carries many string attributes plus nested parts: activities, locations, timings and a
 * curriculum. The curriculum is a tree of belts, then skills, then skill items, then videos. Some
 * arrays are flattened, with XmlElement items sitting directly under the parent. Others are
 * wrapped, with XmlArrayItem items under an element named after the property. Numeric and boolean
 * properties must hold parseable text, or deserialization fails.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
namespace Almetec.Models
{
	/// <summary>
	/// Every Location field is an attribute string, including lat, lon and the times, so callers
	/// parse them.
	/// </summary>
	[XmlRoot(ElementName = "location")]
	public class Location
	{
		[XmlAttribute(AttributeName = "locationName")]
		public string LocationName { get; set; }
		[XmlAttribute(AttributeName = "city")]
		public string City { get; set; }
		[XmlAttribute(AttributeName = "zip")]
		public string Zip { get; set; }
		[XmlAttribute(AttributeName = "proximityUDID")]
		public string ProximityUDID { get; set; }
		[XmlAttribute(AttributeName = "proximityName")]
		public string ProximityName { get; set; }
		[XmlAttribute(AttributeName = "major")]
		public string Major { get; set; }
		[XmlAttribute(AttributeName = "minor")]
		public string Minor { get; set; }
		[XmlAttribute(AttributeName = "lat")]
		public string Lat { get; set; }
		[XmlAttribute(AttributeName = "lon")]
		public string Lon { get; set; }
		[XmlAttribute(AttributeName = "checkinRadius")]
		public string CheckinRadius { get; set; }
		[XmlAttribute(AttributeName = "className")]
		public string ClassName { get; set; }
		[XmlAttribute(AttributeName = "startTime")]
		public string StartTime { get; set; }
		[XmlAttribute(AttributeName = "endTime")]
		public string EndTime { get; set; }
	}

	[XmlRoot(ElementName = "locations")]
	public class Locations
	{
		/// <summary>
		/// The List is flattened: repeated "location" elements sit directly inside "locations".
		/// </summary>
		[XmlElement(ElementName = "location")]
		public List<Location> Location { get; set; }
	}

	[XmlRoot(ElementName = "timing")]
	public class Timing
	{
		[XmlAttribute(AttributeName = "day")]
		public string Day { get; set; }
		[XmlAttribute(AttributeName = "startTime")]
		public string StartTime { get; set; }
		[XmlAttribute(AttributeName = "endTime")]
		public string EndTime { get; set; }
		[XmlAttribute(AttributeName = "earlyCheckin")]
		public string EarlyCheckin { get; set; }
		[XmlAttribute(AttributeName = "lateCheckin")]
		public string LateCheckin { get; set; }
	}

	[XmlRoot(ElementName = "timings")]
	public class Timings
	{
		[XmlElement(ElementName = "timing")]
		public List<Timing> Timing { get; set; }
		/// <summary>
		/// Timing1 is an attribute on the "timings" element itself, beside its repeated "timing"
		/// children.
		/// </summary>
		[XmlAttribute(AttributeName = "Timing1")]
		public string Timing1 { get; set; }
	}

	[XmlTypeAttribute("almetecSchoolApp")]
	public class SchoolApp
	{
		/// <summary>
		/// Flattened: each "activities" element repeats directly under the app element and becomes
		/// one array entry.
		/// </summary>
		[XmlElement("activities")]
		public Activities[] activities { get; set; }
		public Curriculum curriculum { get; set; }
		[XmlAttribute]
		public string name { get; set; }
		[XmlAttribute]
		public byte newMsgCount { get; set; }
		[XmlAttribute]
		public string template { get; set; }
		[XmlAttribute]
		public string BackgroundOpacity { get; set; }
		[XmlAttribute]
		public string BeltsOpacity { get; set; }
        [XmlAttribute]
        public string isAdmin { get; set; }
		[XmlAttribute]
		public string Channels { get; set; }
		[XmlAttribute]
		public string isActiveUser { get; set; }
		[XmlAttribute]
		public string MonthlyPrice { get; set; }
		[XmlAttribute]
		public string YearlyPrice { get; set; }
		[XmlAttribute]
		public string iTunesProductIdMonthy { get; set; }
		[XmlAttribute]
		public string iTunesProductIdYearly { get; set; }
        [XmlAttribute]
        public string LandingPage { get; set; }
		[XmlAttribute]
		public string SocialMediaFeedHtml { get; set; }
        [XmlAttribute]
        public string LandingUrl { get; set; }
        [XmlAttribute]
        public string IsSubscriptionRequired { get; set; }
		[XmlAttribute]
		public string YoutubeLiveUrl { get; set; }
		/// <summary>
		/// Zoom links are ten fixed attribute pairs, Zoom1Title/Zoom1Url through
		/// Zoom10Title/Zoom10Url, so an eleventh link needs two new properties.
		/// </summary>
		[XmlAttribute]
		public string Zoom1Title { get; set; }
		[XmlAttribute]
		public string Zoom1Url { get; set; }
		[XmlAttribute]
		public string Zoom2Title { get; set; }
		[XmlAttribute]
		public string Zoom2Url { get; set; }
		[XmlAttribute]
		public string Zoom3Title { get; set; }
		[XmlAttribute]
		public string Zoom3Url { get; set; }
		[XmlAttribute]
		public string Zoom4Title { get; set; }
		[XmlAttribute]
		public string Zoom4Url { get; set; }
		[XmlAttribute]
		public string Zoom5Title { get; set; }
		[XmlAttribute]
		public string Zoom5Url { get; set; }
		[XmlAttribute]
		public string Zoom6Title { get; set; }
		[XmlAttribute]
		public string Zoom6Url { get; set; }
		[XmlAttribute]
		public string Zoom7Title { get; set; }
		[XmlAttribute]
		public string Zoom7Url { get; set; }
		[XmlAttribute]
		public string Zoom8Title { get; set; }
		[XmlAttribute]
		public string Zoom8Url { get; set; }
		[XmlAttribute]
		public string Zoom9Title { get; set; }
		[XmlAttribute]
		public string Zoom9Url { get; set; }
		[XmlAttribute]
		public string Zoom10Title { get; set; }
		[XmlAttribute]
		public string Zoom10Url { get; set; }
		/// <summary>
		/// "locations" and "timings" are single child elements that wrap their repeated items.
		/// </summary>
		[XmlElement(ElementName = "locations")]
		public Locations Locations { get; set; }
		[XmlElement(ElementName = "timings")]
		public Timings Timings { get; set; }
	}

	[XmlTypeAttribute("almetecSchoolAppActivities")]
	public class Activities
	{
		public string icon { get; set; }
		[XmlAttribute]
		public string name { get; set; }
		
		[XmlAttribute]
		public string desc { get; set; }
		/// <summary>
		/// target is an int attribute, with the same parse rule as UserRank.
		/// </summary>
		[XmlAttribute]
		public int target { get; set; }
		
	}

	[XmlTypeAttribute("almetecSchoolAppCurriculum")]
	public class Curriculum
	{
		/// <summary>
		/// XmlArrayItem makes a wrapper: a "belts" element containing one "beltitem" per entry;
		/// with IsNullable false, null entries are not written as nil elements.
		/// </summary>
		[XmlArrayItem("beltitem", IsNullable = false)]
		public Beltitem[] belts { get; set; }
		[XmlAttribute]
		public string name { get; set; }
		[XmlAttribute]
		public string desc { get; set; }
		[XmlAttribute]
		public string BackgroundColor { get; set; }
		[XmlAttribute]
		public string FontColor { get; set; }
		[XmlAttribute]
		public string FontSize { get; set; }
	}

	[XmlTypeAttribute("almetecSchoolAppCurriculumBeltitem")]
	public class Beltitem
	{
		[XmlElement("image")]
		public string image { get; set; }
		[XmlElement("icon")]
		public string icon { get; set; }
		[XmlElement("backgroundImage")]
		public string backgroundImage { get; set; }
		/// <summary>
		/// testdocurl has no attribute marker, so it is read from a child element named
		/// "testdocurl".
		/// </summary>
		public string testdocurl { get; set; }
		/// <summary>
		/// Skills are flattened, with repeated "skills" elements directly inside each "beltitem".
		/// </summary>
		[XmlElement("skills")]
		public Skills[] skills { get; set; }
		[XmlAttribute]
		public string name { get; set; }
		[XmlAttribute]
		public string desc { get; set; }
		[XmlAttribute]
		public string displaytext { get; set; }
		[XmlAttribute]
		public string colorcode { get; set; }
		[XmlAttribute]
		public string colorcode2 { get; set; }
		[XmlAttribute]
		public string BackgroundColor { get; set; }
		[XmlAttribute]
		public string FontColor { get; set; }
		[XmlAttribute]
		public string FontSize { get; set; }
		/// <summary>
		/// isfree parses with XML boolean rules: "true", "false", "1" and "0" are accepted, but
		/// "True" fails deserialization.
		/// </summary>
		[XmlAttribute]
		public bool isfree { get; set; }
		[XmlAttribute]
		public string BeltOpacity { get; set; }
		/// <summary>
		/// rank is an int attribute; a missing attribute leaves 0.
		/// </summary>
		[XmlAttribute]
		public int rank { get; set; }
		[XmlAttribute]
		public string pagelink { get; set; }
		
	}

	[XmlTypeAttribute("almetecSchoolAppCurriculumBeltitemSkills")]
	public class Skills
	{
		[XmlElement("image")]
		public string image { get; set; }
		[XmlElement("backgroundImage")]
		public string backgroundImage { get; set; }
		/// <summary>
		/// Repeated "skillitem" elements sit directly inside "skills".
		/// </summary>
		[XmlElement("skillitem")]
		public Skillitem[] skillitem { get; set; }
		[XmlAttribute]
		public string name { get; set; }
		/// <summary>
		/// XmlIgnore keeps id out of the XML in both directions, so after deserialization it is 0
		/// until code sets it.
		/// </summary>
		[XmlIgnore]
		public int id { get; set; }
		[XmlAttribute]
		public string BackgroundColor { get; set; }
		[XmlAttribute]
		public string FontColor { get; set; }
		[XmlAttribute]
		public string colorcode { get; set; }
		[XmlAttribute]
		public string FontSize { get; set; }
		[XmlAttribute]
		public string BeltOpacity { get; set; }
		/// <summary>
		/// pageBackgroundImage and icon are child elements, unlike the attribute-based colours
		/// around them.
		/// </summary>
		public string pageBackgroundImage { get; set; }
		[XmlAttribute]
		public string pagelink { get; set; }
		public string icon { get; set; }
		/// <summary>
		/// Wrapped as "videos" containing "video" items, so videos can appear at both the skill and
		/// the skill-item level.
		/// </summary>
		[XmlArrayItem("video", IsNullable = false)]
        public Video[] videos { get; set; }
    }

	[XmlTypeAttribute("almetecSchoolAppCurriculumBeltitemSkillsSkillitem")]
	public class Skillitem
	{
		/// <summary>
		/// Same wrapped "videos"/"video" layout as Skills.videos.
		/// </summary>
		[XmlArrayItemAttribute("video", IsNullable = false)]
		public Video[] videos { get; set; }
		[XmlAttribute]
		public string name { get; set; }
		/// <summary>
		/// The attribute here is "Desc" with a capital D; names match case-sensitively, so "desc"
		/// would not fill it.
		/// </summary>
		[XmlAttribute]
		public string Desc { get; set; }
		[XmlElement("image")]
		public string image { get; set; }
		[XmlElement("backgroundImage")]
		public string backgroundImage { get; set; }
        [XmlAttribute]
        public string pagelink { get; set; }
        public string icon { get; set; }
        [XmlAttribute]
        public string BackgroundColor { get; set; }
		[XmlAttribute]
		public string FontColor { get; set; }
		[XmlAttribute]
		public string FontSize { get; set; }
		[XmlAttribute]
		public string BeltOpacity { get; set; }
		[XmlAttribute]
		public string colorcode { get; set; }
	}

	[XmlTypeAttribute("almetecSchoolAppCurriculumBeltitemSkillsSkillitemVideo")]
	public class Video
	{
		/// <summary>
		/// Unlike Skills.id, this id is serialized, as an int child element.
		/// </summary>
		[XmlElement("id")]
		public int id { get; set; }
		[XmlElement("name")]
		public string name { get; set; }
		public string desc { get; set; }
		public string url { get; set; }
        [XmlElement("thumbnail")]
		public string thumbnail { get; set; }
		public string AssetType { get; set; }
		/// <summary>
		/// IsExternal is a bool element using the same true/false/1/0 text rules, and false when
		/// absent.
		/// </summary>
		public bool IsExternal { get; set; }
	}
}
