// Stand-in for the Play Games plug-in, a sign-in and achievements service that is not on this
// machine: with only the members that src/ calls. No sign-in service is here, so each client
// answers false, and prints one line for each call. See README.md.
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		readonly BasicApi.IPlayGamesClient cliente;

		PlayGamesPlatform (BasicApi.IPlayGamesClient cliente)
		{
			this.cliente = cliente;
		}

		// Makes the platform with the client for this build and sets Social.Active.
		public static PlayGamesPlatform Activate ()
		{
			PlayGamesPlatform plataforma = new PlayGamesPlatform (PlayGamesClientFactory.GetPlatformPlayGamesClient ());
			Social.Active = plataforma;
			return plataforma;
		}

		public void Authenticate (Action<bool> callback, bool silent)
		{
			cliente.Authenticate (callback, silent);
		}

		public ILocalUser localUser { get { return this; } }

		bool ILocalUser.authenticated { get { return cliente.IsAuthenticated (); } }

		void ILocalUser.Authenticate (Action<bool> callback)
		{
			cliente.Authenticate (callback, false);
		}

		public void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			cliente.ReportProgress (achievementID, progress, callback);
		}
	}
}

namespace GooglePlayGames.BasicApi
{
	public interface IPlayGamesClient
	{
		void Authenticate (Action<bool> callback, bool silent);
		bool IsAuthenticated ();
		void ReportProgress (string achievementID, double progress, Action<bool> callback);
	}

	// The editor's client.
	public class DummyClient : IPlayGamesClient
	{
		public void Authenticate (Action<bool> callback, bool silent)
		{
			Imprimir ("Authenticate silent=" + silent);
			callback?.Invoke (false);
		}

		public bool IsAuthenticated ()
		{
			Imprimir ("IsAuthenticated");
			return false;
		}

		public void ReportProgress (string achievementID, double progress, Action<bool> callback)
		{
			Imprimir ("ReportProgress " + achievementID + " " + progress);
			callback?.Invoke (false);
		}

		void Imprimir (string llamada)
		{
			Console.WriteLine (GetType ().Name + ": " + llamada);
		}
	}
}

namespace GooglePlayGames.Android
{
	// The device's client: with no sign-in service here it answers as the editor's does.
	public class AndroidClient : BasicApi.DummyClient
	{
	}
}
