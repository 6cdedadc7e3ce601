// The start: plays the Unity player's part. It builds the scene named by the first argument (else
// Loading), then reads one command a line: wait S, key K, send OBJECT METHOD, hit OBJECT OTHER, show.
using System;
using UnityEngine;

Scenes.Build(args.Length > 0 ? args[0] : "Loading");
string line;
while (!Application.quitting && (line = Console.ReadLine()) != null) {
	string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	GameObject target = w.Length > 1 ? GameObject.Find(w[1]) : null;
	GameObject other = w.Length > 2 ? GameObject.Find(w[2]) : null;
	if (w.Length == 2 && w[0] == "wait" && float.TryParse(w[1], out float seconds))
		Scenes.Run(seconds);
	else if (w.Length == 2 && w[0] == "key" && Enum.TryParse(w[1], out KeyCode key)) {
		Input.Press(key);
		Scenes.Run(Scenes.step);
	}
	else if (w.Length == 3 && w[0] == "send" && target)
		target.SendMessage(w[2]);
	else if (w.Length == 3 && w[0] == "hit" && target && other)
		target.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
	else if (w.Length == 1 && w[0] == "show")
		foreach (GameObject g in GameObject.FindObjectsOfType<GameObject>())
			Console.WriteLine(path(g.transform));
	else
		Console.WriteLine("unknown command or object: " + line);
}

static string path (Transform t) {
	return t.parent == null ? t.gameObject.name : path(t.parent) + "/" + t.gameObject.name;
}
