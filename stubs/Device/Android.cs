// Stand-in for the few Android and Xamarin.Forms Android platform members that the app's
// Android head calls. The Activity runs on the stand-in device (Phone), which plays the phone.
using GardaNo.Device;

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        // Resource ids are the constants of the generated Resource class: nothing to update.
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.OS
{
    public class Bundle
    {
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity
    {
        internal Phone Phone { get; set; }

        protected virtual void OnCreate(global::Android.OS.Bundle savedInstanceState)
        {
        }

        internal void Create()
        {
            OnCreate(null);
        }

        protected void LoadApplication(Application application)
        {
            Phone.Load(application);
        }
    }
}

namespace Xamarin.Forms
{
    public static class Forms
    {
        // Starts the platform on the device that runs the activity.
        public static void Init(Platform.Android.FormsAppCompatActivity activity, global::Android.OS.Bundle bundle)
        {
            activity.Phone.InitPlatform();
        }
    }
}
