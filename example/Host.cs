// The host example: plays the engine's and the scene's part for the game's scripts, and no more. It builds
// a scene's objects as the scene would, runs frames and prints the screen. Each typed line is "escape" (the
// back key) or the name of a message that the scene's buttons send to its controller.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Host {

	/// <summary>
	/// The object whose components receive each typed message; every scene builder sets it.
	/// </summary>
	public static GameObject controller;
	/// <summary>
	/// Set only by Game and cleared by Load, so Show prints answer rows, lifelines and the ladder
	/// for the game scene alone.
	/// </summary>
	public static GameController game;
	// The scene's tree: an object shows while it and each object it sits in are active.
	static Dictionary<GameObject, GameObject> parents = new Dictionary<GameObject, GameObject>();
	// The letters and texts of the answer buttons, shown in the buttons' rows.
	static HashSet<GameObject> inRows = new HashSet<GameObject>();

	/// <summary>
	/// Runs one scene, named by the first argument or "game" when there is none, and feeds it
	/// console lines until a script asks for a level or input ends.
	/// </summary>
	public static void Main(string[] args){
		string scene = args.Length > 0 ? args[0] : "game";
		if (scene != "game" && scene != "rules" && scene != "about") {
			Console.WriteLine("Usage: example game|rules|about");
			return;
		}
		Load(scene);
		string line;
		// The level test comes first, so once a level is asked for no further line is read.
		while (Engine.level < 0 && (line = Console.ReadLine()) != null) {
			// Piped input is not echoed, so the line is printed to keep each screen beside the
			// line that caused it.
			if (Console.IsInputRedirected)
				Console.WriteLine("> " + line);
			Type(line.Trim());
		}
		if (Engine.level >= 0)
			Console.WriteLine("Level " + Engine.level + " is loaded.");
	}

	public static void Load(string scene){
		// Clears the last scene's objects, routines, clock and level; the host's own maps and game
		// are cleared too, since they refer to that scene's objects.
		Engine.Reset();
		parents.Clear();
		inRows.Clear();
		game = null;
		if (scene == "rules")
			Rules();
		else if (scene == "about")
			About();
		else
			Game();
		// Run's first frame calls Start on the components of active objects, after the builder has
		// filled their fields.
		Run();
	}

	// After a line, frames run until no routine is left; the screen shows at each wait and at the end.
	public static void Type(string line){
		// "escape" is seen by Input.GetKeyUp only during the next frame, the one Run steps; an
		// empty line sends nothing but still runs frames.
		if (line == "escape")
			Engine.Press(KeyCode.Escape);
		else if (line != string.Empty)
			controller.SendMessage(line);
		Run();
	}

	static void Run(){
		// The body runs at least once, so even with no routine a frame steps and Update sees a
		// pressed key. A screen prints whenever Step reports a new timed wait, and once more when
		// no routine is left.
		do {
			if (Engine.Step())
				Show();
		} while (Engine.busy);
		Show();
	}

	static bool Visible(GameObject o){
		for (; o != null; o = parents[o])
			if (!o.activeInHierarchy)
				return false;
		return true;
	}

	static void Show(){
		// Each screen starts with this line, which the tests split on.
		Console.WriteLine("----");
		// Texts print in creation order; empty ones, hidden ones and those in the answer rows are
		// skipped.
		foreach (GameObject o in Engine.objects) {
			tk2dTextMesh mesh = o.GetComponent<tk2dTextMesh>();
			if (mesh != null && !string.IsNullOrEmpty(mesh.shownText) && !inRows.Contains(o) && Visible(o))
				Console.WriteLine(o.name + ": " + mesh.shownText);
		}
		if (game == null)
			return;
		// A row shows while its letter does; when only its button is hidden, the text reads
		// (hidden).
		for (int i = 0; i < 4; i++)
			if (Visible(game.answersLetters[i].gameObject))
				Console.WriteLine(game.answersLetters[i].shownText + ") " + (Visible(game.answerBtns[i]) ? game.answersTexts[i].shownText : "(hidden)") + " [sprite " + game.answersBG[i].spriteId + "]");
		// Only the crowd button is checked; the line then names all three sprites.
		if (Visible(game.helpBtns[0].gameObject))
			Console.WriteLine("lifelines: crowd [sprite " + game.helpBtns[0].spriteId + "], phone [sprite " + game.helpBtns[1].spriteId + "], 50:50 [sprite " + game.helpBtns[2].spriteId + "]");
		Console.WriteLine("ladder: offset " + game.sideloadBg.offset + ", selector at " + game.sideloadSelector.localPosition.y);
	}

	static GameObject Make(string name, GameObject parent){
		// The constructor adds the object to Engine.objects, which sets Show's printing order.
		GameObject o = new GameObject(name);
		parents[o] = parent;
		return o;
	}

	static tk2dTextMesh Text(string name, GameObject parent){
		return Make(name, parent).AddComponent<tk2dTextMesh>();
	}

	static tk2dTextMesh[] Texts(GameObject parent, params string[] names){
		return Array.ConvertAll(names, name => Text(name, parent));
	}

	static void Rules(){
		// The exit button and every label sit at the top level, so each shows by its own flag.
		controller = Make("rules", null);
		RulesController rules = controller.AddComponent<RulesController>();
		rules.btn_exit = Text("exit button", null);
		rules.labels = Texts(null, "label 1", "label 2", "label 3", "label 4", "label 5", "label 6", "label 7", "label 8", "label 9", "label 10");
	}

	static void About(){
		controller = Make("about", null);
		AboutController about = controller.AddComponent<AboutController>();
		about.btn_exit = Text("exit button", null);
		about.labels = Texts(null, "title", "website", "other projects", "support");
	}

	static void Game(){
		controller = Make("game", null);
		// The menus are turned off before any script joins them, so AddComponent calls no OnEnable
		// there and Step starts none of them; their texts, made as their children, stay off screen
		// until a menu is turned on.
		GameObject pause = Make("menu pause", null);
		GameObject people = Make("menu help people", null);
		GameObject phone = Make("menu help phone", null);
		pause.SetActive(false);
		people.SetActive(false);
		phone.SetActive(false);
		// The controller's object is active, so any OnEnable of GameController runs here, before
		// the fields below are set.
		game = controller.AddComponent<GameController>();
		game.title = Text("title", null);
		game.question = Text("question", null);
		GameObject answers = Make("answers", null);
		GameObject lifelines = Make("lifelines", null);
		// The answers and lifelines groups are parents, so turning either off hides everything
		// made under it.
		game.ingameUI = new GameObject[]{game.title.gameObject, game.question.gameObject, answers, lifelines, Make("pause button", null), Make("ladder button", null)};
		game.answerBtns = new GameObject[4];
		game.answersBG = new tk2dSprite[4];
		game.answersLetters = new tk2dTextMesh[4];
		game.answersTexts = new tk2dTextMesh[4];
		for (int i = 0; i < 4; i++) {
			string letter = "ABCD".Substring(i, 1);
			// Letters sit in the answers group and texts under their own button, so hiding a
			// button blanks only its text.
			game.answerBtns[i] = Make("answer " + letter, answers);
			game.answersBG[i] = game.answerBtns[i].AddComponent<tk2dSprite>();
			game.answersBG[i].spriteId = 3;
			game.answersLetters[i] = Text("letter " + letter, answers);
			// Only the letters are committed here; the texts start empty.
			game.answersLetters[i].text = letter;
			game.answersLetters[i].Commit();
			game.answersTexts[i] = Text("text " + letter, game.answerBtns[i]);
			// Kept out of Show's general list, since Show prints them inside the rows.
			inRows.Add(game.answersLetters[i].gameObject);
			inRows.Add(game.answersTexts[i].gameObject);
		}
		// Crowd, phone, 50:50 is the order Show's lifelines line names them in.
		game.helpBtns = new tk2dSprite[]{Make("crowd", lifelines).AddComponent<tk2dSprite>(), Make("phone", lifelines).AddComponent<tk2dSprite>(), Make("50:50", lifelines).AddComponent<tk2dSprite>()};
		game.helpBtns[0].spriteId = 8;
		game.helpBtns[1].spriteId = 12;
		game.helpBtns[2].spriteId = 10;
		game.sideloadBg = Make("ladder", null).AddComponent<tk2dCameraAnchor>();
		// The tests expect this offset again once the ladder slides back out.
		game.sideloadBg.offset = new Vector2(-132, 0);
		game.sideloadSelector = Make("ladder selector", null).transform;
		game.bonusText = Text("bonus", null);

		game.menu_pause = pause;
		PauseMenu menu = pause.AddComponent<PauseMenu>();
		menu.title = Text("pause title", pause);
		menu.win_total = Text("total", pause);
		menu.win_answers = Text("right answers", pause);
		menu.btn_resume = Text("resume button", pause);
		menu.btn_save = Text("save button", pause);
		menu.btn_share = Text("share button", pause);
		menu.btn_newgame = Text("new game button", pause);
		menu.btn_exit = Text("exit button", pause);

		game.menu_help_people = people;
		HelpPeople crowd = people.AddComponent<HelpPeople>();
		crowd.title = Text("crowd title", people);
		crowd.answersTexts = new tk2dTextMesh[4];
		crowd.percents = new tk2dTextMesh[4];
		for (int i = 0; i < 4; i++) {
			crowd.answersTexts[i] = Text("poll answer " + (i + 1), people);
			crowd.percents[i] = Text("poll share " + (i + 1), people);
		}

		game.menu_help_phone = phone;
		HelpPhone friend = phone.AddComponent<HelpPhone>();
		friend.title = Text("phone title", phone);
		friend.friend = Text("friend", phone);
		friend.think = Text("friend thinks", phone);
		friend.answer = Text("friend's answer", phone);
	}
}
