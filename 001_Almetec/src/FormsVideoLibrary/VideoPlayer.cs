/*
 * Defines the Forms-side video view. Source is a bindable property that XAML can set from a string
 * through VideoSourceConverter, while Status and Duration are plain properties the platform player
 * writes. Play, Pause and Stop only change Status and start nothing themselves.
 */
using System;
using Xamarin.Forms;

namespace FormsVideoLibrary
{
    /// <summary>
    /// The video view; the platform player reports its state back through
    /// IVideoPlayerController.
    /// </summary>
    public class VideoPlayer : View, IVideoPlayerController
    {
        public static readonly BindableProperty SourceProperty =
            BindableProperty.Create(nameof(Source), typeof(VideoSource), typeof(VideoPlayer), null);

        [TypeConverter(typeof(VideoSourceConverter))]
        public VideoSource Source
        {
            get { return (VideoSource)GetValue(SourceProperty); }
            set { SetValue(SourceProperty, value); }
        }

        /// <summary>
        /// Plain auto-properties, so changing them raises no property-changed notification.
        /// </summary>
        public VideoStatus Status { get; set; }

        public TimeSpan Duration { get; set; }

        public void Play()
        {
            Status = VideoStatus.Playing;
        }

        public void Pause()
        {
            Status = VideoStatus.Paused;
        }

        public void Stop()
        {
            Status = VideoStatus.NotReady;
        }
    }
}
