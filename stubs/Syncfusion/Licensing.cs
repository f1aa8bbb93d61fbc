// Stand-in for Syncfusion.Licensing: the key is only kept; nothing is unlocked by it.
namespace Syncfusion.Licensing
{
	public static class SyncfusionLicenseProvider
	{
		static string _licenseKey;

		public static void RegisterLicense(string licenseKey) { _licenseKey = licenseKey; }
	}
}
