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
		Assert.All(camera.leftSideObjects, page => Assert.False(page.active));
		Engine.Run(2.2f);
		Assert.InRange(camera.transform.position.x, 1220, 1228);
		Assert.True(camera.rightSideObjects[0].active);
		next.gameObject.SendMessage("MoveCamera");
		Assert.False(camera.rightSideObjects[0].active);
		Engine.Run(2.2f);
		Assert.InRange(camera.transform.position.x, 368, 376);
		Assert.All(camera.leftSideObjects, page => Assert.True(page.active));
	}

	static UI_Level_Buttons LevelButton(string level)
	{
		UI_Level_Buttons button = Make<UI_Level_Buttons>();
		button.gameObject.AddComponent<Renderer>().material = new Material();
		button.UnlockedTexture = new Texture();
		button.LevelToLoad = level;
		return button;
	}

	[Fact]
	public void Level_button_opens_and_shows_only_an_unlocked_level_but_menus_always_open()
	{
		PlayerPrefs.SetInt("Level4", 1);
		UI_Level_Buttons unlocked = LevelButton("Level4"), locked = LevelButton("Level5"), menu = LevelButton("LVL menu");
		Engine.Frame();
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
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal(ScreenOrientation.Landscape, Screen.orientation);
		Assert.True(Screen.autorotateToLandscapeLeft && Screen.autorotateToLandscapeRight);
		Assert.False(Screen.autorotateToPortrait || Screen.autorotateToPortraitUpsideDown);
	}
}
