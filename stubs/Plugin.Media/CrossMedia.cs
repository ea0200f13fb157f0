// Stand-in for Plugin.Media (Xam.Plugin.Media, not served by NuGet): the device has no camera,
// and the gallery picker is the device's own, answered by its user.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize { Small, Medium, Large, Full, Custom }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; }
        public int CustomPhotoSize { get; set; }
    }

    public class StoreCameraMediaOptions : PickMediaOptions
    {
        public string Directory { get; set; }
        public string Name { get; set; }
        public bool? AllowCropping { get; set; }
    }

    public class MediaFile : IDisposable
    {
        readonly string path;

        public MediaFile(string path)
        {
            this.path = path;
        }

        // Opens the file anew on each call, so each reader gets a stream from its start.
        public Stream GetStream()
        {
            return File.OpenRead(path);
        }

        public void Dispose()
        {
        }
    }

    public interface IMedia
    {
        Task<bool> Initialize();
        bool IsCameraAvailable { get; }
        bool IsTakePhotoSupported { get; }
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        // The device's gallery picker: it answers with the picked file's path, or null when the
        // user cancels.
        public static Func<Task<string>> GalleryPicker { get; set; }

        public static IMedia Current { get; } = new DeviceMedia();

        class DeviceMedia : IMedia
        {
            public Task<bool> Initialize() => Task.FromResult(true);

            public bool IsCameraAvailable => false;

            public bool IsTakePhotoSupported => false;

            public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
            {
                throw new NotSupportedException("No camera on this device.");
            }

            public async Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null)
            {
                var path = await GalleryPicker();
                return path == null ? null : new MediaFile(path);
            }
        }
    }
}
