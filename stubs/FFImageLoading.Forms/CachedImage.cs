// Stand-in for the Xamarin.FFImageLoading.Forms package: called members only. CachedImage holds its Source and
// Aspect as bindable properties (usable from XAML); no image is loaded or drawn.
using Xamarin.Forms;

namespace FFImageLoading
{
    // The app imports this namespace without using a type from it; this marks the namespace only.
    public class ImageService
    {
    }
}

namespace FFImageLoading.Forms
{
    public class CachedImage : View
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(CachedImage), null);

        public static readonly BindableProperty AspectProperty =
            BindableProperty.Create(nameof(Aspect), typeof(Aspect), typeof(CachedImage), Aspect.AspectFit);

        [TypeConverter(typeof(ImageSourceConverter))]
        public ImageSource Source
        {
            get { return (ImageSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        public Aspect Aspect
        {
            get { return (Aspect)GetValue(AspectProperty); }
            set { SetValue(AspectProperty, value); }
        }
    }
}

namespace FFImageLoading.Forms.Platform
{
    // Android start-up calls this; there is nothing to set up.
    public static class CachedImageRenderer
    {
        public static void Init(bool? enableFastRenderer)
        {
        }
    }
}
