/*
 * A XAML markup extension that turns the Resource string into a video source through
 * VideoSource.FromResource, or gives null when Resource is unset.
 */
using System;
using Xamarin.Forms.Xaml;
using Octane.Xam.VideoPlayer;

namespace Almetec.Components
{
    [Xamarin.Forms.ContentProperty("Resource")]
    public class VideoResourceExtension : IMarkupExtension
    {
        public string Resource { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Resource == null)
            {
                return null;
            }

            return VideoSource.FromResource(Resource);
        }
    }
}
