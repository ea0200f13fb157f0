// Stand-in for Octane.Xamarin.Forms.VideoPlayer (not served by NuGet): once shown on the device
// with AutoPlay, it plays by reading its source through the network to the end, reporting
// Playing, then Completed.
using System;
using System.IO;
using System.Net.Http;
using Octane.Xamarin.Forms.VideoPlayer.Constants;
using Octane.Xamarin.Forms.VideoPlayer.Events;

namespace Octane.Xamarin.Forms.VideoPlayer.Constants
{
    public enum PlayerState { Idle, Playing, Completed, Failed }
}

namespace Octane.Xamarin.Forms.VideoPlayer.Events
{
    public class VideoPlayerStateChangedEventArgs : EventArgs
    {
    }
}

namespace Octane.Xamarin.Forms.VideoPlayer
{
    public class VideoSource
    {
        public Uri Uri { get; private set; }

        public static VideoSource FromUri(string uri)
        {
            return new VideoSource { Uri = new Uri(uri) };
        }
    }

    public class VideoPlayer : global::Xamarin.Forms.View
    {
        public VideoSource Source { get; set; }
        public bool AutoPlay { get; set; }
        public PlayerState State { get; private set; }

        public event EventHandler<VideoPlayerStateChangedEventArgs> PlayerStateChanged;

        public VideoPlayer()
        {
            // The platform enabling the view, as it does when it shows it, invalidates its
            // measure: that is when an AutoPlay player starts.
            MeasureInvalidated += (sender, e) =>
            {
                if (IsPlatformEnabled && AutoPlay && State == PlayerState.Idle)
                    Play();
            };
        }

        async void Play()
        {
            SetState(PlayerState.Playing);
            try
            {
                using (var client = new HttpClient())
                using (var stream = await client.GetStreamAsync(Source.Uri))
                    await stream.CopyToAsync(Stream.Null);
                SetState(PlayerState.Completed);
            }
            catch (Exception)
            {
                SetState(PlayerState.Failed);
            }
        }

        void SetState(PlayerState state)
        {
            State = state;
            PlayerStateChanged?.Invoke(this, new VideoPlayerStateChangedEventArgs());
        }
    }
}
