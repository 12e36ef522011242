using System.Xml.Serialization;

namespace Almetec.Models
{
    /// <summary>
    /// Root of the program document: &lt;almetec&gt;&lt;school&gt;...&lt;/school&gt;&lt;/almetec&gt;.
    /// </summary>
    [XmlRoot("almetec")]
    public class AlmetecRoot
    {
        public AlmetecSchool school { get; set; }
    }
}
