/*
 * The garage screens: the hub header, car browsing, buying a car with gold, the upgrade screens, the player name,
 * the music settings, the item shop and the panel and scene buttons,
 * then the rules they rest on: the upgrade steps and costs, the refusals, the skins the native flags pick.
 */
using System;
using UnityEngine;
using Xunit;

public class GarageTests : GameTest
{
	// Where a scene keeps a panel until a button brings it in.
	static readonly Vector3 Away = new Vector3(0, 9999, 0);

	static GenghuanCar Picker()
	{
		// GameDataManager is added beside the picker, and the engine steps once before any test
		// presses a button.
		GenghuanCar picker = Make<GenghuanCar>();
		picker.gameObject.AddComponent<GameDataManager>();
		Engine.Step(0.02f);
		return picker;
	}

	/// <summary>
	/// Selects a car and adds gold, so an upgrade or purchase can be checked against an exact
	/// balance.
	/// </summary>
	static Player CarWithGold(int carId, int gold)
	{
		Player player = Player.GetInstance();
		player.SetPlayerCarId(carId);
		player.AddGold(gold);
		return player;
	}

	[Fact]
	public void HubHeaderShowsTheCountsAndNamesANewPlayer()
	{
		Player player = CarWithGold(1001, 1234);
		player.SetItemNum(1, 3);
		player.SetItemNum(2, 4);
		// SetHB makes the hub's red packet count read "1".
		player.SetHB();
		InitUI hub = Make<InitUI>();
		Engine.Step(0.02f);

		Assert.Equal("1234", hub._goldNumber.text);
		Assert.Equal("1", hub.Hb_number.text);
		Assert.Equal("3", hub._daodan.text);
		Assert.Equal("4", hub._danqi.text);
		// A new player gets a generated four-character name whose first character comes from
		// AiName1, and the hub shows that name.
		Assert.Equal(4, player.player_name.Length);
		Assert.Contains(player.player_name.Substring(0, 1), player.AiName1);
		Assert.Equal(player.player_name, hub.playername.text);
		Assert.Equal("lijiqianggou", hub.gold1.normalSprite);
		Assert.Equal("kaishi_goumai", hub.button.normalSprite);
		Assert.False(hub.Gobject.activeSelf);
		Assert.Equal(new Vector3(0, 10000, 0), hub.DaoJu.transform.localPosition);
		Assert.Equal(Vector3.one, hub.Number.transform.localScale);
	}

	[Fact]
	public void HubTickerAnnouncesARandomWinnerEveryTwentySeconds()
	{
		InitUI hub = Make<InitUI>();
		// The ticker first fires at 20 s. It announces one of four gold amounts with a
		// four-character name and moves pos2 to x 248.
		Engine.Run(20.1f);

		Assert.Contains(hub.gold_label.text, new[] { "30", "50", "100", "200" });
		Assert.Equal(4, hub.player_name.text.Length);
		Assert.Equal(new Vector3(248, 0, 0), hub.pos2.transform.localPosition);
		// 15 s later, pos has slid to x -800.
		Engine.Run(15.1f);
		Assert.Equal(-800, hub.pos.transform.localPosition.x);

		// pos2 is reset and 5 more seconds run, 40 s in total. The second announcement moves pos2
		// back to x 248, which proves the twenty-second repeat.
		hub.pos2.transform.localPosition = Vector3.zero;
		Engine.Run(5f);
		Assert.Equal(new Vector3(248, 0, 0), hub.pos2.transform.localPosition);
	}

	[Fact]
	public void HubSkinsFollowTheNativeFlagsAndKeepAGivenName()
	{
		// IsBuy "0", Isshow "false" and IsTsshow "true" select the alternate skins. A saved name
		// is kept instead of a generated one.
		Make<ZS_IsBuy>().IsBuy("0");
		Make<ZS_Show>().Isshow("false");
		Make<Retard>().IsTsshow("true");
		Player.GetInstance().SavePlayerName("阿明");
		InitUI hub = Make<InitUI>();
		Engine.Step(0.02f);

		Assert.Equal("lingquanniuAYX", hub.button.normalSprite);
		Assert.Equal("lingquanniuAYX", hub.KDD_button.normalSprite);
		Assert.Equal("qian_1_1", hub.sprite1.spriteName);
		Assert.Equal("libao_6_1", hub.libao_6.spriteName);
		Assert.Equal(Vector3.zero, hub.tishi_29.transform.localScale);
		Assert.True(hub.Gobject.activeSelf);
		Assert.Equal("阿明", hub.playername.text);
	}

