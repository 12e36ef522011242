/*
 * Classes that XmlSerializer maps to and from a school's configuration XML, with AlmetecSchool at
 * the top holding the rest. Properties marked XmlAttribute are read from attributes; the others
 * become child elements named exactly as the property, matched case-sensitively. AlmetecSchool
 * nests SchoolAddress, SchoolLinks, Menu, Tab and SchoolApp. Menu and Tab carry the repeated item
 * elements. Most flags and colours are kept as raw strings, so whoever reads them must interpret
 * the text.
 */
using System.Xml.Serialization; 
namespace Almetec.Models
{
    /// <summary>
    /// XmlType names the XML type, but element names for the properties below still come from the
    /// property names.
    /// </summary>
    [XmlTypeAttribute("almetecSchool")]
    public class AlmetecSchool
    {
        /// <summary>
        /// logo, backgroundimage and badges have no XmlAttribute, so each one is a child element
        /// whose text content is the value.
        /// </summary>
        public string logo { get; set; }
        [XmlAttribute]
        public string name { get; set; }
        [XmlAttribute]
        public string ShowFacebookLogin { get; set; }
        [XmlAttribute]
        public string ShowGoogleLogin { get; set; }
        [XmlAttribute]
        public string ShowRegisterButton { get; set; }     
        [XmlAttribute]
        public string BackgroundVideo { get; set; }
        public string backgroundimage { get; set; }
        [XmlAttribute]
        public string NavbarColor { get; set; }
        [XmlAttribute]
        public string IconColor { get; set; }    
        [XmlAttribute]
        public string LeadGenerationLink { get; set; }
        [XmlAttribute]
        public string DisplayEvents { get; set; }
        [XmlAttribute]
        public string DisplayLaunchAlert { get; set; }

        [XmlAttribute]
        public string LaunchMessageTile { get; set; }
        [XmlAttribute]
        public string LaunchMessageDescription { get; set; }
        [XmlAttribute]
        public string LaunchMessageLink { get; set; }
        /// <summary>
        /// Read from a child element literally named "address" whose own children fill
        /// SchoolAddress.
        /// </summary>
        public SchoolAddress address { get; set; }

        /// <summary>
        /// The element is read as a single "menu" holding repeated "menuItem" children.
        /// </summary>
        public Menu menu { get; set; }

        /// <summary>
        /// As with menu, the single "tab" element holds repeated "tabItem" children.
        /// </summary>
        public Tab tab { get; set; }

        /// <summary>
        /// links and app are child elements, "links" and "app", shaped by SchoolLinks and
        /// SchoolApp.
        /// </summary>
        public SchoolLinks links { get; set; }
        public SchoolApp app { get; set; }
        public string badges { get; set; }
        [XmlAttribute]
        public int UserRank { get; set; }
        [XmlAttribute]
        public string BaseUrl { get; set; }
    }

    [XmlTypeAttribute("almetecSchoolAddress")]
    public class SchoolAddress
    {
        /// <summary>
        /// Every address field is a child element of "address", not an attribute.
        /// </summary>
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Zip { get; set; }
        public string Country { get; set; }
    }

    [XmlTypeAttribute("almetecSchoolLinks")]
    public class SchoolLinks
    {
        public string websiteurl { get; set; }
        public string contacturl { get; set; }
        public string privacyurl { get; set; }
        public string storeurl { get; set; }
        public string facebookurl { get; set; }
        public string twitterurl { get; set; }
        public string instagramurl { get; set; }
        public string blogurl { get; set; }
        public string RegistrationUrl { get; set; }
        public string ScheduleLink { get; set; }
        public string EventsLink { get; set; }
        public string NewsLink { get; set; }
    }

    /// <summary>
    /// XmlRoot only applies when a MenuItem is the document root; inside Menu the element name
    /// comes from the XmlElement on Menu.MenuItem.
    /// </summary>
    [XmlRoot(ElementName = "menuItem")]
    public class MenuItem
    {
        [XmlElement(ElementName = "name")]
        public string Name { get; set; }
        [XmlElement(ElementName = "displayText")]
        public string DisplayText { get; set; }
        [XmlElement(ElementName = "icon")]
        public string Icon { get; set; }
        /// <summary>
        /// IsExternal is kept as text, not a bool, so callers decide which strings count as true.
        /// </summary>
        [XmlElement(ElementName = "isExternal")]
        public string IsExternal { get; set; }
        [XmlElement(ElementName = "link")]
        public string Link { get; set; }
    }

    /// <summary>
    /// TabItem has the same shape and element names as MenuItem, under a different root name.
    /// </summary>
    [XmlRoot(ElementName = "tabItem")]
    public class TabItem
    {
        [XmlElement(ElementName = "name")]
        public string Name { get; set; }
        [XmlElement(ElementName = "displayText")]
        public string DisplayText { get; set; }
        [XmlElement(ElementName = "icon")]
        public string Icon { get; set; }
        [XmlElement(ElementName = "isExternal")]
        public string IsExternal { get; set; }
        [XmlElement(ElementName = "link")]
        public string Link { get; set; }
    }

    [XmlRoot(ElementName = "menu")]
    public class Menu
    {
        /// <summary>
        /// XmlElement on an array flattens it: each "menuItem" sits directly under "menu" with no
        /// wrapper element.
        /// </summary>
        [XmlElement(ElementName = "menuItem")]
        public MenuItem[] MenuItem { get; set; }
    }

    [XmlRoot(ElementName = "tab")]
    public class Tab
    {
        /// <summary>
        /// Flattened the same way, with repeated "tabItem" elements directly under "tab".
        /// </summary>
        [XmlElement(ElementName = "tabItem")]
        public TabItem[] TabItem { get; set; }
    }
}
