// Stand-in for the ads SDK, which is not on this machine: with only the members that src/ calls.
// No ad network is here: Show() prints that an ad is shown, each time once Initialize has run. See README.md.
using System;

namespace UnityEngine.Advertisements
{
	internal abstract class DeviceInfoPlatform
	{
		public abstract string name ();
	}

	public static class Advertisement
	{
		static bool listo;
		public static bool allowPrecache;

		// Asks the platform's device info; the editor's is the only one here.
		public static bool isSupported {
			get {
				DeviceInfoPlatform info = Application.isEditor ? new DeviceInfoEditor () : null;
				return !string.IsNullOrEmpty (info?.name ());
			}
		}

		public static void Initialize (string appId)
		{
			Console.WriteLine ("Advertisement: Initialize " + appId);
			listo = true;
		}

		public static void Show ()
		{
			if (listo)
				Console.WriteLine ("Advertisement: ad shown");
		}
	}
}
