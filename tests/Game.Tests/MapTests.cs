/*
 * The stage map and a stage's briefing: stars and locks, the page of the furthest open stage, paging by
 * the arrows (HuanYe) and by drag (Move), the stage buttons (ButtonToXinxi), the briefing (DiTuXCInit) and its start
 * (DiTuBreak) through LoadingScene to the track, the award purchase that stage 5 of a map asks for, and the wide-screen
 * layout (InitGuanKa).
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Each test sets Player.GetInstance() state, makes the script with Make and steps Engine so its
/// Start runs. It then reads scales, sprite names, positions, Globe.list_currentIndex and
/// Application.loadedLevelName. Pages lie 1800 apart at y -387, page i at x (i − list_currentIndex)
/// × 1800, so with index 2 ye1 is at -3600 and ye5 at 3600. Tests that cross scenes set
/// Engine.SceneLoaded to make each next scene's script as its level loads.
/// </summary>
public class MapTests : GameTest
{
	// The map after its Start, with the stages up to `furthest` open.
	static historyInit Map(int furthest)
	{
		Player player = Player.GetInstance();
		// The bound is inclusive: Map(12) sets guanka_suo on indexes 0 to 12, thirteen stages, and
		// Map(0) sets it only on the first.
		for (int i = 0; i <= furthest; i++)
			player.player_guanka[i].guanka_suo = true;
		historyInit map = Make<historyInit>();
		Engine.Step(0.02f);
		return map;
	}

	[Fact]
	public void MapShowsStarsAndLocksOnThePageOfTheFurthestOpenStage()
	{
		Player player = Player.GetInstance();
		// Code starts false so that the last assertion shows it is the map's Start that sets it.
		player.Code = false;
		player.player_guanka[0].guanka_level = 3;
		player.player_guanka[12].guanka_level = 2;

		// Index 12 is the thirteenth stage. Level 2 shows xing13_2 but not xing13_3, guankasuo13
		// hides while guankasuo14 shows, and the map opens on page index 2, whose dot prefabhui3
		// (dots count from 1) takes map_dian2.
		historyInit map = Map(12);

		Assert.Equal(Vector3.one, map.xing1_3.transform.localScale);
		Assert.Equal(Vector3.one, map.xing13_2.transform.localScale);
		Assert.Equal(Vector3.zero, map.xing13_3.transform.localScale);
		Assert.Equal(Vector3.zero, map.xing2_1.transform.localScale);
		Assert.Equal(Vector3.zero, map.guankasuo13.transform.localScale);
		Assert.Equal(Vector3.one, map.guankasuo14.transform.localScale);
		Assert.Equal(Vector3.one, map.guankasuo25.transform.localScale);
		Assert.Equal("map_dian2", map.prefabhui3.spriteName);
		Assert.Equal(2, Globe.list_currentIndex);
		Assert.Equal(new Vector3(-3600, -387, 1), map.ye1.transform.localPosition);
		Assert.Equal(new Vector3(0, -387, 1), map.ye3.transform.localPosition);
		Assert.Equal(new Vector3(3600, -387, 1), map.ye5.transform.localPosition);
		Assert.True(player.Code);
	}

	[Fact]
	public void AWideScreenMovesTheStartAndPackButtonsDownAndTheSliderRightByAHundred()
	{
		Screen.width = 1920;
		// The three widgets hang under an object named UI Root scaled 0.002 and start at (200,
		// 100, 0), so after one step the two buttons end 100 lower and the slider 100 further
		// right.
		Transform root = new GameObject("UI Root").transform;
		root.localScale = new Vector3(0.002f, 0.002f, 0.002f);
		InitGuanKa layout = Make<InitGuanKa>();
		UISprite[] widgets = { layout.Button_kaishi, layout.Button_libao, layout._huadongtiao };
		foreach (UISprite widget in widgets) {
			widget.transform.parent = root;
			widget.transform.localPosition = new Vector3(200, 100, 0);
		}

		Engine.Step(0.02f);

		Assert.Equal(new Vector3(200, 0, 0), widgets[0].transform.localPosition);
		Assert.Equal(new Vector3(200, 0, 0), widgets[1].transform.localPosition);
		Assert.Equal(new Vector3(300, 100, 0), widgets[2].transform.localPosition);
	}

	[Fact]
	public void ArrowsTurnOnePageAtATimeAndStopAtTheFirstAndLastPage()
	{
		Map(0);
		HuanYe arrows = Make<HuanYe>();

		// On index 0 OnYouButton leaves the index at 0, and OnZhouButton moves it to 1. After 0.3
		// s of tweening, sprite2 sits at x 0 and sprite1 at -1800.
		arrows.OnYouButton();
		Assert.Equal(0, Globe.list_currentIndex);
		arrows.OnZhouButton();
		Engine.Run(0.3f);
		Assert.Equal(1, Globe.list_currentIndex);
		Assert.Equal("map_dian2", arrows.dian2.spriteName);
		Assert.Equal("map_dian1", arrows.dian1.spriteName);
		Assert.Equal(-1800, arrows.sprite1.transform.localPosition.x);
		Assert.Equal(0, arrows.sprite2.transform.localPosition.x);

		// Four more presses from index 1 would pass the end, but the index stops at 4, the fifth
		// and last page, leaving sprite1 at 4 × -1800 = -7200.
		for (int i = 0; i < 4; i++)
			arrows.OnZhouButton();
		Engine.Run(0.3f);

		Assert.Equal(4, Globe.list_currentIndex);
		Assert.Equal("map_dian2", arrows.dian5.spriteName);
		Assert.Equal(-7200, arrows.sprite1.transform.localPosition.x);
		Assert.Equal(0, arrows.sprite5.transform.localPosition.x);
		Assert.Equal(-387, arrows.sprite5.transform.localPosition.y);
	}

	/// <summary>
	/// From index 2, a first move of -5 turns to 3 and +5 turns to 1, while 0.3 stays on 2 even
	/// though -5 follows it. Both ye1's x and player_TwwePos1 end at -1800 times the index.
	/// </summary>
	[Theory]
	[InlineData(-5f, 0f, 3, -5400)]
	[InlineData(5f, 0f, 1, -1800)]
	[InlineData(0.3f, -5f, 2, -3600)]
	public void DragTurnsAPageTheWayItsFirstMoveGoes(float first, float then, int page, float firstPageX)
	{
		historyInit map = Map(12);
		Move drag = Make<Move>();
		// Move is handed a disabled TweenPosition on ye1 as sprite1; ye1's final x shows where the
		// drag sent the first page.
		drag.sprite1 = map.ye1.gameObject.AddComponent<TweenPosition>();
		drag.sprite1.enabled = false;

		drag.SendMessage("OnPress");
		drag.SendMessage("OnDrag", new Vector2(first, 0));
		drag.SendMessage("OnDrag", new Vector2(then, 0));
		drag.SendMessage("OnPress");
		Engine.Run(0.3f);

		Assert.Equal(page, Globe.list_currentIndex);
		Assert.Equal(firstPageX, Player.GetInstance().player_TwwePos1);
		Assert.Equal(firstPageX, map.ye1.transform.localPosition.x);
	}

	[Fact]
	public void OpenStageLoadsItsBriefingWhoseStartLoadsItsTrackThroughLoadingScene()
	{
		Player player = Player.GetInstance();
		player.XinShouOK();
		// OnButton2_3 is map 2, stage 3, so with five stages a map it needs index (2 − 1) × 5 + 3
		// − 1 = 7 open, the Nownumber asserted below.
		player.player_guanka[7].guanka_suo = true;
		DiTuXCInit briefing = null;
		Engine.SceneLoaded = scene =>
		{
			if (scene == "DiTuXinXi")
				briefing = Make<DiTuXCInit>();
			if (scene == "LoadingScene")
				Make<LoadingScene>().progressBar.AddComponent<UISlider>();
		};

		Make<ButtonToXinxi>().OnButton2_3();
		Engine.Step(0.02f);
		Engine.Step(0.02f);
		Assert.Equal("DiTuXinXi", Application.loadedLevelName);
		Assert.Equal("1002_3", player.player_guankaID);
		Assert.Equal(7, player.Nownumber);
		Assert.Equal("b-3-1", briefing.mubiao_1.spriteName);
		Assert.Equal("b-3-3", briefing.mubiao_3.spriteName);
		Assert.Equal("dajueshi_1_2", briefing.ditu.spriteName);
		Assert.Equal("dajueshi_1_2_a", briefing.ditu_miaoshu.spriteName);
		Assert.Equal("x3", briefing.miaoshu.spriteName);
		Assert.Equal(Vector3.one, briefing.bianqiang.transform.localScale);
		Assert.Equal(Vector3.zero, briefing.jishuyouxi.transform.localScale);

		Make<DiTuBreak>().GoGame();
		// GoGame waits between 0.9 and 1.1 s before LoadingScene. After its 2-second hold the
		// track is the part of player_guankaID before the underscore, so 1002_3 gives 1002, and
		// Tzs_and_Phb stays 0.
		Engine.Run(0.9f);
		Assert.Equal("DiTuXinXi", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Engine.Run(2.1f);

		Assert.Equal("1002", Application.loadedLevelName);
		Assert.Equal(0, player.Tzs_and_Phb);
	}

	[Fact]
	public void LockedStageButtonDoesNothing()
	{
		Make<ButtonToXinxi>().OnButton2_3();
		Engine.Step(0.02f);

		Assert.Equal("", Application.loadedLevelName);
		Assert.Null(Player.GetInstance().player_guankaID);
	}

	[Fact]
	public void StageFiveOfAMapAsksForItsAwardPurchaseOnceItHasBeenStarted()
	{
		Player player = Player.GetInstance();
		player.player_guanka[9].guanka_suo = true;
		DiTuXCInit briefing = null;
		// The lambda sets briefing to null on any other scene, so only the DiTuXinXi load leaves
		// it set, and LoadingScene gets no script here.
		Engine.SceneLoaded = scene => briefing = scene == "DiTuXinXi" ? Make<DiTuXCInit>() : null;

		Make<ButtonToXinxi>().OnButton2_5();
		Engine.Step(0.02f);
		Engine.Step(0.02f);
		Assert.Equal("DiTuXinXi", Application.loadedLevelName);
		Assert.Equal(Vector3.zero, briefing.mubiao_1.transform.localScale);
		Assert.Equal(Vector3.zero, briefing.xing3.transform.localScale);
		Make<DiTuBreak>().GoGame();
		Engine.Run(1.1f);
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Assert.Equal(1, player.award_2);

		// With award_2 at 1, pressing OnButton2_5 again loads nothing. Instead award becomes 2,
		// the panel parked at y 8000 comes to the origin, its button shows lijiqianggou, and
		// LoadingScene stays loaded.
		ButtonToXinxi stages = Make<ButtonToXinxi>();
		stages.panel.transform.localPosition = new Vector3(0, 8000, 0);
		stages.OnButton2_5();
		Engine.Step(0.02f);

		Assert.Equal(2, player.award);
		Assert.Equal(Vector3.zero, stages.panel.transform.localPosition);
		Assert.Equal("lijiqianggou", stages.sprite.normalSprite);
		Assert.Equal("LoadingScene", Application.loadedLevelName);
	}
}
