// Stand-in for Xamarin.Essentials: NuGet serves it, but its netstandard build throws on every
// platform call. VersionTracking.CurrentVersion is the app's version.
namespace Xamarin.Essentials
{
    public static class VersionTracking
    {
        // The version of the assembly holding the running Application (GardaNo.App).
        public static string CurrentVersion =>
            global::Xamarin.Forms.Application.Current.GetType().Assembly.GetName().Version.ToString();
    }
}
