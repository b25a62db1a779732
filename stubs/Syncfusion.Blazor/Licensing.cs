// Stand-in for Syncfusion.Licensing: it keeps the key it is given and takes no key as valid.
namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        public static string? RegisteredKey { get; private set; }

        public static void RegisterLicense(string licenseKey)
        {
            RegisteredKey = licenseKey;
        }
    }
}