	[Fact]
	public void BrowsingCyclesTheCarsWrappingAtBothEnds()
	{
		GenghuanCar picker = Picker();
		Player player = Player.GetInstance();

		// After OnYouButton the picker shows car 1006: price 300000, locked, car 6 moved in, car 1
		// parked at y 200, and a top-speed bar of 340/700.
		picker.OnYouButton();
		Engine.Run(0.3f);
		Assert.Equal(1006, player.Id);
		Assert.Equal("logo_falali", picker._biaoti.spriteName);
		Assert.Equal("300000", picker._gold.text);
		Assert.Equal(Vector3.one, picker._suo.transform.localScale);
		Assert.Equal(Vector3.one, picker._GoumaiCar.transform.localScale);
		Assert.Equal(new Vector3(0.5f, 0.224f, 1.05f), picker.Car_6.localPosition);
		Assert.Equal(new Vector3(0, 200, 0), picker.Car_1.localPosition);
		Assert.Equal(340 / 700f, picker._tiao2Scale.transform.localScale.x, 4);

		// OnZhuoButton from 1006 wraps to 1001, whose lock is hidden.
		picker.OnZhuoButton();
		Assert.Equal(1001, player.Id);
		Assert.Equal("logo_TT", picker._biaoti.spriteName);
		Assert.Equal(Vector3.zero, picker._suo.transform.localScale);
	}

	[Fact]
	public void BuyingCar1006WithItsPriceUnlocksItOnTheSpot()
	{
		// Exactly 300000 gold buys car 1006, leaving "0". The lock is hidden and the upgrade
		// buttons swap from No_gaizhuang to Ok_gaizhuang.
		Player player = CarWithGold(1006, 300000);
		OnBuyOneCars shop = Make<OnBuyOneCars>();

		shop.OnBuyOneCar();

		Assert.True(player.pCarlock_six);
		Assert.Equal("0", shop.gold.text);
		Assert.Equal(Vector3.zero, shop._suo.transform.localScale);
		Assert.Equal(Vector3.one, shop._xuanzeditu.transform.localScale);
		Assert.Equal(Vector3.one, shop.Ok_gaizhuang.transform.localScale);
		Assert.Equal(Vector3.zero, shop.No_gaizhuang.transform.localScale);
	}

