// Stand-in for the Octane.Xam.VideoPlayer package: called members only; no video plays.
using System;

namespace Octane.Xam.VideoPlayer
{
    public class VideoSource
    {
        public string Resource { get; private set; }

        public static VideoSource FromResource(string resource)
        {
            return new VideoSource { Resource = resource };
        }
    }

    // Android start-up calls this; there is nothing to set up.
    public static class FormsVideoPlayer
    {
        public static void Init()
        {
        }
    }
}

namespace Octane.Xam.VideoPlayer.Events
{
    public class VideoPlayerEventArgs : EventArgs
    {
    }
}
