/*
 * Takes a frame one second into a picked video and returns it as PNG bytes, or null when no frame
 * is read.
 */
using System;
using Almetec.Dependency;
using System.IO;
using Plugin.Media.Abstractions;
using Android.Widget;
using Android.Media;
using Android.OS;
using Android.Graphics;

namespace Almetec.Droid.DependencyServices
{
    public class GetThumbnail : IGetThumbnail
    {
        public byte[] getThumbnail(MediaFile file)
        {
            MediaMetadataRetriever mmr = new MediaMetadataRetriever();
            // Paths under /storage use the local-file overload; any other path goes through the
            // URI overload with an empty header dictionary.
            if (file.Path.StartsWith("/storage"))
                mmr.SetDataSource(file.Path);
            else
                mmr.SetDataSource(file.Path, new System.Collections.Generic.Dictionary<string, string>() { });
            // The time is in microseconds, so 1000000 is one second.
            var bitmap = mmr.GetFrameAtTime(1000000);
            if (bitmap != null)
            {
                var imageStream = new MemoryStream();
                // PNG is lossless, so the quality value 0 has no effect.
                bitmap.Compress(Bitmap.CompressFormat.Png, 0, imageStream);
                return imageStream.ToArray();
            }
            else
            {
                return null;
            }
        }
    }
}
