using Android.OS;
using GardaNo.Device;

namespace GardaNo.Droid
{
    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            LoadApplication(new App());
        }

        // On the phone, Android launches this activity; here the stand-in device does.
        public static void Main(string[] args)
        {
            Phone.Run(new MainActivity(), args);
        }
    }
}
