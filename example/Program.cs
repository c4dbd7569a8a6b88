// Does the Unity editor's part: builds the scene in code and runs a frame for each typed line.
using System.Linq;
using UnityEngine;

public static class Program {
	public static GameObject Player;

	static GameObject Make(string name, Transform parent, float x, float z, float turn = 0) {
		var g = new GameObject(name);
		g.transform.parent = parent;
		g.transform.localPosition = new Vector3(x, 0, z);
		// Assigned after the parent, because the rotation setter stores the turn relative to the
		// current parent, so turn is a world angle in degrees.
		g.transform.rotation = turn;
		return g;
	}

	static void Door(Transform room, float x, float z, float turn) {
		var door = Make("Door", room, x, z, turn);
		door.AddComponent<QuantumDoor>();
		// A trigger with the default radius 0.5: Physics.Step sends OnTriggerEnter to its
		// behaviours once the Player's 0.05 collider comes within 0.55 of its centre.
		door.AddComponent<Collider>().isTrigger = true;
	}

	public static void Build() {
		Player = new GameObject("Player");
		Player.AddComponent<CameraController>();
		Player.AddComponent<PlayerRaycaster>().distanceToSee = 4;
		Player.AddComponent<AudioSource>();
		Player.AddComponent<Collider>().radius = 0.05f;
		new GameObject("Head") { tag = "head" };
		new GameObject("Label") { tag = "interaction" }.AddComponent<TextMesh>();
		var log = new GameObject("Log");
		log.AddComponent<TextMesh>();
		log.AddComponent<logger>();
		new GameObject("Ads").AddComponent<AdsController>();
		var menu = new GameObject("Menu");
		menu.AddComponent<MenuHandler>();
		var paused = Make("Paused", menu.transform, 0, 0);
		paused.AddComponent<TextMesh>().text = "Paused";
		paused.SetActive(false);
		for (var i = 0; i < 3; i++) {
			// Rooms sit 100 apart on x (Room0 at 0, Room1 at 100, Room2 at 200), each with doors
			// at (0, 5) turned 0 and (5, 0) turned 90.
			var room = Make("Room" + i, null, 100 * i, 0).transform;
			room.gameObject.AddComponent<QuantumRoom>();
			Door(room, 0, 5, 0);
			Door(room, 5, 0, 90);
			Make("action_Lamp", room, -3, 0).AddComponent<Collider>();
		}
	}

	public static void Frame(string line) {
		var words = line.Split(' ');
		// If both keys of an axis are typed, w and d win, so "w s" gives 1.
		Input.axes["Vertical"] = words.Contains("w") ? 1 : words.Contains("s") ? -1 : 0;
		Input.axes["Horizontal"] = words.Contains("d") ? 1 : words.Contains("a") ? -1 : 0;
		// Rebuilt for every line, and Engine.Frame copies it into Input.last, so GetButtonDown
		// holds only on the first of consecutive lines naming a button.
		Input.held = new();
		if (words.Contains("jump")) Input.held.Add("Jump");
		if (words.Contains("use")) Input.held.Add("buttonDown");
		var look = System.Array.IndexOf(words, "look");
		if (look >= 0) GameObject.FindWithTag("head").transform.rotation = float.Parse(words[look + 1]);
		Engine.Frame();

		var log = Object.FindObjectsOfType<logger>()[0].Append($"Player {Player.transform.position} {Player.transform.eulerAngles.y}");
		foreach (var room in Object.FindObjectsOfType<QuantumRoom>().Where(r => r.Active))
			log.Append($"{room.gameObject.name} {room.transform.position} {room.transform.eulerAngles.y}");
		// Prints every active, non-empty TextMesh, so the hidden Paused text stays out until it is
		// shown; TrimEnd drops the log's trailing newline.
		foreach (var text in Object.FindObjectsOfType<TextMesh>().Where(t => t.gameObject.activeSelf && t.text != ""))
			System.Console.WriteLine($"[{text.gameObject.name}] {text.text.TrimEnd()}");
	}

	public static void Main() {
		Build();
		for (string line; (line = System.Console.ReadLine()) != null;) Frame(line);
		Engine.End();
	}
}
