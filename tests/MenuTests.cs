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
