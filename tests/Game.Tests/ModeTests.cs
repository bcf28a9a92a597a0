/*
 * The modes beside the story map: mode select by stars, the challenge screen's rivals, the challenge
 * entry by gold or car 1006 (its billing report is in NetworkTests), the leaderboard and its entry, and the lottery:
 * the five-card draw with its roll bands, the ten-draw and the way out.
 */
using System;
using UnityEngine;
using Xunit;
using Random = UnityEngine.Random;

/// <summary>
/// Each test builds Player state through its own calls (guanka_level, SetPlayerCarId, Car_level,
/// AddGold, SetCarBool), makes one screen's script and presses its handler. It then checks Player
/// fields, labels, scales, positions and the loaded level. Where the code rolls dice, Random.seed
/// is set to a seed SeedWhere finds by replaying the same rolls on System.Random, so a test can ask
/// for an exact roll or sequence. Race entries have LoadingScene up by 3.1 s and set Tzs_and_Phb to
/// 1 for the challenge and 2 for the leaderboard.
/// </summary>
public class ModeTests : GameTest
{
	// A seed with which the stand-in's Random (seeded as Unity's Random.seed is) makes the rolls `wanted` accepts.
	static int SeedWhere(Func<System.Random, bool> wanted)
	{
		// Seeds are tried from 0 upward with no bound, so the predicate must replay exactly the
		// calls the code makes, in the same order and range. Next's upper bound is exclusive, so
		// Next(1, 10000) gives 1 to 9999.
		int seed = 0;
		while (!wanted(new System.Random(seed)))
			seed++;
		return seed;
	}

	[Theory]
	[InlineData(2, 1, 1, 1)]
	[InlineData(3, 0, 1, 1)]
	[InlineData(6, 0, 0, 1)]
	[InlineData(75, 0, 0, 0)]
	public void ModesOpenAtThreeSixAndSeventyFiveStars(int stars, int mode2, int mode3, int mode4)
	{
		Player player = Player.GetInstance();
		// Stars go three to a stage: 2 gives stage 0 level 2, 7 would give levels 3, 3, 1, and 75
		// fills stages 0 to 24 at 3.
		for (int i = 0, left = stars; left > 0; i++, left -= 3)
			player.player_guanka[i].guanka_level = Math.Min(3, left);
		XuanZheMoShiInit modes = Make<XuanZheMoShiInit>();
		Engine.Step(0.02f);

		// A scale of one leaves a moshizhegai shown. With 2 stars all three show, 3 stars hide
		// moshizhegai2, 6 also hide moshizhegai3, and 75 hide all of them.
		Assert.Equal(Vector3.one * mode2, modes.moshizhegai2.transform.localScale);
		Assert.Equal(Vector3.one * mode3, modes.moshizhegai3.transform.localScale);
		Assert.Equal(Vector3.one * mode4, modes.moshizhegai4.transform.localScale);
		Assert.Equal(stars.ToString(), modes.xing_num.text);
	}

