/*
 * Checks the menu, tutorial and utility behaviours from a fresh Scene: each test fills a
 * behaviour's public fields, drives it through a message (MoveCamera, LoadLevel, NextTutorial,
 * loadLevel, a tap) or through engine frames, and then reads object activity, camera position,
 * PlayerPrefs, Screen settings, the loaded level name or printed lines. Tests that depend on Start
 * or Update call Engine.Frame first, because the engine sends Start on a behaviour's first frame.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	[Fact]
	public void Menu_pages_hide_one_page_slide_and_show_the_other()
	{
		CameraMoveScript camera = Make<CameraMoveScript>(name: "Main Camera");
		camera.transform.position = new Vector3(376, 0, 0);
		camera.leftSideObjects = new[] { new GameObject("Left1"), new GameObject("Left2") };
		camera.rightSideObjects = new[] { new GameObject("Right1") { active = false } };
		camera.sizeOfLeftArray = 2;
		camera.sizeOfRightArray = 1;
		NextButtonScript next = Make<NextButtonScript>();
		next.MainCamera = camera.gameObject;
		next.gameObject.SendMessage("MoveCamera");
		// The left pages hide as soon as the move starts, but the right page shows only after the
		// slide.
		Assert.All(camera.leftSideObjects, page => Assert.False(page.active));
		Engine.Run(2.2f);
		// From x 376 the camera must end near 1224, a slide of about 848 units; the band allows it
		// to stop a little short.
		Assert.InRange(camera.transform.position.x, 1220, 1228);
		Assert.True(camera.rightSideObjects[0].active);
		next.gameObject.SendMessage("MoveCamera");
		Assert.False(camera.rightSideObjects[0].active);
		Engine.Run(2.2f);
		// The return slide covers the same 848 units back to 376, and only then do the left pages
		// show again.
		Assert.InRange(camera.transform.position.x, 368, 376);
		Assert.All(camera.leftSideObjects, page => Assert.True(page.active));
	}

	static UI_Level_Buttons LevelButton(string level)
	{
		UI_Level_Buttons button = Make<UI_Level_Buttons>();
		// The material gives the button somewhere to put UnlockedTexture.
		button.gameObject.AddComponent<Renderer>().material = new Material();
		button.UnlockedTexture = new Texture();
		button.LevelToLoad = level;
		return button;
	}

	[Fact]
	public void Level_button_opens_and_shows_only_an_unlocked_level_but_menus_always_open()
	{
		// Level4 is unlocked by its key; Level5 has no key, and LVL menu must load without one.
		PlayerPrefs.SetInt("Level4", 1);
		UI_Level_Buttons unlocked = LevelButton("Level4"), locked = LevelButton("Level5"), menu = LevelButton("LVL menu");
		Engine.Frame();
		// After one frame, only the unlocked button shows its texture.
		Assert.Same(unlocked.UnlockedTexture, unlocked.GetComponent<Renderer>().material.mainTexture);
		Assert.Null(locked.GetComponent<Renderer>().material.mainTexture);
		locked.gameObject.SendMessage("LoadLevel");
		Assert.Null(Application.loadedLevelName);
		Assert.Equal(1, Printed("log: cant be loaded"));
		unlocked.gameObject.SendMessage("LoadLevel");
		Assert.Equal("Level4", Application.loadedLevelName);
		menu.gameObject.SendMessage("LoadLevel");
		Assert.Equal("LVL menu", Application.loadedLevelName);
	}

	[Fact]
	public void Screen_never_sleeps_and_keeps_to_landscape_once_started()
	{
		Make<ScreenOriSL>();
		Engine.Frame();
		// The stub Screen starts at -2 with every autorotate flag on, so each value checked here
		// must be set by ScreenOriSL's Start.
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal(ScreenOrientation.Landscape, Screen.orientation);
		Assert.True(Screen.autorotateToLandscapeLeft && Screen.autorotateToLandscapeRight);
		Assert.False(Screen.autorotateToPortrait || Screen.autorotateToPortraitUpsideDown);
	}

	[Fact]
	public void Tutorial_steps_forward_on_each_next_and_hides_its_panel_at_the_end()
	{
		TutorialText text = Make<TutorialText>(name: "TutorialPanel");
		text.showTutorial = true;
		// StepsAmount 1 with steps 0 and 1: the first frame shows step 0, one Next moves to step
		// 1, and the Next after the last step hides the panel.
		text.StepsAmount = 1;
		// The panel is the text's own object, so hiding the panel deactivates TutorialText itself.
		text.TutorialPanel = text.gameObject;
		text.TutorialObjects = new[] { new GameObject("Step0") { active = false }, new GameObject("Step1") { active = false } };
		TutorialNextButton next = Make<TutorialNextButton>();
		next.TutorialPanel = text.gameObject;
		Engine.Frame();
		Assert.True(text.TutorialObjects[0].active);
		next.gameObject.SendMessage("NextTutorial");
		Engine.Frame();
		Assert.False(text.TutorialObjects[0].active);
		Assert.True(text.TutorialObjects[1].active);
		next.gameObject.SendMessage("NextTutorial");
		Engine.Frame();
		Assert.False(text.gameObject.active);
	}

	[Fact]
	public void Menu_ball_loads_the_menu_once_its_soul_is_gone()
	{
		Menu_BallDeath watcher = Make<Menu_BallDeath>();
		watcher.Soul = new GameObject("Soul");
		Engine.Frame();
		// A frame with the soul present loads nothing.
		Assert.Null(Application.loadedLevelName);
		Object.Destroy(watcher.Soul);
		Engine.Frame();
		Assert.Equal("mainMenu02", Application.loadedLevelName);
	}

	[Fact]
	public void Menu_smash_sounds_for_moving_obstacles_five_times_at_most()
	{
		MenuFallingScript falling = Make<MenuFallingScript>();
		falling.Smash = Clip("Smash");
		Hit(falling, Make<Collider2D>("Wall"));
		for (int hit = 0; hit < 6; hit++) Hit(falling, Make<Collider2D>("MovingObstacles"));
		// The Wall contact gives no sound, and six moving-obstacle contacts give only five.
		Assert.Equal(5, Printed("sound: Smash"));
	}

	[Fact]
	public void Menu_item_loads_its_level_on_a_tap()
	{
		MenuTapToLoadLevel item = Make<MenuTapToLoadLevel>();
		item.levelToLoad = "LVL menu";
		Tap(item);
		Assert.Equal("LVL menu", Application.loadedLevelName);
	}

	[Fact]
	public void Link_opens_its_address_on_a_tap()
	{
		Links link = Make<Links>();
		link.AdressUrl = "https://example.org/game";
		Tap(link);
		// OpenURL prints the address after "open url: ", which Printed counts.
		Assert.Equal(1, Printed("open url: https://example.org/game"));
	}

	[Fact]
	public void Skip_saves_the_time_unlocks_and_loads_its_level()
	{
		Skip_button skip = Make<Skip_button>();
		skip.levelToLoad = "Level7";
		Tap(skip);
		// Only the presence of Day and Hour is checked, not their values.
		Assert.True(PlayerPrefs.HasKey("Day") && PlayerPrefs.HasKey("Hour"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level7"));
		Assert.Equal("Level7", Application.loadedLevelName);
	}

	[Fact]
	public void Save_cleaner_locks_levels_43_and_40_on_start()
	{
		PlayerPrefs.SetInt("43", 1);
		PlayerPrefs.SetInt("40", 1);
		Make<SaveCleaner>();
		Engine.Frame();
		// GetInt gives 0 for a key holding 0, a missing key or a non-int value, so a sum of 0
		// means neither level reads as unlocked.
		Assert.Equal(0, PlayerPrefs.GetInt("43") + PlayerPrefs.GetInt("40"));
	}

	[Fact]
	public void Back_key_loads_its_level_on_android_only()
	{
		BackBTNScript back = Make<BackBTNScript>();
		back.levelToLoad = "mainMenu02";
		Input.heldKeys.Add(KeyCode.Escape);
		Engine.Frame();
		// The platform after Reset is LinuxPlayer, the enum default, so the held Escape does
		// nothing there.
		Assert.Null(Application.loadedLevelName);
		Application.platform = RuntimePlatform.Android;
		Engine.Frame();
		Assert.Equal("mainMenu02", Application.loadedLevelName);
	}

	[Fact]
	public void Delayed_load_waits_a_second()
	{
		TimeLoadLevel loader = Make<TimeLoadLevel>();
		loader.gameObject.SendMessage("loadLevel", "x");
		Engine.Run(0.9f);
		Assert.Null(Application.loadedLevelName);
		Engine.Run(0.2f);
		// 0.9 s is 45 frames and 0.2 s another 10, so the load falls between 0.9 s and 1.1 s.
		Assert.Equal("x", Application.loadedLevelName);
	}
}
