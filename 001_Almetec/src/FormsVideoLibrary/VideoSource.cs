using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace FormsVideoLibrary
{
    /// <summary>
    /// Where a video comes from; a string in XAML or a binding becomes a URI source.
    /// </summary>
    [TypeConverter(typeof(VideoSourceConverter))]
    public abstract class VideoSource : Element
    {
        public static VideoSource FromUri(string uri)
        {
            return new UriVideoSource { Uri = uri };
        }

        public static implicit operator VideoSource(string uri)
        {
            return string.IsNullOrWhiteSpace(uri) ? null : FromUri(uri);
        }
    }

    public class UriVideoSource : VideoSource
    {
        public string Uri { get; set; }
    }

    [TypeConversion(typeof(VideoSource))]
    public class VideoSourceConverter : TypeConverter
    {
        public override object ConvertFromInvariantString(string value)
        {
            return (VideoSource)value;
        }
    }
}
