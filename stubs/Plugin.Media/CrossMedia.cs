// Stand-in for Xam.Plugin.Media (not served here). This host has no camera or gallery: a photo
// picked or taken is the file the host names in CrossMedia.PhotoFilePath, handed on as it is (not
// resized or recompressed); with no file named the user is taken to have cancelled (null).
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
    public static class CrossMedia
    {
        /// <summary>The photo the next pick or capture returns (host hook); null means cancelled.</summary>
        public static string PhotoFilePath { get; set; }

        public static IMedia Current { get; } = new FileMedia();

        class FileMedia : IMedia
        {
            public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null) => Task.FromResult(GivenPhoto());

            public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Task.FromResult(GivenPhoto());

            static MediaFile GivenPhoto()
            {
                var path = PhotoFilePath;
                if (path == null)
                {
                    return null;
                }
                if (!File.Exists(path))
                {
                    throw new FileNotFoundException("No photo at " + path, path);
                }
                return new MediaFile(path);
            }
        }
    }
}

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Full,
        Custom
    }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }

        public int CustomPhotoSize { get; set; } = 100;

        public int CompressionQuality { get; set; } = 100;
    }

    public class StoreCameraMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }

        public int CustomPhotoSize { get; set; } = 100;

        public int CompressionQuality { get; set; } = 100;
    }

    public interface IMedia
    {
        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);

        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
    }

    public class MediaFile
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public Stream GetStream() => File.OpenRead(Path);
    }
}
