/*
 * The way into the game: the 29-yuan pack's paid callback and the scene it chooses (the close button's
 * choice is in SaveTests), LoadingScene's track for a new and a returning player behind its 2-second hold, and
 * GameLoading's load of Player.SceneName with its bar.
 */
using UnityEngine;
using Xunit;

public class LoadingTests : GameTest
{
	// The pack offer of MainUI, with the date object holding GameDataManager.
	static Libao29 Offer()
	{
		Libao29 offer = Make<Libao29>();
		offer.date.AddComponent<GameDataManager>();
		return offer;
	}

	static void StartLoadingScene()
	{
		Make<LoadingScene>().progressBar.AddComponent<UISlider>();
	}

	[Fact]
	public void PaidPackGrantsTwelveMissilesTwelveNitrogenAndCar1004ThenANewPlayerGoesToLoadingScene()
	{
		Offer().gameObject.SendMessage("OnJiShu", "true");
		Engine.Step(0.02f);

		Player player = Player.GetInstance();
		Assert.Equal(12, player._Missile);
		Assert.Equal(12, player._Nitrogen);
		Assert.True(player.pCarlock_four);
		Assert.Contains("Umeng pay 29 不知道 item 001 x1 at 29", Log);
		Assert.Equal("LoadingScene", Application.loadedLevelName);
	}

	[Fact]
	public void PaidPackTakesAReturningPlayerToTheGarage()
	{
		Player.GetInstance().XinShouOK();

		Offer().gameObject.SendMessage("OnJiShu", "true");
		Engine.Step(0.02f);

		Assert.Equal("Garage", Application.loadedLevelName);
	}

	[Fact]
	public void PackCallbackOtherThanTrueGrantsNothingAndStays()
	{
		Offer().gameObject.SendMessage("OnJiShu", "false");
		Engine.Step(0.02f);

		Player player = Player.GetInstance();
		Assert.Equal(0, player._Missile);
		Assert.False(player.pCarlock_four);
		Assert.DoesNotContain("Umeng pay", Log);
		Assert.Equal("", Application.loadedLevelName);
	}

	[Fact]
	public void LoadingSceneHoldsTwoSecondsThenLoadsTheTutorialTrackForANewPlayer()
	{
		StartLoadingScene();

		Engine.Run(1.9f);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.2f);

		Assert.Equal("1000", Application.loadedLevelName);
		Assert.True(Player.GetInstance()._Music.isPlaying);
	}

	[Fact]
	public void LoadingSceneLoadsTheStagesTrackForAReturningPlayerAndStopsTheMusic()
	{
		Player player = Player.GetInstance();
		player.XinShouOK();
		player.player_guankaID = "1004_2";

		StartLoadingScene();
		Engine.Run(2.1f);

		Assert.Equal("1004", Application.loadedLevelName);
		Assert.False(player._Music.isPlaying);
	}

	[Fact]
	public void GameLoadingLoadsTheScenePlayerNamesWhileItsBarFollowsTheLoad()
	{
		Player.GetInstance().SceneName = " Lottery ";
		GameLoading loading = Make<GameLoading>();
		UISlider bar = loading.progressBar.AddComponent<UISlider>();

		Engine.Step(0.02f);
		Engine.Step(0.02f);
		Engine.Step(0.02f);
		Assert.Equal(0.2f, bar.value, 4);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Run(0.2f);

		Assert.Equal("Lottery", Application.loadedLevelName);
	}
}
