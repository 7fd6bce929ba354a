// Plays the engine's part: builds the levels from the real scripts, then runs one frame per line of standard input.
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	// The level's scripts, its main one first.
	public static List<MonoBehaviour> scripts = new();

	/// <summary>
	/// Starts on the menu, then runs one frame per input line until a script calls Application.Quit
	/// or standard input ends.
	/// </summary>
	public static void Main() {
		Load("menulevel");
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null)
			Frame(line);
	}

	/// <summary>
	/// The main object and its script are added first, so scripts[0] is always the level's Menu or
	/// skrypt, which Frame relies on. Start runs on every script only after all their fields are
	/// wired.
	/// </summary>
	public static void Load(string level) {
		// Clears any pending level request; without this, Frame would see the old name again and
		// reload the level on every frame.
		Application.level = null;
		scripts.Clear();
		var main = new GameObject(level);
		main.AddComponent<AudioSource>();
		// Any level name other than "menulevel" builds the game level.
		if (level == "menulevel") {
			Add<Menu>(main).loadSound = Clip("load");
		} else {
			var game = Add<skrypt>(main);
			game.pause = Clip("pause");
			game.winning = Clip("winning");
			game.music = Clip("music");
			game.scoreTextL = new Text();
			game.scoreTextR = new Text();
			game.ball = new GameObject("ball");
			// Each paddle's axis name is also its object name and the input axis it reads.
			game.leftPaddle = Paddle("Vertical");
			game.rightPaddle = Paddle("Vertical2");
		}
		foreach (var script in scripts)
			script.Call("Start");
	}

	// One frame: a line's words as the README gives them.
	public static void Frame(string line) {
		// Keys and axes last for one frame only, so a key held on one line is not pressed on the
		// next.
		Input.keys.Clear();
		Input.axes.Clear();
		foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
			var pair = word.Split('=');
			if (word == "click") (scripts[0] as Menu)?.enterSingleGame();
			else if (pair.Length == 1) Input.keys.Add(word);
			else if (pair[0] != "goal") Input.axes[pair[0]] = float.Parse(pair[1]);
			else if (scripts[0] is skrypt game) {
				if (pair[1] == "L") game.leftScore++; else game.rightScore++;
				game.UpdateScore();
			}
		}
		foreach (var script in scripts) {
			script.Call("Update");
			// While paused (timeScale 0), FixedUpdate is skipped but Update still runs, so the
			// pause key can still resume the game.
			if (Time.timeScale > 0) script.Call("FixedUpdate");
		}
		// A level requested during this frame is loaded after every script has run, and no score
		// line is printed for that frame.
		if (Application.level != null)
			Load(Application.level);
		else if (scripts[0] is skrypt shown)
			Console.WriteLine($"score {shown.scoreTextL.text}:{shown.scoreTextR.text} time {Time.timeScale} paddles {Speed(shown.leftPaddle)} {Speed(shown.rightPaddle)}");
	}

	static GameObject Paddle(string axis) {
		var paddle = new GameObject(axis);
		// The Rigidbody2D goes on before MoveRacket, so it is components[0], which Speed reads.
		paddle.AddComponent<Rigidbody2D>();
		Add<MoveRacket>(paddle).axis = axis;
		return paddle;
	}

	static T Add<T>(GameObject owner) where T : MonoBehaviour, new() {
		scripts.Add(owner.AddComponent<T>());
		return (T)scripts.Last();
	}

	static AudioClip Clip(string name) => new() { name = name };

	/// <summary>
	/// A left paddle moving up at 30 gives "30" in the frame's output line.
	/// </summary>
	static float Speed(GameObject paddle) => ((Rigidbody2D)paddle.components[0]).velocity.y;
}
