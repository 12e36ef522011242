using System.Collections.Generic;
using System.Xml.Serialization;

namespace Almetec.Models
{
    /// <summary>
    /// Root of the badges document: &lt;almetec&gt;&lt;school&gt;&lt;badges&gt;&lt;badge&gt;...
    /// </summary>
    [XmlRoot("almetec")]
    public class AlmetecBadge
    {
        public AlmetecBadgeSchool school { get; set; }
    }

    public class AlmetecBadgeSchool
    {
        [XmlArrayItem("badge")]
        public List<AlmetecSchoolBadge> badges { get; set; }
    }

    public class AlmetecSchoolBadge
    {
        /// <summary>
        /// The badge image as base64 data, as the server sends it.
        /// </summary>
        public string icon { get; set; }
        public string name { get; set; }
    }
}
