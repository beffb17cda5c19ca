// The host: builds level 0 and plays it from standard input.
using UnityEngine;

/// <summary>
/// Registers Level as the engine's level builder and loads level 0. Each input line is then read as
/// "x y frames [extra]": it sets the mouse position and the release flag, runs that many frames,
/// and prints every live object's name, position and angles, plus the GUI text from the last frame.
/// </summary>
public static class Program {
	public static void Level(int index) {
		var game = new gameController();
		new GameObject("controller", default, game, new AudioSource());
		new GameObject("bacon", new(0, 0, -597), new Rigidbody(), new AudioSource(), new firer { gameCont = game }, new mousey { gameCont = game }, new Collider { radius = 1 }) { layer = 9 };
		new GameObject("donkey", new(-12, 0, -597), new BackAndForthMover(), new Rigidbody(), new AudioSource(), new Collider { radius = 2 });
		var explosion = new GameObject("explosion", default, new rotator());
		// Taken off the live list, the explosion gets no frame calls and serves only as the object
		// handed to each duck.
		Engine.objects.Remove(explosion);
		foreach (var x in new[] { -30, -50 }) new GameObject("duck", new(x, 0, -592), new DuckTarget { gameCont = game, explode = explosion }, new Collider { radius = 7 });
	}

	public static void Main() {
		Engine.level = Level;
		Application.LoadLevel(0);
		for (string line; !Engine.quit && (line = Console.ReadLine()) != null;) {
			var words = line.Split(' ');
			Input.mousePosition = new(int.Parse(words[0]), int.Parse(words[1]), 0);
			Input.released = words.Length > 3;
			for (int i = 0; i < int.Parse(words[2]); i++) Engine.Frame();
			foreach (var shown in Engine.objects) Console.WriteLine($"{shown.name} {shown.transform.position} {shown.transform.eulerAngles}");
			Console.WriteLine(string.Join(" | ", GUI.shown));
		}
	}
}
