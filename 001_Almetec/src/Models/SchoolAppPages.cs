namespace Almetec.Models
{
    /// <summary>
    /// Landing pages a program can name in its LandingPage setting.
    /// </summary>
    public enum SchoolAppPages
    {
        SocialMediaFeed
    }
}
