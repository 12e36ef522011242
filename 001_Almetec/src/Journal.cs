namespace Almetec
{
    /// <summary>
    /// One practice entry, posted as part of a JSON list when the log is saved.
    /// </summary>
    public class Journal
    {
        public string ActivityName { get; set; }
        public string PlayDuration { get; set; }
        public string PlayedDate { get; set; }
        public string School { get; set; }
        public string Belt { get; set; }
        public string Gender { get; set; }
        public string Teacher { get; set; }
        public string AdultOrKid { get; set; }
        public string UserName { get; set; }
        public int AppId { get; set; }
    }
}