	[Fact]
	public void ChallengeScreenBuildsFourRivalsFromThePlayersCar()
	{
		int[] bases = { 230, 260, 290, 310, 330, 340 };
		string[] sprites = { "tiaozhan_D", "tiaozhan_C", "tiaozhan_B", "tiaozhan_A", "tiaozhan_S", "tiaozhan_S2" };
		Player player = Player.GetInstance();
		// Car 1003 gets Car_level three times with 2 and once with 1. Level1 then reads 2, and its
		// sprite tiaozhan_B is entry 1003 − 1001 = 2 of the tables above.
		player.SetPlayerCarId(1003);
		for (int i = 0; i < 3; i++)
			player.Car_level(1003, 2);
		player.Car_level(1003, 1);
		PlayerChallengeInIt screen = Make<PlayerChallengeInIt>();
		Engine.Step(0.02f);

		Assert.False(player.Code);
		Assert.Equal("2", screen.Level1.text);
		Assert.Equal("tiaozhan_B", screen.sprite_car1.spriteName);
		Assert.Equal("tiaozhan_h5", screen.sprite_car1_name.spriteName);
		Assert.Equal(4, player.PlayerChallenge_CarArray.Count);
		UILabel[] names = { screen.player_name2, screen.player_name3, screen.player_name4, screen.player_name5 };
		UILabel[] levels = { screen.Level2, screen.Level3, screen.Level4, screen.Level5 };
		UISprite[] cars = { screen.sprite_car2, screen.sprite_car3, screen.sprite_car4, screen.sprite_car5 };
		for (int i = 0; i < 4; i++)
		{
			PlayerChallenges rival = (PlayerChallenges)player.PlayerChallenge_CarArray[i];
			int level = int.Parse(levels[i].text);
			Assert.Equal(names[i].text, rival.PlayerName);
			Assert.Equal(4, rival.PlayerName.Length);
			Assert.InRange(rival.PlayerID, 1002, 1004);
			Assert.Equal(sprites[rival.PlayerID - 1001], cars[i].spriteName);
			// Rival values derive from car and level: a 1004 rival has PlayerMaxjiasu 310 + 12 =
			// 322, and one at level 5 has PlayerJiasu 5 × 0.002 + 0.15 = 0.16.
			Assert.Equal(bases[rival.PlayerID - 1001] + 4 * 3, rival.PlayerMaxjiasu);
			Assert.InRange(level, 1, 2 + 9);
			Assert.Equal(level * 0.002f + 0.15f, rival.PlayerJiasu);
			Assert.Equal(3, rival.PlayerDanqiTime);
			Assert.Equal(3, rival.PlayerDaodanTime);
		}

		Assert.Equal(Vector3.zero, screen.Button_bai.transform.localScale);
		Engine.Run(38);
		Assert.Equal(Vector3.one, screen.Button_bai.transform.localScale);
		Assert.Equal(Vector3.zero, screen.Button_hei.transform.localScale);
		Assert.Equal(new Vector3(0, -324, 1), screen.sprite5.transform.localPosition);
	}

	[Fact]
	public void ChallengeEntryCosts500GoldThenARandomTrackLoadsThroughLoadingScene()
	{
		Player player = Player.GetInstance();
		player.XinShouOK();
		player.AddGold(500);
		Engine.SceneLoaded = scene =>
		{
			if (scene == "LoadingScene")
				Make<LoadingScene>().progressBar.AddComponent<UISlider>();
		};
		OnChaoRen entry = Make<OnChaoRen>();
		entry.panel.transform.localPosition = new Vector3(0, 8000, 0);

		// OngO takes the 500 at once, brings panel to the origin and sets kdd at y 8000, a place
		// the test never gave it. The track loaded after LoadingScene's hold is one of 1001 to
		// 1005 and matches player_guankaID.
		entry.OngO();
		Assert.Equal(0, player._gold);
		Assert.Equal(Vector3.zero, entry.panel.transform.localPosition);
		Assert.Equal(new Vector3(0, 8000, 0), entry.kdd.transform.localPosition);
		Engine.Run(3.1f);
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Engine.Run(2.1f);

		Assert.Matches("^100[1-5]$", Application.loadedLevelName);
		Assert.Equal(player.player_guankaID, Application.loadedLevelName);
		Assert.Equal(1, player.Tzs_and_Phb);
	}

