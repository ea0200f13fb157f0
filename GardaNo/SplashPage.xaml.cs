/*
 * Shows a centred logo that fades in, pulses and zooms out, then replaces the main page. The new
 * main page is a navigation page rooted at Login when no user id is saved, or at RootPage
 * otherwise.
 */
using System;
using Xamarin.Forms;

namespace GardaNo
{
    public class SplashPage : ContentPage
    {
        Image splashImage;
        public SplashPage()
        {
            NavigationPage.SetHasNavigationBar(this, false);

            // Splash Image Setup
            var absoluteLayout = new AbsoluteLayout()
            {
                BackgroundColor = Color.FromHex("FCFCFC")
            };
            splashImage = new Image
            {
                Source = "logo3.png",
                WidthRequest = 100,
                HeightRequest = 100,
                Opacity = 0
            };
            AbsoluteLayout.SetLayoutFlags(splashImage,
                AbsoluteLayoutFlags.PositionProportional);
            // A proportional position of 0.5, 0.5 centres the image, and AutoSize lets its 100 by
            // 100 request set its size.
            AbsoluteLayout.SetLayoutBounds(splashImage,
                new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize,
                AbsoluteLayout.AutoSize));

            // Add Image to page
            absoluteLayout.Children.Add(splashImage);
            BackgroundColor = Color.FromHex("#ffffff");
            Content = absoluteLayout;
        }
        protected async override void OnAppearing()
        {
            base.OnAppearing();

            

            // The fade-in is not awaited, so it runs alongside the first scale. Scale starts at 1,
            // so that first step only holds the size for 1200 ms.
            splashImage.FadeTo(1, 850, Easing.BounceIn);
            await splashImage.ScaleTo(1, 1200);
            await splashImage.ScaleTo(.8, 800, Easing.Linear);
            await splashImage.ScaleTo(.9, 1400);
            // The zoom to 4 is not awaited and overlaps the 500 ms fade-out. Only the fade-out
            // gates the page swap, which comes after about 3.9 s.
            splashImage.ScaleTo(4, 800,Easing.Linear);
            await splashImage.FadeTo(0, 500, Easing.Linear);

            if(Settings.IdSettings=="")
            {
                App.Current.MainPage = new NavigationPage(new Login());
            }
            else
            {
                App.Current.MainPage = new NavigationPage(new RootPage());
            }
            
        }
    }
}
