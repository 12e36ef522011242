/*
 * Plain classes that mirror the Vimeo player config JSON; their lowercase property names must
 * match the JSON keys for DataContractJsonSerializer.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using FormsVideoLibrary;

namespace Almetec.Components
{
    public class VimeoVideo
    {
        public Request request { get; set; }
    }

    public class Request
    {
        public Files files { get; set; }
    }

    /// <summary>
    /// One directly downloadable rendition; VimeoVideoIdExtension picks the entry with the largest
    /// width and plays its url.
    /// </summary>
    public class Progressive
    {
        public int width { get; set; }
        public string url { get; set; }
    }

    public class Hls
    {
    }

    public class Files
    {
        public Hls hls { get; set; }
        public List<Progressive> progressive { get; set; }
    }

    public class Build
    {
        public string player { get; set; }
        public string js { get; set; }
    }

    public class Rating
    {
        public int id { get; set; }
    }

    public class Build2
    {
        public string player { get; set; }
        public string rpc { get; set; }
    }
}
