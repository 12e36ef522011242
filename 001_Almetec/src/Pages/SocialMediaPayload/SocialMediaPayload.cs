/*
 * Carries one feed post as plain properties: text, image and video links, author details, HTML,
 * pinned and status markers, and image or video flags. Coordinates and video dimensions are
 * strings rather than numbers, and media_data can hold the raw media bytes next to the URLs.
 */
using System;
namespace Almetec.Pages.SocialMediaPayload
{
    public class SocialMediaPayload
    {

        public Guid feed_id { get; set; }
        public string post_text { get; set; }
        public string post_image { get; set; }
        public string latitude { get; set; }
        public string longitude { get; set; }
        public string thumbnail { get; set; }
        public string post_url { get; set; }
        public string profile_name { get; set; }
        public string user_image { get; set; }
        public string username { get; set; }
        public string user_profile_url { get; set; }
        public string video_url { get; set; }
        public string video_height { get; set; }
        public string video_width { get; set; }
        public bool is_html { get; set; }
        public bool pinned { get; set; }
        public string status { get; set; }
        public byte[] media_data { get; set; }
        public bool is_image_post { get; set; }
        public bool is_video_post { get; set; }

    }
}