	[Fact]
	public void ChallengeEntryWith499GoldOpensRechargeAndStays()
	{
		Player player = Player.GetInstance();
		player.AddGold(499);
		OnChaoRen entry = Make<OnChaoRen>();
		entry.chongzhi.transform.localPosition = new Vector3(0, 8000, 0);

		entry.OngO();
		Engine.Run(3.1f);

		Assert.Equal(499, player._gold);
		Assert.Equal(Vector3.zero, entry.chongzhi.transform.localPosition);
		Assert.Equal("", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(false, 300000, 0, 1006)]
	[InlineData(true, 1000, 1000, 1001)]
	public void ChallengeCar1006IsBoughtFor300000GoldOrEntersFreeWhenOwned(bool owned, int gold, int left, int car)
	{
		Player player = Player.GetInstance();
		// Unowned, car 1006 costs all 300000 gold and becomes the player's Id; owned, the 1000
		// gold stays and Id reads 1001. Both paths leave pCarlock_six set and log no Android
		// order.
		if (owned)
			player.SetCarBool(1006);
		player.AddGold(gold);

		Make<GoTiaoZhan>().Tiaozhan();
		Assert.Equal(left, player._gold);
		Assert.True(player.pCarlock_six);
		Assert.Equal(car, player.Id);
		Engine.Run(3.1f);

		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Assert.Matches("^100[1-5]$", player.player_guankaID);
		Assert.Equal(1, player.Tzs_and_Phb);
		Assert.DoesNotContain("Android order", Log);
	}

	[Fact]
	public void LeaderboardShowsSevenNamesAndTimesAndThePlayersRankAndTime()
	{
		Player player = Player.GetInstance();
		player.SavePlayerName("车神");
		// 83.5 s shows as 01:23:50 (minutes, seconds and hundredths) and ranks 4 among board times
		// that run from 75 s on the first row to 99 s on the seventh.
		player.SetPHB_Player_Time(83.5f);
		PHB_Init board = Make<PHB_Init>();
		Engine.Step(0.02f);

		Assert.Equal(player.PHB_name_1, board.PHB_name1.text);
		Assert.Equal(player.PHB_name_7, board.PHB_name7.text);
		Assert.Equal(4, board.PHB_name4.text.Length);
		Assert.Equal("01:15:00", board.PHB_Time1.text);
		Assert.Equal("01:39:00", board.PHB_Time7.text);
		Assert.Equal("4", board.player_paiming.text);
		Assert.Equal("01:23:50", board.player_time.text);
		Assert.Equal("车神", board.player_name.text);
		Assert.Equal("1", board.mianfei_num.text);
	}

	[Fact]
	public void LeaderboardWithoutARaceLeavesThePlayersRowBlank()
	{
		PHB_Init board = Make<PHB_Init>();
		Engine.Step(0.02f);

		Assert.Equal(" ", board.player_paiming.text);
		Assert.Equal(" ", board.player_time.text);
		Assert.Equal(" ", board.player_name.text);
	}

	[Fact]
	public void LeaderboardRaceUsesTheFreeEntryThenLoadsTheBoardsTrackAndAsksPaymentWhenNoneIsLeft()
	{
		Player player = Player.GetInstance();
		GoTiaoZhan entry = Make<GoTiaoZhan>();
		entry.fufei.transform.localPosition = new Vector3(0, 8000, 0);

		// The first Tiaozhan2 spends the free entry, leaving Lottery_num 0 and fufei where it was.
		// The second has none left and brings fufei to the origin, and by 3.1 s LoadingScene is up
		// for track 1001.
		entry.Tiaozhan2();
		Assert.Equal(0, player.Lottery_num);
		Assert.Equal(new Vector3(0, 8000, 0), entry.fufei.transform.localPosition);
		entry.Tiaozhan2();
		Assert.Equal(Vector3.zero, entry.fufei.transform.localPosition);
		Engine.Run(3.1f);

		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Assert.Equal("1001", player.player_guankaID);
		Assert.Equal(2, player.Tzs_and_Phb);
	}

	[Fact]
	public void CardFlipCreditsItsPrizeShowsTheOthersAndOpensTheWayOutAfterTwoSeconds()
	{
		Player player = Player.GetInstance();
		Fanpan cards = Make<Fanpan>();
		tiaozhuan exit = Make<tiaozhuan>();
		// Pressed before any card is turned, the way out loads nothing. Pressed again once
		// LotteryFanPai is set, it loads Garage and sets MeiCi.
		exit.OnChouJiangBreak();
		Random.seed = SeedWhere(r => r.Next(1, 10000) == 201);

		// Roll 201 gives card 3 face 10 and 500 gold, and OnFanpan4 straight after adds nothing.
		// The other four cards show the remaining prizes, so all five faces are distinct.
		cards.OnFanpan3();
		cards.OnFanpan4();
		Assert.Equal(500, player._gold);
		Assert.Equal("500", cards.gold.text);
		Assert.Equal("10", cards.biaozhi3.spriteName);
		Assert.Equal(Vector3.zero, cards.button3.transform.localScale);
		Assert.Equal(Vector3.one, cards.button4.transform.localScale);
		string[] faces = { cards.biaozhi1.spriteName, cards.biaozhi2.spriteName, cards.biaozhi3.spriteName,
			cards.biaozhi4.spriteName, cards.biaozhi5.spriteName };
		Array.Sort(faces, StringComparer.Ordinal);
		Assert.Equal(new[] { "10", "12", "14", "luck_3", "luck_7" }, faces);
		Engine.Step(0.02f);
		Assert.Equal("", Application.loadedLevelName);

		Engine.Run(2);
		Assert.Equal(Vector3.zero, cards.button4.transform.localScale);
		Assert.True(player.LotteryFanPai);
		exit.OnChouJiangBreak();
		Engine.Step(0.02f);

		Assert.Equal("Garage", Application.loadedLevelName);
		Assert.True(player.MeiCi);
	}

	[Theory]
	[InlineData(20, "luck_3", 0, 0)]
	[InlineData(50, "luck_7", 0, 1)]
	[InlineData(100, "14", 8888, 0)]
	[InlineData(200, "12", 3000, 0)]
	public void CardDrawCreditsThePrizeOfTheBandItsRollFallsIn(int roll, string face, int gold, int nitrogen)
	{
		Player player = Player.GetInstance();
		Fanpan cards = Make<Fanpan>();
		// Rolls 200 and 201 fall in different bands, 3000 gold against the 500 of the test above,
		// so a band edge lies between them. Of these rolls only 20, with luck_3, sets
		// pCarlock_four.
		Random.seed = SeedWhere(r => r.Next(1, 10000) == roll);

		cards.OnFanpan1();

		Assert.Equal(face, cards.biaozhi1.spriteName);
		Assert.Equal(gold, player._gold);
		Assert.Equal(nitrogen, player._Nitrogen);
		Assert.Equal(face == "luck_3", player.pCarlock_four);
	}

	[Fact]
	public void TenDrawsCost50000GoldAndCreditWhatTheyShow()
	{
		Player player = Player.GetInstance();
		player.AddGold(50000);
		ShiLianChou draw = Make<ShiLianChou>();
		draw.this_shilian.transform.localPosition = new Vector3(0, 4000, 0);
		// The seed must give ten rolls of 1 to 1199 with exactly one at 10 or below, and that one
		// must be 1 or 2. Such a roll puts luck_3 in the first car slot at scale 0.7 and sets
		// pCarlock_four, while the second slot and NoCar stay hidden.
		Random.seed = SeedWhere(r =>
		{
			int cars = 0, car = 0;
			for (int i = 0; i < 10; i++)
			{
				int roll = r.Next(1, 1200);
				if (roll <= 10)
				{
					cars++;
					car = roll;
				}
			}
			return cars == 1 && car <= 2;
		});

		draw.TenEven();

		// player_gold reads 0, the balance just after paying 50000, while gold_num, label_daodan
		// and label_danqi carry the credited totals. close refreshes player_gold and parks
		// this_shilian back at y 4000.
		Assert.Equal("0", draw.player_gold.text);
		Assert.Equal(int.Parse(draw.gold_num.text), player._gold);
		Assert.Equal(int.Parse(draw.label_daodan.text), player._Missile);
		Assert.Equal(int.Parse(draw.label_danqi.text), player._Nitrogen);
		Assert.Equal("luck_3", draw.sprite_car1.spriteName);
		Assert.True(player.pCarlock_four);
		Assert.Equal(Vector3.one * 0.7f, draw.sprite_car1.transform.localScale);
		Assert.Equal(Vector3.zero, draw.sprite_car2.transform.localScale);
		Assert.Equal(Vector3.zero, draw.NoCar.transform.localScale);
		Engine.Run(0.5f);
		Assert.Equal(Vector3.zero, draw.this_shilian.transform.localPosition);
		draw.close();

		Assert.Equal(new Vector3(0, 4000, 0), draw.this_shilian.transform.localPosition);
		Assert.Equal(player._gold.ToString(), draw.player_gold.text);
	}

	[Fact]
	public void TenDrawsWith49999GoldOfferGoldAndDrawNothingWhenPricesAreShown()
	{
		// With ZS_Show sent Isshow "true" and gold one short of 50000, the draw takes nothing,
		// brings Buy_gold to the origin, sets button_sprite to lingquanniuAYX and logs no Android
		// order.
		Make<ZS_Show>().SendMessage("Isshow", "true");
		Player player = Player.GetInstance();
		player.AddGold(49999);
		ShiLianChou draw = Make<ShiLianChou>();
		draw.Buy_gold.transform.localPosition = new Vector3(0, 8000, 0);

		draw.TenEven();

		Assert.Equal(49999, player._gold);
		Assert.Equal(0, player._Missile + player._Nitrogen);
		Assert.Equal(Vector3.zero, draw.Buy_gold.transform.localPosition);
		Assert.Equal("lingquanniuAYX", draw.button_sprite.normalSprite);
		Assert.DoesNotContain("Android order", Log);
	}
}
