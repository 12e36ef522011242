/*
 * A XAML markup extension that turns a Vimeo video ID or URL into a playable FormsVideoLibrary
 * video source. It fetches the player config JSON and picks the widest progressive file. Any
 * failure gives null.
 */
using System;
using Xamarin.Forms.Xaml;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Linq;
using Newtonsoft.Json;
using System.Runtime.Serialization.Json;
using System.Text;
using System.IO;

namespace Almetec.Components
{
	[Xamarin.Forms.ContentProperty("VideoId")]
	public class VimeoVideoIdExtension : IMarkupExtension
	{
		public string VideoId { get; set; }

        /// <summary>
        /// Captures the digits after vimeo.com/, optionally after a '#' or a /videos/ segment, so
        /// "vimeo.com/12345" yields "12345".
        /// </summary>
        public static readonly Regex VimeoVideoRegex = new Regex("vimeo\\.com/(?:.*#|.*/videos/)?([0-9]+)", RegexOptions.IgnoreCase | RegexOptions.Multiline);

        public Object ProvideValue(IServiceProvider serviceProvider)
		{
            try
            {
                
                Match match = VimeoVideoRegex.Match(VideoId);

                if (match.Success)
                {
                    // Text that does not match is kept and used as a bare ID.
                    VideoId = match.Groups[1].Value;
                }

                var url = "https://player.vimeo.com/video/" + VideoId + "/config";

                using (var httpClient = new HttpClient())
                {
					var response = httpClient.GetStringAsync(url).Result;



					var bytes = Encoding.UTF8.GetBytes(response);
					using(MemoryStream memStream = new MemoryStream(bytes))
					{
						// DataContractJsonSerializer maps JSON keys onto the VimeoVideo classes by
						// their exact property names.
						var vimeo = (VimeoVideo)new DataContractJsonSerializer(typeof(VimeoVideo)).ReadObject(memStream);
						return FormsVideoLibrary.VideoSource.FromUri(
							vimeo.request.files.progressive.OrderByDescending(s => s.width).Select(s => s.url).FirstOrDefault());
					}
                }
            }
            catch(Exception e)
            {
            }

			return null;
        }

		public static FormsVideoLibrary.VideoSource Convert(string videoId)
		{
			// Passes a null service provider, which ProvideValue never reads.
			return (FormsVideoLibrary.VideoSource)new VimeoVideoIdExtension() { VideoId = videoId}.ProvideValue(null);

		}
	}
}
