/*
 * The five scenes in build order, built in code in place of the scene files: their objects, tags,
 * components, field wiring, prefabs and each button's On Click list (DESIGN.md, "The start").
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// The order of Add is the build index: home is 0, mainScene 2, game_over_scene 4; Clear keeps
	/// a second Register from adding them twice.
	/// </summary>
	public static void Register()
	{
		Engine.scenes.Clear();
		Engine.scenes.Add(("home", Home));
		Engine.scenes.Add(("level_selection", LevelSelection));
		Engine.scenes.Add(("mainScene", MainScene));
		Engine.scenes.Add(("level_complete", () => End(true)));
		Engine.scenes.Add(("game_over_scene", () => End(false)));
	}

	/// <summary>
	/// With no parent the object is a root, which the next scene load kills unless it is kept.
	/// </summary>
	static GameObject Obj(string name, string tag = "Untagged", bool active = true, GameObject parent = null)
	{
		var obj = new GameObject(name) { tag = tag };
		obj.transform.parent = parent?.transform;
		obj.SetActive(active);
		return obj;
	}

	/// <summary>
	/// Listeners run in the order given; an inactive button cannot be clicked from the host until
	/// activated.
	/// </summary>
	static GameObject Btn(string name, GameObject parent, bool active, params UnityAction[] onClick)
	{
		var obj = Obj(name, active: active, parent: parent);
		var button = obj.AddComponent<Button>();
		button.image = obj.AddComponent<Image>();
		foreach (var call in onClick)
			button.onClick.AddListener(call);
		return obj;
	}

	static GameObject Btn(string name, params UnityAction[] onClick) => Btn(name, null, true, onClick);

	static void Home()
	{
		var homeObject = Obj("home_scene");
		homeObject.AddComponent<AudioSource>();
		// AddComponent wakes the object at once, so home_scene's Awake runs before the fields
		// below are set; its Start runs after the whole scene is built.
		var home = homeObject.AddComponent<home_scene>();
		home.bg_music = Obj("bg_music", "bg_music");
		home.bg_music.AddComponent<AudioSource>();
		home.bg_music.AddComponent<musicSingleton>();
		home.bg = Obj("bg");
		home.play = Btn("play", home.load_Level_selectionScene);
		home.moreGame = Btn("moreGame", home.more_games);
		home.rateUs = Btn("rateUs", home.rate_us);
		home.sound_on = Btn("sound_on", home.sound_play);
		home.sound_off = Btn("sound_off", home.sound_play);
		home.btn_sound_on = Obj("btn_sound_on");
		home.btn_sound_off = Obj("btn_sound_off");
		home.scene_loading = Obj("loading");
		home.exit_game = Obj("exit_game", active: false);
		// The exit dialog's buttons start inactive, so they are not clickable until activated.
		home.btn_yes = Btn("btn_yes", null, false, home.press_yes);
		home.btn_no = Btn("btn_no", null, false, home.prerss_no);
		var startApp = Btn("start_app");
		// start_app is built without listeners so that its own start_app script can exist first
		// and be bound to it.
		startApp.GetComponent<Button>().onClick.AddListener(startApp.AddComponent<start_app>().showStartApp);
	}

	// scene_loading with laodScene beside it, its ten level buttons and sprites and the loading panel.
	static (scene_loading, laodScene) Selection(bool levelButtons)
	{
		var obj = Obj("scene_loading");
		obj.AddComponent<AudioSource>();
		var selection = obj.AddComponent<scene_loading>();
		var loader = obj.AddComponent<laodScene>();
		UnityAction[] levels = { selection.load_level_1, selection.load_level_2, selection.load_level_3, selection.load_level_4, selection.load_level_5,
			selection.load_level_6, selection.load_level_7, selection.load_level_8, selection.load_level_9, selection.load_level_10 };
		// Ten buttons and sprites, slot i holding level i+1: i = 0 makes button level1, calling
		// load_level_1 only when levelButtons is true, and sprite level_btn1.
		selection.button = new Button[10];
		selection.level_btn = new Sprite[10];
		for (int i = 0; i < 10; i++)
		{
			selection.button[i] = Btn("level" + (i + 1), levelButtons ? new[] { levels[i] } : new UnityAction[0]).GetComponent<Button>();
			selection.level_btn[i] = new Sprite { name = "level_btn" + (i + 1) };
		}
		selection.loading = Obj("loading");
		return (selection, loader);
	}

	static void LevelSelection()
	{
		var (_, loader) = Selection(true);
		Btn("back", loader.load_main_menu);
	}

	static void End(bool won)
	{
		var (selection, loader) = Selection(false);
		// A won level adds level_comp and next, a lost one fail_add; back here calls
		// scene_loading.back, not load_main_menu.
		if (won)
		{
			Obj("level_comp").AddComponent<level_comp>();
			Btn("next", loader.load_the_next_level);
		}
		else
			Obj("fail_add").AddComponent<fail_add>();
		Btn("replay", loader.loadLevelScene);
		Btn("back", selection.back);
		Btn("menu", loader.load_main_menu);
	}

	static GameObject Box(string name, float x, float y, float z, GameObject parent = null)
	{
		// Without a parent the box is a prefab, copied by Instantiate but never run; a child of a
		// prefab is inert too, since live checks the root.
		var obj = parent == null ? Engine.Prefab(name) : Obj(name, parent: parent);
		obj.AddComponent<Collider>().size = new Vector3(x, y, z);
		return obj;
	}

	// An enemy soldier: Animator, its two shot sounds, collider and its script, turned toward the player.
	static GameObject Soldier<T>(string name, string tag, GameObject fps, GameObject parent = null) where T : MonoBehaviour, new()
	{
		var obj = Box(name, 1, 2, 1, parent);
		obj.tag = tag;
		obj.AddComponent<Animator>();
		// dynamic binds these fields by name at run time, so each T used must have audioSource,
		// fps and enemy_rotation fields of fitting types, or building the scene throws.
		dynamic script = obj.AddComponent<T>();
		script.audioSource = new[] { obj.AddComponent<AudioSource>(), obj.AddComponent<AudioSource>() };
		script.fps = fps;
		script.enemy_rotation = obj;
		return obj;
	}

	static void MainScene()
	{
		var fps = Obj("fps");
		fps.transform.position = new Vector3(140, 0, 0);
		fps.AddComponent<CharacterController>().size = new Vector3(1, 2, 1);
		fps.AddComponent<first_person_controll>();
		// The camera pitches; the body it stands in only turns about the vertical axis.
		var camera = Obj("camera", parent: fps);
		// Position is world space in this engine, so the camera is put at the body's point, and
		// moving fps later moves it along.
		camera.transform.position = fps.transform.position;
		camera.AddComponent<Animator>();
		var shooter = camera.AddComponent<shoot>();
		var gun = camera.AddComponent<gunAnimation>();
		// These are tagged with their own names so FindWithTag can reach them; the health bar
		// starts at size 1.
		Obj("gun2", "gun2").AddComponent<Animator>();
		Obj("gun3", "gun3").AddComponent<Animator>();
		Obj("ShootingTarget", "ShootingTarget").AddComponent<AudioSource>();
		Obj("city", "city").AddComponent<AudioSource>();
		Obj("healthBar", "healthBar").AddComponent<Scrollbar>().size = 1;
		Obj("fps_blood", "fps_blood").AddComponent<Image>();
		shooter.t_enemy = Obj("t_enemy").AddComponent<Text>();
		shooter.countText = Obj("countText").AddComponent<Text>();
		// bullet, bulletHole and particle are prefabs: moveBullet on the bullet prefab never runs
		// itself, only in each copy Instantiate makes.
		shooter.bullet = Engine.Prefab("bullet");
		shooter.bullet.AddComponent<moveBullet>();
		shooter.bulletHole = Engine.Prefab("bulletHole");
		shooter.particle = Engine.Prefab("particle");
		var ground = Obj("ground");
		// Centred at y = -0.5 and 1 high, the ground's top is y = 0, where CharacterController
		// stops.
		ground.transform.position = new Vector3(0, -0.5f, 0);
		ground.AddComponent<Collider>().size = new Vector3(1000, 1, 1000);

		var loader = Obj("laodScene").AddComponent<laodScene>();
		loader.main_screen = Obj("main_screen");
		// pause_panel starts inactive, so its four buttons cannot be clicked until it is shown.
		loader.pause = Obj("pause_panel", active: false);
		loader.radar = Obj("radar");
		loader.circle = Obj("circle");
		// A fire click calls gunFire before gunFireAnimation.
		Btn("fire", loader.main_screen, true, shooter.gunFire, gun.gunFireAnimation);
		Btn("pause", loader.main_screen, true, loader.load_pause_scene);
		Btn("zoom", loader.main_screen, true, loader.zoom_remove_corcle);
		Btn("resume", loader.pause, true, loader.load_pause_scene);
		Btn("replay", loader.pause, true, loader.load_the_current_level, loader.reload_level);
		Btn("levels", loader.pause, true, loader.selection_scene);
		Btn("menu", loader.pause, true, loader.load_main_menu);

		var spawner = Obj("enemy_instantiaate");
		spawner.transform.position = new Vector3(140, 13, 0);
		// The radar tracks the player body and the spawner, which stands 13 above the player's
		// start at (140, 0, 0).
		loader.radar.AddComponent<radar>().trackobjects = new[] { fps, spawner };
		var spawn = spawner.AddComponent<enemy_instantiaate>();
		spawn.wall = Box("wall", 4, 3, 1);
		spawn.destroy_van = Box("destroy_van", 2, 2, 5);
		spawn.car_enemy = Box("car_enemy", 2, 2, 4);
		spawn.barrier = Box("barrier", 3, 1, 1);
		spawn.car2_for_enemy = Box("car2_for_enemy", 2, 2, 4);
		spawn.enemy3 = Soldier<enemy_3>("enemy3", "Enemy1", fps);
		spawn.enemy_2 = Soldier<enemy_2>("enemy_2", "Enemy2", fps);

		spawn.enemy_with_parashot = Engine.Prefab("enemy_with_parashot");
		var landing = spawn.enemy_with_parashot.AddComponent<landing_enemy>();
		// Each parachute enemy is a prefab root with a landing script and two children, parachute
		// and soldier; Instantiate points the copy's fields at the copy's own children.
		landing.parashoot = Obj("parachute", parent: spawn.enemy_with_parashot);
		landing.enemy_with_parashot = Soldier<enemy>("soldier", "Untagged", fps, spawn.enemy_with_parashot);

		spawn.enemy2_with_parashoot = Engine.Prefab("enemy2_with_parashoot");
		var landing2 = spawn.enemy2_with_parashoot.AddComponent<enemy2_landing>();
		landing2.parashoot = Obj("parachute", parent: spawn.enemy2_with_parashoot);
		landing2.enemy_with_parashot = Soldier<enemy_2>("soldier", "Untagged", fps, spawn.enemy2_with_parashoot);
		landing2.anim = landing2.enemy_with_parashot.GetComponent<Animator>();
	}
}
