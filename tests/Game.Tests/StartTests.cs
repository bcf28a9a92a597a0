/*
 * The first scene's objects and the plain scene buttons: Umeng started with the activity's channel id, the frame rate
 * and sleep settings, the SDK object kept across scenes, a LoadLevel button, and the activity's "more" page.
 */
using System;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void FirstSceneStartsUmengWithTheChannelIdAndSetsTheFrameRate()
	{
		Environment.SetEnvironmentVariable("CHANNEL_ID", "37");
		try
		{
			Make<HTTP_POST>();
			Config config = Make<Config>();
			config._frameRate = 45;
			SDK sdk = Make<SDK>();
			Engine.Step(0.02f);

			Assert.Contains("Umeng start YOUR_UMENG_APP_KEY channel 37", Log);
			Assert.Equal(45, Application.targetFrameRate);
			Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);

			Application.LoadLevel("Garage");
			Engine.Step(0.02f);
			Assert.True(sdk != null);
			Assert.True(config == null);
		}
		finally
		{
			Environment.SetEnvironmentVariable("CHANNEL_ID", null);
		}
	}

	[Fact]
	public void SceneButtonLoadsItsLevelAtTheEndOfTheFrame()
	{
		string built = null;
		Engine.SceneLoaded = name => built = name;
		GoMainUi button = Make<GoMainUi>();

		button.GoMainUI();
		Assert.Equal("", Application.loadedLevelName);
		Engine.Step(0.02f);

		Assert.Equal("Garage", Application.loadedLevelName);
		Assert.Equal("Garage", built);
		Assert.True(button == null);
	}

	[Fact]
	public void MoreGamesButtonReachesTheActivity()
	{
		Make<DianXinTest>().DianXin();

		Assert.Contains("Android more", Log);
	}
}
