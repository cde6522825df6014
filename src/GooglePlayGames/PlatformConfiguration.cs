using UnityEngine;

namespace GooglePlayGames
{
	internal class PlayGamesClientFactory
	{
		// Use this to get the Android client when running on real hardware; will return the dummy client
		// when running in the editor.
		internal static GooglePlayGames.BasicApi.IPlayGamesClient GetPlatformPlayGamesClient() {
			// The editor has no Android runtime, so it gets the dummy client; every other build
			// gets the Android client.
			if (Application.isEditor) {
				return new GooglePlayGames.BasicApi.DummyClient ();
			} else {
				return new GooglePlayGames.Android.AndroidClient();
			}
		}
	}

	public class PluginVersion {
	  /// <summary>
	  /// These constants are read as plain values; nothing in this file checks them.
	  /// </summary>
	  public const int VersionInt = 2306;
	  public const string VersionString = "0.9.02";
	  public const long MinGmsCoreVersionCode = 4452000;
	}
}
