/*
 * Turns a YouTube link or id into a playable VideoSource, either from XAML or through Convert.
 * ProvideValue first reduces the input to an id, then fetches the video info query string and
 * waits for it to arrive. It reads the streams either from the older comma-separated stream map or
 * from the player_response JSON formats. The streams are ranked by container, then by quality
 * suited to phone or tablet, and the best one's URL is used. Any exception ends with a null
 * result.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Net.Http;
using System.Linq;
using System.Net;
using FormsVideoLibrary;
using Newtonsoft.Json;

namespace Almetec.Components
{
    /// <summary>
    /// Lets XAML give the id as element content without naming VideoId.
    /// </summary>
    [ContentProperty("VideoId")]
    public class YouTubeVideoIdExtension : IMarkupExtension
    {
        public string VideoId { get; set; }

        /// <summary>
        /// Group 1 is the id: the text after "v=" or "v/", or else the first run after "youtu.be/".
        /// For example, "youtube.com/watch?v=XYZ&amp;t=1" gives "XYZ".
        /// </summary>
        public static readonly Regex YoutubeVideoRegex = new Regex(@"youtu(?:\.be|be\.com)/(?:.*v(?:/|=)|(?:.*/)?)([a-zA-Z0-9-_]+)", RegexOptions.IgnoreCase);

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            try
            {
                // Input that doesn't match is kept as a bare id; a null VideoId throws and ends in
                // null.
                var regMat = YoutubeVideoRegex.Match(VideoId);
                if (regMat.Success)
                {
                    VideoId = regMat.Groups[1].Value;
                }

                var URI = "https://www.youtube.com/get_video_info?video_id=" + VideoId;
                using (HttpClient httpClient = new HttpClient())
                {
                    var keyValues = HttpUtility.ParseQueryString(httpClient.GetStringAsync(URI).Result);
                    if (keyValues.ContainsKey("url_encoded_fmt_stream_map"))
                    {
                        // Each comma-separated entry is parsed as its own query string.
                        // FirstOrDefault on an empty list yields null, and indexing it throws.
                        var url =
                            System.Net.WebUtility.HtmlDecode(keyValues["url_encoded_fmt_stream_map"])
                            .Split(',')
                            .Select(HttpUtility.ParseQueryString)
                            .OrderBy(s =>
                            {
                                // Lower ranks sort first: mp4 10, 3gpp 20, flv 30, webm 40,
                                // anything else int.MaxValue.
                                string type = s["type"];
                                if (type.Contains("video/mp4")) { return 10; }
                                else if (type.Contains("video/3gpp")) { return 20; }
                                else if (type.Contains("video/x-flv")) { return 30; }
                                else if (type.Contains("video/webm")) { return 40; }
                                return int.MaxValue;
                            })
                            .ThenBy(s =>
                            {
                                string quality = s["quality"];
                                // Phones prefer medium over high over small, and other devices
                                // prefer high first. An unlisted quality gets -1 and sorts before
                                // every listed one. Example on a tablet: mp4 "high" gives (10, 0)
                                // and mp4 "medium" gives (10, 1), so "high" is chosen.
                                return Device.Idiom == TargetIdiom.Phone
                                        ? Array.IndexOf(new[] { "medium", "high", "small" }, quality)
                                        : Array.IndexOf(new[] { "high", "medium", "small" }, quality);
                            })
                            .FirstOrDefault()["url"];

                        return VideoSource.FromUri(url);

                    }
                    else
                    {
                        dynamic json = JsonConvert.DeserializeObject(System.Net.WebUtility.HtmlDecode(keyValues["player_response"]));

                        dynamic formats = json.streamingData.formats;

                        List<string> limOptions = new List<string>();
                        foreach (var vid in formats)
                        {
                            var mimeType = vid.mimeType;
                            var url = vid.url;
                            var quality = vid.quality;

                            // Each format is flattened into query-string form so the same
                            // parse-and-rank steps can be reused.
                            var be = string.Format("mimeType={0}&url={1}&quality={2}", mimeType, url, quality);

                            limOptions.Add(be);
                        }

                        var mesa =

                            limOptions
                            .Select(HttpUtility.ParseQueryString)
                            .OrderBy(s =>
                            {
                                string type = s["mimeType"];
                                if (type.Contains("video/mp4")) { return 10; }
                                else if (type.Contains("video/3gpp")) { return 20; }
                                else if (type.Contains("video/x-flv")) { return 30; }
                                else if (type.Contains("video/webm")) { return 40; }
                                return int.MaxValue;
                            })
                            .ThenBy(s =>
                            {
                                string quality = s["quality"];
                                return Device.Idiom == TargetIdiom.Phone
                                        ? Array.IndexOf(new[] { "medium", "high", "small" }, quality)
                                        : Array.IndexOf(new[] { "high", "medium", "small" }, quality);
                            })
                            .FirstOrDefault();


                        List<string> decocdedAndOptimized = new List<string>();
                        // mimeType is dropped, url is written bare and other pairs are written as
                        // key=value. They are joined with '&' in the order the parsed collection
                        // gives them.
                        foreach (var mes in mesa)
                        {
                            if (mes.Key == "mimeType")
                            {
                                continue;
                            }
                            else if (mes.Key == "url")
                            {
                                var med2 = string.Format("{0}", mes.Value);
                                decocdedAndOptimized.Add(med2);
                            }
                            else
                            {
                                var med = string.Format("{0}={1}", mes.Key, mes.Value);
                                decocdedAndOptimized.Add(med);

                            }
                        }

                        var finalArray = decocdedAndOptimized.ToArray();
                        var finalString = String.Join("&", finalArray);
                        return VideoSource.FromUri(finalString);

                    }


                }
            }
            catch (Exception ex)
            {

            }

            // Reached only after the try block throws, since both branches return.
            return null;
        }

        /// <summary>
        /// Reduces a link to an id, then calls ProvideValue with a null provider, which it never
        /// reads. The "as" cast keeps a null result null.
        /// </summary>
        public static VideoSource Convert(string videoId)
        {
            // A plain id, with neither a "v=" value nor a '/', is used as it is.
            string vidId = videoId;
            // A leading "v=" at index 0 does not count as a query value.
            if (videoId.IndexOf("v=", StringComparison.Ordinal) > 0)
            {
                // Takes the "v" value up to the next '&', e.g. "watch?v=abc&t=10" gives "abc".
                vidId = videoId.Split(new[] { "v=" }, StringSplitOptions.None)[1].Split('&')[0];

            }
            else if (videoId.IndexOf("/", StringComparison.Ordinal) >= 0)
            {
                // Without "v=", the last path segment before any query is the id, e.g.
                // "youtu.be/abc?t=10" gives "abc".
                vidId = videoId.Split('?')[0].Split('/').Last();
            }
            return (new YouTubeVideoIdExtension() { VideoId = vidId }).ProvideValue(null) as VideoSource;
        }
    }
}