	[Fact]
	public void ARefusedCarOpensRechargeInTheIsBuySkinAndClosingResumes()
	{
		// With 179999 gold the purchase of car 1004 is refused. Under IsBuy "1" the recharge panel
		// opens with the libao_goumai skin.
		Player player = CarWithGold(1004, 179999);
		Make<ZS_IsBuy>().IsBuy("1");
		OnBuyOneCars shop = Make<OnBuyOneCars>();
		shop.pOneCar.transform.localPosition = Away;

		shop.OnBuyOneCar();
		Assert.False(player.pCarlock_four);
		Assert.Equal("libao_goumai", shop.sprite.normalSprite);
		Assert.Equal(Vector3.zero, shop.pOneCar.transform.localPosition);

		// Time is frozen so that closing the panel is seen to resume it while parking the panel at
		// y 10000.
		Time.timeScale = 0;
		shop.OnCloseOneCar();
		Assert.Equal(new Vector3(0, 10000, 0), shop.pOneCar.transform.localPosition);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void MissileUpgradeAtLevelThreeOfCar1006Costs9000()
	{
		// Car 1006 costs 3000 per level. Level 3 costs 9000 and leaves 0 gold, and the next label
		// shows 12000 for level 4. The new nDaoDanTime of 0.29 and the bar width of 0.71 add up to
		// one.
		Player player = CarWithGold(1006, 9000);
		player._Car6.nItemLevel_daodan = 3;
		Daodan screen = Make<Daodan>();

		screen.OnDaodan();
		Engine.Run(0.3f);

		Assert.Equal(0, player._gold);
		Assert.Equal("0", screen.gold.text);
		Assert.Equal(4, player._Car6.nItemLevel_daodan);
		Assert.Equal(0.29f, player._Car6.nDaoDanTime, 4);
		Assert.Equal("4", screen.LV_4.text);
		Assert.Equal("12000", screen.daodan_gold.text);
		Assert.Equal(0.71f, screen._tiao4Scale.transform.localScale.x, 4);
	}

	[Fact]
	public void EachUpgradeButtonRaisesItsOwnItemOneStep()
	{
		// Car 1001 costs 500 per level. Three level-1 upgrades at 500 each use up all 1500 gold,
		// so the last screen shows "0". After the first upgrade, the next level's cost reads 1000.
		Player player = CarWithGold(1001, 1500);

		JiaSuDu speedUp = Make<JiaSuDu>();
		speedUp.OnJiaSuDu();
		Assert.Equal(0.152f, player._Car1.nJiasu, 4);
		Assert.Equal("2", speedUp.LV_1.text);
		Assert.Equal("1000", speedUp.jiasu_gold.text);
		Assert.Equal("3.16", speedUp.Label_Now_1.text);
		Assert.Equal("3.12", speedUp.Label_New_1.text);

		ZuiGaoSu topSpeed = Make<ZuiGaoSu>();
		topSpeed.OnZuiGaoSu();
		Assert.Equal(233, player._Car1.nMaxjiasu);
		Assert.Equal("2", topSpeed.LV_2.text);
		Assert.Equal("233", topSpeed.Label_Now_2.text);

		Danqi nitrogen = Make<Danqi>();
		nitrogen.OnDanqi();
		Assert.Equal(3.1f, player._Car1.nDanQiTime, 4);
		Assert.Equal("3.1", nitrogen.Label_Now_3.text);
		Assert.Equal("3.2", nitrogen.Label_New_3.text);
		Assert.Equal("0", nitrogen.gold.text);
	}

	[Theory]
	[InlineData(10, 3, "235")]
	[InlineData(20, 2, "233")]
	public void TopSpeedStepShrinksAfterLevelsTenAndTwenty(int level, int step, string preview)
	{
		// Gold of level × 500 pays exactly for one raise. From level 10 the raise is still 3
		// (233), but the preview of the next raise adds 2 (235). From level 20 the raise is 2
		// (232), and the preview adds 1 (233).
		Player player = CarWithGold(1001, level * 500);
		player._Car1.nItemLevel_Maxjiasu = level;
		ZuiGaoSu screen = Make<ZuiGaoSu>();

		screen.OnZuiGaoSu();

		Assert.Equal(230 + step, player._Car1.nMaxjiasu);
		Assert.Equal((level + 1).ToString(), screen.LV_2.text);
		Assert.Equal(preview, screen.Label_New_2.text);
	}

	[Fact]
	public void AnUpgradeShortOfGoldOpensRechargeAndChangesNothing()
	{
		// With 999 gold the car 1002 nitrogen upgrade is refused. The gold and level stay
		// unchanged and the recharge panel opens at the origin.
		Player player = CarWithGold(1002, 999);
		Make<ZS_IsBuy>().IsBuy("1");
		Danqi screen = Make<Danqi>();
		screen.chongzhi.transform.localPosition = Away;

		screen.OnDanqi();

		Assert.Equal(999, player._gold);
		Assert.Equal(1, player._Car2.nItemLevel_danqi);
		Assert.Equal("libao_goumai", screen.sprite.normalSprite);
		Assert.Equal(Vector3.zero, screen.chongzhi.transform.localPosition);
	}

	[Fact]
	public void UpgradeAllOnlyOffersThePaidPack()
	{
		// Even with 100000 gold, upgrade-all only opens the paid pack panel. No gold is spent and
		// no level moves.
		Player player = CarWithGold(1001, 100000);
		CarUpgrade button = Make<CarUpgrade>();
		button.panel.transform.localPosition = Away;

		button.OnCarUpgrade();

		Assert.Equal(Vector3.zero, button.panel.transform.localPosition);
		Assert.Equal("lijiqianggou", button.button_sprite.normalSprite);
		Assert.Equal(100000, player._gold);
		Assert.Equal(1, player._Car1.nItemLevel_jiasu);
	}

	[Fact]
	public void UpgradeScreenOpensWithTheCarsFigures()
	{
		// Car 1003 costs 1500 per level, so levels 1, 2 and 3 show 1500, 3000 and 4500. Top speed
		// 290 at level 4 fills 290/700 of its bar.
		Player player = CarWithGold(1003, 777);
		player._Car3.nItemLevel_Maxjiasu = 4;
		player._Car3.nItemLevel_danqi = 2;
		player._Car3.nItemLevel_daodan = 3;
		IntensifyInit screen = Make<IntensifyInit>();
		Engine.Step(0.02f);

		Assert.Equal("777", screen._gold.text);
		Assert.Equal("logo_hummer", screen._biaoti.spriteName);
		// Row 1 is acceleration and row 2 top speed, as JiaSuDu and ZuiGaoSu write them.
		Assert.Equal("1", screen.LV_1.text);
		Assert.Equal("4", screen.LV_2.text);
		Assert.Equal(player._Car3.nJiasu / 0.4f, screen._tiao5.transform.localScale.x, 4);
		Assert.Equal(290 / 700f, screen._tiao2.transform.localScale.x, 4);
		Assert.Equal("2", screen.LV_3.text);
		Assert.Equal("3", screen.LV_4.text);
		Assert.Equal("1500", screen.jiasu_gold.text);
		Assert.Equal("3000", screen.danqi_gold.text);
		Assert.Equal("4500", screen.daodan_gold.text);
		Assert.Equal("290", screen.Label_Now_2.text);
		Assert.Equal("293", screen.Label_New_2.text);
		Assert.Equal("70", screen.Label_Now_4.text);
		Assert.Equal("71", screen.Label_New_4.text);
		Assert.Equal(0.2f, screen._tiao3.transform.localScale.x, 4);
		Assert.Equal(0.7f, screen._tiao8.transform.localScale.x, 4);
		Assert.Equal(new Vector3(0, 8000, 0), screen.Value.transform.localPosition);
		Assert.Equal("lijiqianggou", screen.buy1.normalSprite);
	}

	[Fact]
	public void NamePanelSavesTheRandomNameWhenNothingIsTyped()
	{
		SJ_NAME random = Make<SJ_NAME>();
		BackNames back = Make<BackNames>();
		// The back button shares the random panel's input, so clearing the input makes OnBack fall
		// back to the offered random name.
		back.input = random.input;

		random.OnButton();
		string offered = random.label.text;
		Assert.Equal(4, offered.Length);
		Assert.Equal(offered, random.input.value);

		random.input.value = "";
		back.OnBack();
		Assert.Equal(offered, Player.GetInstance().player_name);
		Assert.Equal(offered, back.playername.text);
		Assert.Equal(new Vector3(0, -6000, 0), back.panel.transform.localPosition);
	}

	[Fact]
	public void ATypedNameIsTrimmedAndSavedUnlessItHoldsABannedWord()
	{
		Player player = Player.GetInstance();
		BackNames back = Make<BackNames>();
		Shuru typing = Make<Shuru>();
		// Typing and back share one input field. A name containing "GM" is refused: player_name
		// stays null and the feifa notice appears.
		typing.input = back.input;
		back.feifa.transform.localScale = Vector3.zero;

		back.input.value = "我是GM";
		typing.OnName();
		back.OnBack();
		Assert.Null(player.player_name);
		Assert.Equal(Vector3.one, back.feifa.transform.localScale);

		// Spaces around a typed name are trimmed before it is saved and shown.
		back.input.value = "  飞车小王 ";
		back.OnBack();
		Assert.Equal("飞车小王", player.player_name);
		Assert.Equal("飞车小王", back.playername.text);
	}

	[Fact]
	public void MusicSliderSetsHalfTheVolumeAndTheToggleSwitchesTheMusic()
	{
		Player player = Player.GetInstance();
		MusicSize settings = Make<MusicSize>();
		// After one step the slider reads 1 and the toggle is on.
		Engine.Step(0.02f);
		Assert.Equal(1, settings.sir.value);
		Assert.True(settings.tog.value);

		// The volume is half the slider value, so a slider at 0.5 gives a volume of 0.25.
		settings.sir.value = 0.5f;
		settings.OnSliderCallback();
		Assert.Equal(0.25f, player._Music.volume);

		settings.OnToggleCallback();
		Assert.True(player._Music.isPlaying);
		// Switching the toggle off stops the music, disables the listener and leaves StopMusic
		// false. Switching it back on restarts both.
		settings.tog.value = false;
		settings.OnToggleCallback();
		Assert.False(player._Music.isPlaying);
		Assert.False(player.StopMusic);
		Assert.False(player._Listener.enabled);
		settings.tog.value = true;
		settings.OnToggleCallback();
		Assert.True(player._Music.isPlaying);
		Assert.True(player._Listener.enabled);
	}

	[Fact]
	public void ItemShopAsksFiveThousandGoldAPiece()
	{
		BuChongItem top = Make<BuChongItem>();
		BuyItemAddAndjian count = Make<BuyItemAddAndjian>();
		top.Buy.transform.localPosition = Away;

		// Nitrogen opens at 5 items × 5000 = 25000. One increase gives 6 = 30000, and two
		// decreases give 4 = 20000.
		top.Ondanqi();
		Assert.Equal("5", top.item_num.text);
		Assert.Equal("25000", top.gold_num.text);
		Assert.Equal("xiaofei_danqi", top.tishi.spriteName);
		Assert.Equal(Vector3.zero, top.daodan_buton.transform.localScale);
		Assert.Equal(Vector3.zero, top.Buy.transform.localPosition);

		count.OnJia();
		Assert.Equal("6", count.Item_Num.text);
		Assert.Equal("30000", count.Gold_Num.text);
		count.OnJian();
		count.OnJian();
		Assert.Equal("4", count.Item_Num.text);
		Assert.Equal("20000", count.Gold_Num.text);
	}

	[Fact]
	public void ItemCountStaysWithinNoughtAndNinetyNine()
	{
		Player player = Player.GetInstance();
		BuyItemAddAndjian count = Make<BuyItemAddAndjian>();

		// Decreasing at 0 stays at 0. From 98, two increases stop at 99, which costs 99 × 5000 =
		// 495000.
		count.OnJian();
		Assert.Equal(0, player.ItemNum);
		player.ItemNum = 98;
		count.OnJia();
		count.OnJia();
		Assert.Equal(99, player.ItemNum);
		Assert.Equal("495000", count.Gold_Num.text);
	}

	[Fact]
	public void ShopOffersTheNovicePackUntilItIsBought()
	{
		Shop shop = Make<Shop>();
		// The tween target is set to up so its end point can be checked 1.1 s after opening, and
		// again after closing.
		shop._pos.to = Vector3.up;

		shop.OnShopScene();
		Assert.Equal("6", shop._label.text);
		Assert.Equal("xinshoulibao", shop._sprite.spriteName);
		Engine.Run(1.1f);
		Assert.Equal(Vector3.up, shop._pos.transform.localPosition);
		shop.CloseShopScene();
		Engine.Run(1.1f);
		Assert.Equal(Vector3.zero, shop._pos.transform.localPosition);

		// Once the novice pack is bought, the shop offers the speed pack priced 30 instead of the
		// novice pack priced 6.
		Player.GetInstance().Set_NovicePackage();
		shop.OnShopScene();
		Assert.Equal("30", shop._label.text);
		Assert.Equal("jisu", shop._biaoti.spriteName);
		Assert.Equal("quancheliangjiesuo", shop._sprite.spriteName);
	}

	[Fact]
	public void ItemPanelsSlideInAndOut()
	{
		Buybomb bomb = Make<Buybomb>();
		BuyNitrogen nitrogen = Make<BuyNitrogen>();
		OnBuyItem pack = Make<OnBuyItem>();
		// Both tween targets are set to up so each slide's end can be checked. Isshow "false"
		// gives the pack panel the libao_10_1 art.
		bomb._BombAction.to = nitrogen._NitrogenAction.to = Vector3.up;
		Make<ZS_Show>().Isshow("false");
		pack.panel.transform.localPosition = Away;

		bomb.OnBuy();
		nitrogen.OnNitrogen();
		pack.OnDanQi();
		Engine.Run(1.1f);
		Assert.Equal(Vector3.up, bomb._BombAction.transform.localPosition);
		Assert.Equal(Vector3.up, nitrogen._NitrogenAction.transform.localPosition);
		Assert.Equal(Vector3.zero, pack.panel.transform.localPosition);
		Assert.Equal("libao_10_1", pack.sprite.spriteName);

		bomb.OutBuy();
		nitrogen.OutNitrogen();
		Engine.Run(1.1f);
		Assert.Equal(Vector3.zero, bomb._BombAction.transform.localPosition);
		Assert.Equal(Vector3.zero, nitrogen._NitrogenAction.transform.localPosition);
	}

	[Fact]
	public void PanelButtonsBringInAndParkTheirPanels()
	{
		TC_PWS rules = Make<TC_PWS>();
		GuanYuWoMen about = Make<GuanYuWoMen>();
		MoshiJieshao modes = Make<MoshiJieshao>();
		PublicPanel any = Make<PublicPanel>();
		Player_LB packs = Make<Player_LB>();
		// Two panels are parked, so finding them at the origin proves OnPanel and OnTLB brought
		// them in.
		any.panel.transform.localPosition = packs.panel.transform.localPosition = Away;

		any.OnPanel();
		packs.OnTLB();
		modes.OnTanChu3();
		Assert.Equal(Vector3.zero, any.panel.transform.localPosition);
		Assert.Equal(Vector3.zero, packs.panel.transform.localPosition);
		Assert.Equal("jieshao_tanti", modes.sprite.spriteName);

		// The close handlers park their panels at y 2000 or y -2000, and the open handlers bring
		// them back to the origin.
		rules.OnClose();
		about.OnClose();
		modes.OnGuanBiTanChu();
		Assert.Equal(new Vector3(0, 2000, 0), rules.panel.transform.localPosition);
		Assert.Equal(new Vector3(0, -2000, 0), about.sprite.transform.localPosition);
		Assert.Equal(new Vector3(0, 2000, 0), modes.panel.transform.localPosition);
		rules.OnOpen();
		about.OnGuanYuWoMen();
		Assert.Equal(Vector3.zero, rules.panel.transform.localPosition);
		Assert.Equal(Vector3.zero, about.sprite.transform.localPosition);
	}

	[Fact]
	public void NoticesCloseAndTheTaskPanelShowsItsCoverAfterItsSlide()
	{
		Feifa notice = Make<Feifa>();
		TS_B tip = Make<TS_B>();
		Wuwangluo offline = Make<Wuwangluo>();
		RenWu tasks = Make<RenWu>();
		// The close button is shrunk first. Opening tasks must keep it hidden at 0.2 s and show
		// the cover zhegai by 0.4 s.
		tasks.close.transform.localScale = Vector3.zero;

		notice.OnFeifaClose();
		tip.OnLOL();
		offline.OnWuwangluoClose();
		Assert.Equal(Vector3.zero, notice.feifa.transform.localScale);
		Assert.Equal(Vector3.zero, tip.spr.transform.localScale);
		Assert.Equal(new Vector3(0, -10000, 0), offline.panel.transform.localPosition);

		tasks.OnOpenRenWu();
		Engine.Run(0.2f);
		Assert.Equal(Vector3.zero, tasks.close.transform.localScale);
		Engine.Run(0.2f);
		Assert.Equal(Vector3.one, tasks.zhegai.transform.localScale);
		tasks.OnClose();
		Engine.Run(0.4f);
		Assert.Equal(Vector3.zero, tasks.close.transform.localScale);
	}

	[Fact]
	public void PausePopupResumesOnCloseAndKeepsItsSkins()
	{
		// IsBuy "0" gives the pause popup its plain skins.
		Make<ZS_IsBuy>().IsBuy("0");
		Game popup = Make<Game>();
		Engine.Step(0.02f);
		Assert.Equal("libao_10", popup.libao_10.spriteName);
		Assert.Equal("lingquanniuAYX", popup.libao_b10.normalSprite);

		Time.timeScale = 0;
		// Isshow is switched to "true" before closing, so OnClose also changes the art to
		// libao_10_1 while resuming time and parking the panel at y 12000.
		Make<ZS_Show>().Isshow("true");
		popup.OnClose();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(new Vector3(0, 12000, 0), popup.panel.transform.localPosition);
		Assert.Equal("libao_10_1", popup.libao_10.spriteName);
	}

	[Fact]
	public void ShopPanelsCloseAndShowPricelessArtWhenPricesAreHidden()
	{
		// With prices hidden and IsBuy "1", each close handler parks its panel and picks the "_1"
		// art. The garage also resets LB_num to 1.
		Make<ZS_Show>().Isshow("false");
		Make<ZS_IsBuy>().IsBuy("1");
		Garage_UI garage = Make<Garage_UI>();
		CarIntensify_UI upgrade = Make<CarIntensify_UI>();
		DiTuXinXi_UI briefing = Make<DiTuXinXi_UI>();
		DiTuXuanZhe_UI map = Make<DiTuXuanZhe_UI>();

		garage.OnClose();
		upgrade.Button_Close();
		briefing.OnClose();
		map.OnClose();

		Assert.Equal(new Vector3(0, 12000, 0), garage.panel.transform.localPosition);
		Assert.Equal(Vector3.zero, garage.button.transform.localScale);
		Assert.Equal(1, Player.GetInstance().LB_num);
		Assert.Equal("qian_1_1", garage.gold_1.spriteName);
		Assert.Equal(Vector3.zero, garage.gold_29_2.transform.localScale);
		Assert.Equal("libao_10_1", garage.libao_10.spriteName);
		Assert.Equal("libao_goumai", garage.libao_b29_2.normalSprite);
		Assert.Equal("libao_10-2_1", upgrade.libao_2.spriteName);
		Assert.Equal("libao_goumai", upgrade.libao_b2.normalSprite);
		Assert.Equal("libao_29_1", briefing.gold_29.spriteName);
		Assert.Equal("shoufei_2_1", map.gold_22.spriteName);
		Assert.Equal(new Vector3(0, 12000, 0), map.panel.transform.localPosition);
	}

	[Fact]
	public void WithPricesShownShopPanelsKeepTheCoinArtAndMarkThePacks()
	{
		// With prices shown and IsButtomSprite "true", the coin art keeps its plain names,
		// gold_29_2 stays visible and the buy button takes the lijiqianggou skin.
		Make<ZS_Show>().Isshow("true");
		Make<ZS_IsBuy>().IsButtomSprite("true");
		Garage_UI garage = Make<Garage_UI>();
		CarIntensify_UI upgrade = Make<CarIntensify_UI>();
		DiTuXinXi_UI briefing = Make<DiTuXinXi_UI>();
		DiTuXuanZhe_UI map = Make<DiTuXuanZhe_UI>();

		garage.OnClose();
		upgrade.Button_Close();
		briefing.OnClose();
		map.OnClose();

		Assert.Equal("qian_1", garage.gold_1.spriteName);
		Assert.Equal("libao_29_1", garage.gold_29.spriteName);
		Assert.Equal(Vector3.one, garage.gold_29_2.transform.localScale);
		Assert.Equal("lijiqianggou", garage.gold_b1.normalSprite);
		Assert.Equal("qian_4", upgrade.gold_4.spriteName);
		Assert.Equal("libao_10-2_1", upgrade.libao_1.spriteName);
		Assert.Equal("qian_2", briefing.gold_2.spriteName);
		Assert.Equal("libao_29_1", briefing.gold_29.spriteName);
		Assert.Equal("shoufei_2_1", map.gold_22.spriteName);
	}

	[Fact]
	public void GiftHallOpensOnPackOneAndClosesAway()
	{
		Player player = Player.GetInstance();
		Make<ZS_Show>().Isshow("false");
		JHLB_Close hall = Make<JHLB_Close>();
		// LB_num is set to 4 so that opening the hall is seen to reset it to pack 1 and highlight
		// that pack.
		player.LB_num = 4;

		hall.OnOpen();
		Assert.False(player.meizi2);
		Assert.Equal(1, player.LB_num);
		Assert.Equal(Vector3.zero, hall.Number.transform.localScale);
		Assert.Equal("A-30 (18)", hall.fufei[0].normalSprite);
		Assert.Equal("A-30 (12)", hall.fufei[4].normalSprite);
		Assert.Equal("A-30 (2)", hall.fufei2[3].spriteName);
		Assert.Equal("libao_29_1", hall.jiSuDaLiBao.spriteName);
		Assert.Equal("lijiqianggou", hall.buy2.normalSprite);
		Assert.Equal(Vector3.zero, hall.panel.transform.localPosition);
		Assert.Equal(new Vector3(0, 6000, 0), hall.panel2.transform.localPosition);

		hall.OnClose();
		Assert.Equal(new Vector3(0, 22000, 0), hall.panel.transform.localPosition);
	}

	// Widgets given as GameObjects, each holding its sprite.
	static GameObject[] Sprites(int count)
	{
		// Each widget is a separate GameObject carrying a UISprite, as the art components take
		// GameObject arrays.
		GameObject[] sprites = new GameObject[count];
		for (int i = 0; i < count; i++)
			sprites[i] = new GameObject("sprite" + i).AddComponent<UISprite>().gameObject;
		return sprites;
	}

	[Fact]
	public void TariffArtTakesTheNativeAlphaAndPayButtonsMoveForRetard()
	{
		Make<ZS_Show>().Isshow("true");
		Make<ZS_IsBuy>().IsBuy("1");
		Make<ZS_IsBuy>().IsButtomSprite("true2");
		Make<ZS_IsBuy>().ZiFeiScale("0.6");
		Make<Retard>().Isretard("true");

		// The holder stays inactive while the arrays are assigned. Unity defers Awake and OnEnable
		// for components added to an inactive object until it is activated, so the component's
		// start-up sees the filled arrays.
		GameObject holder = new GameObject("LiBaoButtomSprite");
		holder.SetActive(false);
		LiBaoButtomSprite art = holder.AddComponent<LiBaoButtomSprite>();
		Engine.Wire(art);
		art.buttomSprite = Sprites(1);
		// This sprite is switched off and must come back on, drawn at depth 10000, because
		// IsButtomSprite is "true2".
		art.buttomSprite[0].SetActive(false);
		art.ziFei = Sprites(1);
		art.close = Sprites(1);
		holder.SetActive(true);
		ButtomAlpha alpha = Make<ButtomAlpha>();
		alpha.buttom = Sprites(2);
		Button_Pos buttons = Make<Button_Pos>();
		Engine.Step(0.02f);
		// ChangeAlpha blinks the second button: alpha 1 at 0.2 s, then 0.6 (the ZiFeiScale value)
		// at 0.4 s.
		alpha.ChangeAlpha();

		Assert.True(art.buttomSprite[0].activeSelf);
		Assert.Equal(10000, art.buttomSprite[0].GetComponent<UISprite>().depth);
		Assert.Equal(0.6f, art.ziFei[0].GetComponent<UISprite>().alpha);
		// Retard "true" moves button 4 to (250, -215).
		Assert.Equal(new Vector3(250, -215, 0), buttons.sprite[4].transform.localPosition);
		Engine.Run(0.2f);
		Assert.Equal(1, alpha.buttom[1].GetComponent<UISprite>().alpha);
		Engine.Run(0.2f);
		Assert.Equal(0.6f, alpha.buttom[1].GetComponent<UISprite>().alpha);
		Assert.Equal("libao_29_1", art.jinbiLiBao.spriteName);
		Assert.Equal(0.6f, art.tishi29.alpha);
	}

	[Theory]
	[InlineData(typeof(FanhuiMainUi), "OnCloseScene", "Garage")]
	[InlineData(typeof(SetCarGarage), "OnCarGarage", "CanCarage")]
	[InlineData(typeof(SetCarGarage), "OnBack", "Garage")]
	[InlineData(typeof(SetCarGarage), "OnGoGame", "guankaScene")]
	[InlineData(typeof(Scene_Hb), "OnHongBao", "HongBao")]
	[InlineData(typeof(HuaFei), "OnHuaFei", "PlayerChallenge2")]
	[InlineData(typeof(OnGoDitu), "OnGoDituScene", "Xuanzhemoshi")]
	public void SceneButtonLoadsItsScene(Type screen, string button, string scene)
	{
		// The screen is built from its type and pressed by name. The engine steps once before the
		// loaded scene name is read.
		new GameObject(screen.Name).AddComponent(screen).gameObject.SendMessage(button);
		Engine.Step(0.02f);

		Assert.Equal(scene, Application.loadedLevelName);
	}
}
