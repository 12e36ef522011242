/*
 * Plain data for one onboarding screen: title, text, image, colour and video; the nullable flags
 * let an unset visibility differ from false.
 */
namespace Almetec.Models
{
    public class OnboardingModel
    {
        public string Title { get; set; }
        public string Content { get; set; }
        public string ImageUrl { get; set; }
        public string BackgroundColor { get; set; }
        public string OnboardingVideoUrl { get; set; }
        public bool? IsImageVisible { get; set; }
        public bool? IsVideoVisible { get; set; }
    }
}
