using System;
using System.IO;
using System.Linq;
using GoogleMobileAds.Common;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a clean engine and builds its scene as the program does; output holds what was printed.
public class GameTest
{
	protected StringWriter output = new StringWriter();

	public GameTest () {
		PlayerLoop.Reset();
		Advertisement.isInitialized = false;
		AdClient.made.Clear();
		Console.SetOut(output);
	}

	protected static T get<T> (string name) { return GameObject.Find(name).GetComponent<T>(); }

	protected static int count (string name) { return GameObject.FindObjectsOfType<GameObject>().Count(g => g.name == name); }

	protected static void press (KeyCode key) {
		Input.Press(key);
		Scenes.Run(Scenes.step);
	}

	protected static void hit (string name, GameObject other) {
		GameObject.Find(name).SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
	}
}

// Equal to a thousandth, for values worked out in floats.
public class Near : System.Collections.Generic.IEqualityComparer<float>, System.Collections.Generic.IEqualityComparer<System.Numerics.Vector3>
{
	public bool Equals (float a, float b) { return System.Math.Abs(a - b) < 1e-3; }
	public bool Equals (System.Numerics.Vector3 a, System.Numerics.Vector3 b) { return (a - b).Length() < 1e-3; }
	public int GetHashCode (float a) { return 0; }
	public int GetHashCode (System.Numerics.Vector3 a) { return 0; }
}
