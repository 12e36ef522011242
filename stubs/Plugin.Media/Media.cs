// Stand-in for the Xam.Plugin.Media package: called members only. A pick answers with the file a host or test names.
// Test-facing API, on CrossMedia.Current:
//   NextPickedPhotoPath    the file the next PickPhotoAsync returns (null: the user cancels, and null is returned)
//   IsPickPhotoSupported   settable (default true)
//   LastPickOptions        the options of the last PickPhotoAsync
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        public static MediaImplementation Current { get; } = new MediaImplementation();
    }

    public class MediaImplementation
    {
        public bool IsPickPhotoSupported { get; set; } = true;
        public string NextPickedPhotoPath { get; set; }
        public PickMediaOptions LastPickOptions { get; private set; }

        public Task<bool> Initialize()
        {
            return Task.FromResult(true);
        }

        public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null)
        {
            LastPickOptions = options;
            var path = NextPickedPhotoPath;
            return Task.FromResult(path == null ? null : new MediaFile(path));
        }
    }
}

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Small,
        Medium,
        Large,
        Full
    }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
        public bool SaveMetaData { get; set; } = true;
        public int CompressionQuality { get; set; } = 100;
    }

    public class MediaFile
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public Stream GetStream()
        {
            return File.OpenRead(Path);
        }
    }
}
