using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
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
