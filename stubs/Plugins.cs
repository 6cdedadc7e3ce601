// Stand-ins for the game's plug-ins (not the real ones): ControlFreak2's touch input hands on to
// UnityEngine.Input; Unity Ads (an ad service, not rebuilt) is ready once initialised and prints a
// shown ad; DG.Tweening is an empty namespace, as nothing of it is used.
using UnityEngine;

namespace ControlFreak2
{
	public static class CF2Input
	{
		public static bool GetKey (KeyCode key) { return Input.GetKey(key); }
		public static bool GetKeyDown (KeyCode key) { return Input.GetKeyDown(key); }
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isSupported { get { return Application.platform == RuntimePlatform.Android; } }
		public static bool isInitialized { get; set; }

		public static void Initialize (string gameId, bool testMode) {
			Debug.Log("Advertisement.Initialize " + gameId);
			isInitialized = true;
		}

		public static bool isReady () { return isInitialized; }

		public static void Show () { Debug.Log("Advertisement.Show"); }
	}
}

namespace DG.Tweening { }
