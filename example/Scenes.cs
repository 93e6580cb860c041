/*
 * Builds each scene of the game by name out of plain objects, components and Inspector values.
 * World installs Build as the host's scene builder, so it runs whenever a scene load is carried
 * out. Build picks a per-scene method, and every method goes through the same small helpers: Obj
 * places an object, Thing adds a world sprite, Ui adds a screen image or button, Cam adds the
 * camera with its audio, and Add attaches a component with Inspector-style defaults. Sprites and
 * clips are cached by name, so one name always gives the same instance. The shared interface is
 * built only once, for the first game scene that finds no "tools" object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scenes, built in code with the objects, components and Inspector values that the
/// scripts look up. Art is left out: sprites and clips carry names only. World objects stand in
/// world units (the camera shows 10 units of height); interface objects stand at screen points.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Sprite name for an empty tool slot; toolsmanager.blank and every slot's renderer both get
	/// this same cached sprite.
	/// </summary>
	public const string Blank = "ui_tools_blank 1";

	/// <summary>
	/// Only these scenes get the shared interface; menu, loader, theend and reset are built without
	/// it.
	/// </summary>
	static readonly string[] gameScenes = { "transformer2", "room1", "room2", "lockroom", "thinkroom", "shelfroom", "room22" };
	/// <summary>
	/// Caches one Sprite per name. The stub's == compares references, so a sprite read back from a
	/// slot matches an entry of toolsprites only because S hands out the same instance for a name.
	/// </summary>
	static readonly Dictionary<string, Sprite> sprites = new Dictionary<string, Sprite>();
	static readonly Dictionary<string, AudioClip> clips = new Dictionary<string, AudioClip>();

	public static void Build(string scene)
	{
		// The interface that toolsmanager keeps across scenes is made before the room, so that its
		// slots are restored before anything in the room saves.
		if (gameScenes.Contains(scene) && !GameObject.Find("tools"))
		{
			Interface();
		}
		switch (scene)
		{
			case "menu": Menu(); break;
			case "loader": Add<loader>(Cam("loader", "menu_theme")); break;
			// The hide array holds six null entries.
			case "transformer2": Add<transformer>(Cam("transformer2", "intro"), t => { t.transtime = 5; t.scenename = "room1"; t.hide = new GameObject[6]; }); break;
			case "room1": Room1(); break;
			case "room2":
				Room("room2", "steps_stone", ("room1", -6f));
				Door("door4", -7.5f, "room1");
				break;
			case "room22":
				Room("room22", "steps_wood", ("room1", -4f));
				Door("door5", 7f, "room1");
				break;
			case "lockroom": Lockroom(); break;
			case "thinkroom": Thinkroom(); break;
			case "shelfroom":
				Add<autosave>(Cam("shelfroom", "tension"));
				GameObject shelf = Thing("shelf", 0, 0);
				// The clip's length of 2 keeps Animation.isPlaying true for 2 seconds after Play.
				Add<Animation>(shelf, a => a.clip = new AnimationClip { name = "shelf_fall", length = 2 });
				Add<AudioSource>(shelf, a => a.clip = Clip("shelf_crash"));
				Add<shelf>(shelf, s => s.hide = new GameObject[6]);
				break;
			case "theend":
				Add<loadscene>(Cam("theend", "credits"), l => l.scenename = "menu");
				// The loading image starts fully transparent (alpha 0), so it shows nothing until
				// its color is changed.
				Ui("loading", 640, 360, new GameObject("canvas")).GetComponent<Image>().color = new Color(1, 1, 1, 0);
				break;
			case "reset": Add<remover>(Cam("reset", "menu_theme")); break;
			// An unknown name adds no objects, so the scene stays empty apart from anything kept
			// from earlier scenes.
			default: Host.errors.Add($"scene {scene} is not in the build"); break;
		}
	}

	static void Menu()
	{
		GameObject canvas = new GameObject("canvas");
		GameObject confirm = new GameObject("isyouconfident");
		// The two holders are made first so the menu can hold references to them. The buttons
		// below bind to the menu's methods directly.
		menu m = Add<menu>(Cam("menu", "menu_theme"), c => { c.canvas = canvas; c.isyouconfident = confirm; });
		Ui("NEW GAME", 640, 420, canvas, m.newgame);
		Ui("CONTINUE", 640, 360, canvas, m.continu);
		Ui("CREDITS", 640, 300, canvas, m.ceredit);
		Ui("EXIT", 640, 240, canvas, m.Exit);
		Add<yaandnamenu>(Ui("ya", 560, 300, confirm));
		Add<yaandnamenu>(Ui("na", 720, 300, confirm));
		// This runs after ya and na are added under confirm. Their activeInHierarchy follows the
		// parent, so both stay hidden and unclickable until confirm is activated.
		confirm.SetActive(false);
	}

	static void Interface()
	{
		GameObject ui = new GameObject("userinterface");
		Ui("Panel", 640, 690, ui);
		// The lambdas look toolsmanager up at click time because the "tools" object is only
		// created further down in this method.
		Ui("bag", 1230, 690, ui, () => Tools().toolanim());
		Ui("pause", 1180, 690, ui, () => Tools().menu());
		Ui("option", 1130, 690, ui);
		Ui("save", 1080, 690, ui, () => Tools().save(true));
		GameObject box = Ui("dialogbox", 640, 560, ui);
		// A position in this array lines up with numbers used elsewhere in this file: Door's 1 and
		// 3 with dialog_forbidden and dialog_locked, and the chest's 4 and 5 with dialog_it_worked
		// and dialog_wrong_item.
		Add<dialogs>(box, d => d.maindialogs = Sprites("dialog_empty", "dialog_forbidden", "dialog_nothing_here", "dialog_locked", "dialog_it_worked", "dialog_wrong_item"));
		// Replaces the "dialogbox" sprite that Ui assigned by name.
		box.GetComponent<Image>().sprite = S("dialog_empty");
		Ui("loading", 640, 360, ui).GetComponent<Image>().color = new Color(1, 1, 1, 0);
		new GameObject("EventSystem");
		GameObject am = new GameObject("am");
		Add<AudioSource>(am);
		Add<mainaudioman>(am);
		GameObject steps = Obj("steps", 0, 0, am);
		Add<AudioSource>(steps);
		Add<footstepaudio>(steps);
		Add<AudioSource>(Obj("dooropen", 0, 0, am), a => a.clip = Clip("door_creak"));
		GameObject tools = new GameObject("tools");
		// Prefabs are kept under an inactive holder, so that only their copies take part.
		GameObject prefabs = Obj("cursors", 0, 0, tools);
		prefabs.SetActive(false);
		Add<toolsmanager>(tools, t =>
		{
			t.blank = S(Blank);
			t.toolsprites = Sprites("key", "coin", "letter");
			// Eight slots, slot0 to slot7, spaced 2 world units apart along the top at y 4.5: i =
			// 3 gives x = -1. Because tools sits at the origin, these local positions are also
			// world positions.
			t.toolsplaces = Enumerable.Range(0, 8).Select(i => Obj("slot" + i, -7 + 2 * i, 4.5f, tools)).ToArray();
		});
		// Runs after Add has returned, so toolsplaces is already filled by the set lambda.
		foreach (GameObject slot in tools.GetComponent<toolsmanager>().toolsplaces)
		{
			Add<SpriteRenderer>(slot, r => r.sprite = S(Blank));
			Add<toolselector>(slot);
		}
		// Six cursor prefabs, cursor0 to cursor5, each with a 0.5 s animation clip, all placed
		// under the inactive holder.
		Add<crosers>(tools, c => c.croser = Enumerable.Range(0, 6).Select(i => Cursor(i, prefabs)).ToArray());
		Add<Animator>(tools);
	}

	static toolsmanager Tools() => GameObject.Find("tools").GetComponent<toolsmanager>();

	static GameObject Cursor(int i, GameObject prefabs)
	{
		GameObject cursor = Obj("cursor" + i, 0, 0, prefabs);
		Add<SpriteRenderer>(cursor, r => r.sprite = S("cursor" + i));
		Add<Animation>(cursor, a => a.clip = new AnimationClip { name = "cursor", length = 0.5f, averageDuration = 0.5f });
		return cursor;
	}

	static void Room1()
	{
		// Each pair gives the spot where the player stands on arriving from that scene: from room2
		// at x 6, from lockroom at -4, from room22 at 0.
		Room("room1", "steps_wood", ("room2", 6f), ("lockroom", -4f), ("room22", 0f));
		Door("door1", 7, "room2", s => { s.isdooraudio = true; s.doeronenter = true; s.entervoidname1 = "shower"; }, d => d.showname = "lamp");
		// door2 starts forbidden. The old man's doer names "door2" as openforbiddoorid, and the
		// chest's doer names "door3" as openlockeddoorid, which ties the locked door3 below to the
		// chest.
		Door("door2", -7, "thinkroom", s => { s.forbide = true; s.doeronforbide = true; s.forbidvoidname1 = "closeforbiddoor"; }, d => d.closeforbiddoorid = "door2");
		Door("door3", -4, "lockroom", s => { s.locked = true; s.doeronlock = true; s.lockvoidname1 = "hider"; s.lockvoidname2 = "hider2"; }, d => { d.hidename = "plant"; d.hidename2 = "vase"; });
		GameObject oldman = Thing("oldman", 3, -2);
		Add<Animator>(oldman);
		Add<speaker>(oldman, s =>
		{
			s.dialog1 = Sprites("you_hello", "me_hello", "you_go_west");
			s.dialog2 = Sprites("you_thanks");
			s.voidname1 = "openforbiddoor";
			s.voidname1_2 = "nextdialog";
			s.voidname1_3 = "nextdialog2";
			s.voidname2 = "itempick";
		});
		// Ids and dialog numbers are given as strings here, while the coin and chest use int
		// fields.
		Add<doer>(oldman, d => { d.openforbiddoorid = "door2"; d.nextdialogid = "oldman"; d.dialog_num = "2"; d.nextdialogid2 = "radio"; d.dialog_num2 = "2"; d.itempickid = "2"; });
		GameObject radio = Thing("radio", -1, 4.3f);
		Add<imidiatespeaker>(radio, s => { s.dialog2 = Sprites("you_radio_news"); s.voidname2 = "shower"; });
		Add<doer>(radio, d => d.showname = "treasure");
		Add<itempicker>(Thing("key", 1.5f, -2));
		Add<itempicker>(Thing("emptybox", -5.5f, -2), p => p.empty = true);
		GameObject coin = Thing("coin", 4.5f, 4.3f);
		// toolid 1 lines up with "coin" in toolsprites (key, coin, letter).
		Add<imidiateitempick>(coin, p => { p.toolid = 1; p.dovoidname1 = "showdialog"; });
		Add<doer>(coin, d => { d.showdialognum = 2; d.showdialogid = "oldman"; });
		GameObject chest = Thing("chest", 5.5f, -2);
		Add<tooljobdoer>(chest, t => { t.doer = true; t.voidondoer = "openlockeddoor"; t.isremovetool = true; t.onok = 4; t.onwrong = 5; });
		Add<doer>(chest, d => d.openlockeddoorid = "door3");
		GameObject vase = Thing("vase", -2.5f, -2);
		Add<showorhideratfirstshow>(vase);
		Add<tooljobdoer>(vase, t => t.onwrong = 5);
		Add<showorhider>(Thing("treasure", 5.5f, -1));
		Thing("lamp", 2, 2);
		Thing("plant", -3, -2);
		Add<showorhideupdate>(Obj("lampcontrol", 0, 0), s => s.namee = "lamp");
		Add<showorhideUpdateshowatfirst>(Obj("plantcontrol", 0, 0), s => s.namee = "plant");
		// h.x repeats the window's own x of -6.
		Add<havetarget>(Thing("window", -6, 1), h => { h.x = -6; h.way = 1; });
		Add<deadmanscenechenge>(Thing("painting", 0, 1.5f), d => d.scene = "shelfroom");
	}

	static void Lockroom()
	{
		// The inner Add returns the autosave component, and the Component overload adds picsearch
		// to that component's object, so the camera ends up with both.
		Add<picsearch>(Add<autosave>(Cam("lockroom", "tension")));
		for (int i = 1; i <= 4; i++)
		{
			// Four digit displays, ramz1 to ramz4, at x -3, -1, 1 and 3, each starting at "1".
			// Each has an up button 1.5 units above it and a down button 1.5 units below, e.g.
			// "1up" and "1down" at x -3.
			Add<TextMesh>(Obj("ramz" + i, -5 + 2 * i, 0), t => t.text = "1");
			Add<gavsandogh>(Thing(i + "up", -5 + 2 * i, 1.5f));
			Add<gavsandogh>(Thing(i + "down", -5 + 2 * i, -1.5f));
		}
		GameObject handle = Thing("daste", 5, 0);
		Add<Animation>(handle, a => a.clip = new AnimationClip { name = "pull", length = 1 });
		Add<gavsandogh>(handle);
		Add<deadmanscenechenge>(Thing("back", -7, -3), d => d.scene = "room1");
	}

	static void Thinkroom()
	{
		Camera cam = Cam("thinkroom", "theme");
		Add<autosave>(cam);
		Add<fekringroom>(cam, f =>
		{
			f.hide = new GameObject[6];
			f.maindialog = S("question_main");
			f.correct = S("question_correct");
			f.wrong = S("question_wrong");
			// The expected letters for questions 1 to 4. The buttons are named by number and
			// letter, e.g. "3b".
			f.sort1true = "b";
			f.sort2true = "a";
			f.sort3true = "b";
			f.sort4true = "a";
			f.nextscene = "room2";
		});
		GameObject canvas = new GameObject("canvas");
		Ui("question", 640, 600, canvas).GetComponent<Image>().sprite = S("question_main");
		for (int i = 1; i <= 4; i++)
		{
			// Invisible answer images "1ans" to "4ans" at x 250, 500, 750 and 1000.
			Ui(i + "ans", 250 * i, 400, canvas).GetComponent<Image>().color = new Color(1, 1, 1, 0);
			foreach (string letter in new[] { "a", "b" })
			{
				// "a" sits 50 points left of its column and "b" 50 points right: i = 2 gives 2a at
				// 450 and 2b at 550. The Button is added by hand because its handler is the
				// component's own onclick, which exists only after Add.
				thinkroombutons button = Add<thinkroombutons>(Ui(i + letter, 250 * i + (letter == "a" ? -50 : 50), 200, canvas));
				button.gameObject.AddComponent<Button>().onClick = button.onclick;
			}
		}
		thinkroombutons help = Add<thinkroombutons>(Ui("help", 640, 80, canvas));
		help.gameObject.AddComponent<Button>().onClick = help.onclick;
	}

	/// <summary>A room the player walks in: camera, bounds, background, the player and autosave.</summary>
	static void Room(string scene, string steps, params (string from, float x)[] poses)
	{
		// Picsearch and autosave both land on the camera object.
		Add<autosave>(Add<picsearch>(Cam(scene, "theme", steps)));
		// Left and right limits 20 units from the centre, handed to moving as leftp and rightp.
		GameObject left = Obj("leftp", -20, 0);
		GameObject right = Obj("rightp", 20, 0);
		Add<background>(Thing("background", 0, 0));
		GameObject player = Thing("player", 0, -2);
		Add<Animator>(player);
		Add<moving>(player, m =>
		{
			// pose and lvlname pair up index by index. Each arrival point is an object named
			// "from" plus the scene name, at the player's height of -2.
			m.pose = poses.Select(p => Obj("from" + p.from, p.x, -2).transform).ToArray();
			m.lvlname = poses.Select(p => p.from).ToArray();
			m.speed = 3;
			m.camspeed = 5;
			m.leftp = left.transform;
			m.rightp = right.transform;
		});
	}

	static void Door(string name, float x, string scene, Action<spots> set = null, Action<doer> actions = null)
	{
		GameObject door = Thing(name, x, 0);
		// The defaults of 1 and 3 are set before the caller's action, so set can override them. A
		// null set or actions leaves the defaults in place.
		Add<spots>(door, s => { s.Scene = scene; s.forbiddialogid = 1; s.lockeddialogid = 3; set?.Invoke(s); });
		Add<doer>(door, actions);
	}

	/// <summary>The main camera, named after its scene, with the scene's music and steps.</summary>
	static Camera Cam(string scene, string music, string steps = "steps")
	{
		GameObject cam = Obj(scene, 0, 0);
		// z of -10 puts the camera in front of the sprites, which all sit at z 0.
		cam.transform.position = new Vector3(0, 0, -10);
		Add<sceneaudios>(cam, a => { a.main = Clip(music); a.stepaudio = Clip(steps); a.stepspeed = 1; a.steploud = 1; });
		return Add<Camera>(cam);
	}

	static GameObject Obj(string name, float x, float y, GameObject parent = null)
	{
		GameObject o = new GameObject(name);
		// A null parent makes a root object. localPosition is set after the parent, so x and y are
		// relative to it.
		o.transform.parent = parent?.transform;
		o.transform.localPosition = new Vector3(x, y, 0);
		return o;
	}

	/// <summary>A world sprite of that name.</summary>
	static GameObject Thing(string name, float x, float y)
	{
		GameObject o = Obj(name, x, y);
		Add<SpriteRenderer>(o, r => r.sprite = S(name));
		return o;
	}

	/// <summary>An interface image at a screen point; with onClick, a button.</summary>
	static GameObject Ui(string name, float x, float y, GameObject parent, Action onClick = null)
	{
		GameObject o = Obj(name, x, y, parent);
		Add<Image>(o, i => i.sprite = S(name));
		if (onClick != null)
		{
			// Assigning replaces any earlier click handler on the button rather than adding to it.
			o.AddComponent<Button>().onClick = onClick;
		}
		return o;
	}

	/// <summary>
	/// Adds a component with what Unity's serializer gives a field left empty in the Inspector:
	/// "" for a string and an empty array.
	/// </summary>
	static T Add<T>(Component owner, Action<T> set = null) where T : Component, new() => Add(owner.gameObject, set);

	static T Add<T>(GameObject o, Action<T> set = null) where T : Component, new()
	{
		T c = o.AddComponent<T>();
		// GetFields returns only public instance fields, and only fields still null are filled. A
		// string becomes "", an int[] becomes an empty int[], and a GameObject field stays null.
		// Fields with initializers keep their values, and set runs afterwards, so its values win.
		foreach (FieldInfo f in typeof(T).GetFields().Where(f => f.GetValue(c) == null))
		{
			f.SetValue(c, f.FieldType == typeof(string) ? "" : f.FieldType.IsArray ? Array.CreateInstance(f.FieldType.GetElementType(), 0) : null);
		}
		set?.Invoke(c);
		return c;
	}

	/// <summary>
	/// The first call for a name creates the sprite and caches it; later calls return that same
	/// instance.
	/// </summary>
	public static Sprite S(string name) => sprites.TryGetValue(name, out Sprite s) ? s : sprites[name] = new Sprite { name = name };

	static Sprite[] Sprites(params string[] names) => names.Select(S).ToArray();

	/// <summary>
	/// Clips are cached the same way as sprites, so every source named after the same clip shares
	/// one instance.
	/// </summary>
	static AudioClip Clip(string name) => clips.TryGetValue(name, out AudioClip c) ? c : clips[name] = new AudioClip { name = name };
}
