/*
 * Shows a full-screen video player that starts automatically, keeps the video at a fixed
 * width-to-height ratio as the layout resizes, and removes itself from the navigation stack once
 * playback completes. The constructor takes the video address from the shared
 * Settings.VideoSettings value and empties it, then nests the player in a stack inside an absolute
 * layout. The stored ancho1 and alto1 ratio is applied in the stack's SizeChanged handler, and the
 * state-change handler drives navigation.
 */
using System;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Octane.Xamarin.Forms.VideoPlayer;
using Octane.Xamarin.Forms.VideoPlayer.Constants;
using Octane.Xamarin.Forms.VideoPlayer.Events;
using Xamarin.Forms;

namespace GardaNo
{
    public class Reproductor : ContentPage
    {
        StackLayout stackcontent;

        VideoPlayer video1;

        int ancho1, alto1;

        public Reproductor(string url, int ancho, int alto)
        {
            ancho1 = ancho;
            alto1 = alto;
            if (video1 == null)
            {
                video1 = new VideoPlayer
                {
                    Source = VideoSource.FromUri(Settings.VideoSettings),
                    AutoPlay = true,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                };
                // Emptied once read, so the next Reproductor gets a video only if VideoSettings is
                // set again before it is constructed.
                Settings.VideoSettings = "";
            }

            BackgroundColor = Color.Black;

            stackcontent = new StackLayout
            {
                BackgroundColor = Color.Gray,
                Padding = new Thickness(0),
                Spacing = 0,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };

            stackcontent.SizeChanged += Stackcontent_SizeChanged;

            stackcontent.Children.Add(video1);

            AbsoluteLayout formView = new AbsoluteLayout();
            // Proportional flags with bounds 0,0,1,1 make the stack fill the whole absolute
            // layout.
            AbsoluteLayout.SetLayoutFlags(stackcontent, AbsoluteLayoutFlags.All);
            AbsoluteLayout.SetLayoutBounds(stackcontent, new Rectangle(0, 0, 1, 1));
            formView.Children.Add(stackcontent);

            Content = formView;

            video1.PlayerStateChanged += Video1_PlayerStateChanged;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);

        }

        private void Stackcontent_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                // A zero width is skipped so the video is never asked for a zero height.
                if (stackcontent.Width != 0)
                {
                    double ancho = stackcontent.Width;
                    // Height keeps the given ratio: with ancho1 1280, alto1 720 and a stack width
                    // of 360, alto is 720 * 360 / 1280 = 202.5.
                    double alto = (alto1 * ancho) / ancho1;
                    video1.HeightRequest = alto;
                }
            }
            catch (Exception)
            {

            }
        }

        private void Video1_PlayerStateChanged(object sender, VideoPlayerStateChangedEventArgs e)
        {
            // PopAsync is not awaited; the page leaves the stack after the player reports
            // Completed.
            if (video1.State == PlayerState.Completed)
            {
                Navigation.PopAsync();
            }
        }

        public async Task<string> httpRequest(string url)
        {
            var httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(url));

            var responseAsync = await Task.Factory.FromAsync<WebResponse>(httpWebRequest.BeginGetResponse, httpWebRequest.EndGetResponse, null);

            using (var response = (HttpWebResponse)responseAsync)
            using (var responseStream = response.GetResponseStream())
            using (var sr = new StreamReader(responseStream))
                return await sr.ReadToEndAsync();

        }
    }
}
