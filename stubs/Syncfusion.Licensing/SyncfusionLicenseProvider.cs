// Stand-in for Syncfusion.Licensing (not served by NuGet): keeps the registered key.
// No key is ever valid here, so every Syncfusion control stays unlicensed.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        static string licenseKey;

        public static void RegisterLicense(string key)
        {
            licenseKey = key;
        }

        // There is no licence server here: no key validates.
        public static bool ValidateLicense()
        {
            return false;
        }
    }
}
