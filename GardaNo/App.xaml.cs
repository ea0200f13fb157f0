using Syncfusion.Licensing;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GardaNo
{
    public partial class App : Application

    {
        public App()
        {
            // Syncfusion requires license registration before any of its controls are created, so
            // this call stays ahead of InitializeComponent.
            SyncfusionLicenseProvider.RegisterLicense("YOUR-SYNCFUSION-LICENSE-KEY");

            InitializeComponent();

            // The splash page sits inside a NavigationPage so it can push the next page onto the
            // stack.
            MainPage = new NavigationPage(new SplashPage());
        }

        protected override void OnStart ()
        {
            // Handle when your app starts
        }

        protected override void OnSleep ()
        {
            // Handle when your app sleeps
        }

        protected override void OnResume ()
        {
            // Handle when your app resumes
        }
    }
}
