/*
 * Billing and the native side: carrier orders for cars, the upgrade pack and the gift packs stay
 * unpaid and grant nothing; the paid callbacks grant their goods on "true" only, as the native side sends
 * them; the native messages set Player's flags and show or hide what they govern. Then the rules: the delay
 * isretard asks for, the confirm panels isshow asks for, the carrier named in the pay report.
 */
using System;
using UnityEngine;
using Xunit;

public class BillingTests : GameTest
{
	/// <summary>
	/// Panels are parked at this far-off point so that a later move back to the origin proves a
	/// button or callback brought them in.
	/// </summary>
	static readonly Vector3 Away = new Vector3(0, 9999, 0);

	/// <summary>
	/// Checks that Player is untouched: no gold, missiles or nitrogen, cars two to six locked, no
	/// monthly or novice pack, all four LB_XZ flags still set, and car 1's first item still at
	/// level 1. Every unpaid order and every callback answered "false" must leave Player exactly
	/// like this.
	/// </summary>
	static void NothingGranted()
	{
		Player player = Player.GetInstance();
		Assert.Equal(0, player._gold);
		Assert.Equal(0, player._Missile);
		Assert.Equal(0, player._Nitrogen);
		Assert.False(player.pCarlock_two || player.pCarlock_three || player.pCarlock_four || player.pCarlock_five || player.pCarlock_six);
		Assert.False(player.baoyue || player._NovicePackage);
		Assert.True(player.LB_XZ_1 && player.LB_XZ_3 && player.LB_XZ_4 && player.LB_XZ_5);
		Assert.Equal(1, player._Car1.nItemLevel_jiasu);
	}

	// The SDK object that receives the native side's purchase callbacks.
	static GameObject Sdk()
	{
		GameObject sdk = new GameObject("SDK");
		// All seven callback components sit on one object. Unity's SendMessage calls the named
		// method on every component of the object that defines it, so one message reaches
		// whichever handler owns that callback name.
		foreach (Type callbacks in new[] { typeof(SDK_Gold), typeof(SDK_JiShu), typeof(SDK_ShouChong), typeof(SDK_SJ),
			typeof(SDK_xinshou), typeof(SDK_Guanka), typeof(SDK_Upgrade) })
			Engine.Wire(sdk.AddComponent(callbacks));
		return sdk;
	}

	[Fact]
	public void OrderingACarByCarrierPlacesItsOrderUnpaid()
	{
		// With car 1003 selected, the logged order must read "6, 1, False, 1200". The car panel
		// must not move, and nothing may be granted while the order stays unpaid.
		Player.GetInstance().SetPlayerCarId(1003);
		BuyCar buy = Make<BuyCar>();
		buy._OneCar.transform.localPosition = Vector3.zero;

		buy.OnBuyOneCar();

		Assert.Contains("Android order 6, 1, False, 1200: unpaid", Log);
		Assert.Equal(Vector3.zero, buy._OneCar.transform.localPosition);
		NothingGranted();
	}

	// The offers that post no billing report (NetworkTests covers those that do).
	[Theory]
	[InlineData(typeof(BuyLiBao), "OnBuyJishuLiBao", "001", "002")]
	[InlineData(typeof(BuyLiBao), "OnBuyXinshouLiBao", "010", "001")]
	[InlineData(typeof(OnBuy29), "OnBuy", "001", "002")]
	[InlineData(typeof(OnOneFenQian), "OnBuyOnefenqian", "003", "003")]
	[InlineData(typeof(Chongzhi), "Ontanchuang", "011", "010")]
	[InlineData(typeof(JiangLiGuanka), "OnQueDing", "008", "009")]
	[InlineData(typeof(BaoYueBuy), "BuyBaoYue", null, "012")]
	[InlineData(typeof(ItemDaLiBao), "BuyLibao", "002", "008")]
	public void OrderButtonPlacesItsOrderWhichStaysUnpaid(Type screen, string button, string umengEvent, string order)
	{
		// Stage award 2 is armed before the press. award_2 must still read 1 afterwards, which
		// shows that placing an unpaid order does not use the award up.
		Player player = Player.GetInstance();
		player.SetAward(2);
		player.award = 2;
		// Each row builds its screen from the type and presses the button by name through
		// SendMessage. The BaoYueBuy row has no umengEvent, so that row skips the Umeng check.
		Component offer = new GameObject(screen.Name).AddComponent(screen);
		Engine.Wire(offer);

		offer.gameObject.SendMessage(button);
		// The engine is stepped once after the press, before the log is checked.
		Engine.Step(0.02f);

		Assert.Contains("Android order " + order + ": unpaid", Log);
		if (umengEvent != null)
			Assert.Contains("Umeng event " + umengEvent, Log);
		NothingGranted();
		Assert.Equal(1, player.award_2);
	}

	[Theory]
	[InlineData(1, "001", "002")]
	[InlineData(2, "002", "008")]
	[InlineData(3, "003", "003")]
	[InlineData(4, "009", "011")]
	[InlineData(5, "010", "001")]
	public void GiftHallBuysThePressedPackByItsOrder(int pack, string umengEvent, string order)
	{
		LBHJ_Buy buy = Make<LBHJ_Buy>();
		// The hall's button picks the pack and OnBuyLB then orders it. For example, pack 4 logs
		// Umeng event 009 and order 011, while pack 5 logs event 010 and order 001.
		Make<LB_Butoon>().SendMessage("OnButton_" + pack);

		buy.OnBuyLB();

		Assert.Contains("Umeng event " + umengEvent, Log);
		Assert.Contains("Android order " + order + ": unpaid", Log);
		NothingGranted();
	}

	[Fact]
	public void ItemPackCallbackGrantsTenOfEachAndResumesTheGame()
	{
		Application.LoadLevel("Garage");
		Engine.Step(0.02f);
		SDK_ItemSpree pack = Make<SDK_ItemSpree>();
		// Time is frozen first, so the check that the callback sets timeScale back to 1 means
		// something.
		Time.timeScale = 0;

		pack.OnItemSpree("true");

		Assert.Equal(10, Player.GetInstance()._Missile);
		Assert.Equal("10", pack.danqi.text);
		Assert.Equal(new Vector3(0, 22000, 0), pack.huodong.transform.localPosition);
		Assert.Equal(1, Time.timeScale);
		// With SIM_TYPE unset, the pay report names the carrier as 不知道. The report reads: price
		// 10, item 002, one unit, at 10.
		Assert.Contains("Umeng pay 10 不知道 item 002 x1 at 10", Log);
	}

	[Fact]
	public void WithRetardOnTheOrderGoesOutOneSecondLater()
	{
		// Isretard "true" holds the order back by one second. At 0.9 s nothing is logged, and by
		// 1.1 s the order for 010 is there.
		Make<Retard>().Isretard("true");
		Chongzhi recharge = Make<Chongzhi>();

		recharge.Ontanchuang();
		Engine.Run(0.9f);
		Assert.DoesNotContain("Android order", Log);
		Engine.Run(0.2f);
		Assert.Contains("Android order 010: unpaid", Log);

		// OnBack parks the recharge popup at y -2000.
		recharge.OnBack();
		Assert.Equal(new Vector3(0, -2000, 0), recharge.tanchuang.transform.localPosition);
	}

	[Fact]
	public void WithPricesShownThePacksAskBeforeOrdering()
	{
		// Isshow "true" together with IsBuy "1" makes each pack open its confirm panel instead of
		// ordering, so no order line may appear.
		Make<ZS_Show>().Isshow("true");
		Make<ZS_IsBuy>().IsBuy("1");
		OnShouChong first = Make<OnShouChong>();
		OnBuyXinShouLibao novice = Make<OnBuyXinShouLibao>();
		OnBuyJiShuLibao speed = Make<OnBuyJiShuLibao>();
		OnShengji upgrade = Make<OnShengji>();
		// Three panels are parked away. Finding the first-charge and upgrade panels at the origin
		// afterwards proves the presses opened them.
		first.pShouChongLibao.transform.localPosition = upgrade.shengji.transform.localPosition = Away;
		speed.name.transform.localPosition = Away;

		first.OnpShouChongLibao();
		novice.OnBuyXinShouLiBao();
		speed.OnBuyJiShuLiBao();
		upgrade.OnBuyShengJiLiBao();

		Assert.DoesNotContain("Android order", Log);
		Assert.Equal(Vector3.zero, first.pShouChongLibao.transform.localPosition);
		Assert.Equal(Vector3.zero, upgrade.shengji.transform.localPosition);
		Assert.Equal("libao_goumai", first.sprite2.normalSprite);
		Assert.Equal("libao_goumai", novice.sprite.normalSprite);

		// Closing sends the speed pack panel to y 8000 and brings the name panel back to the
		// origin. Closing the upgrade pack parks its panel at y 14000.
		speed.OnCloseJiShuLibao();
		upgrade.OnCloseShengJiLibao();
		Assert.Equal(new Vector3(0, 8000, 0), speed.pJiShuLibao.transform.localPosition);
		Assert.Equal(Vector3.zero, speed.name.transform.localPosition);
		Assert.Equal(new Vector3(0, 14000, 0), upgrade.shengji.transform.localPosition);
	}

	[Fact]
	public void GiftHallHighlightsThePressedPack()
	{
		// With Isshow "false", pressing pack 1 and then pack 3 leaves LB_num at 3. Pack 3 shows
		// the highlighted art ("A-30 (18)", "A-30 (1)"), and pack 1 shows the plain art ("A-30
		// (12)", "A-30 (13)").
		Make<ZS_Show>().Isshow("false");
		LB_Butoon hall = Make<LB_Butoon>();

		hall.OnButton_1();
		hall.OnButton_3();

		Assert.Equal(3, Player.GetInstance().LB_num);
		Assert.Equal("A-30 (18)", hall.Lb_3.normalSprite);
		Assert.Equal("A-30 (12)", hall.Lb_1.normalSprite);
		Assert.Equal("A-30 (1)", hall.Tp_3.spriteName);
		Assert.Equal("A-30 (13)", hall.Tp_1.spriteName);
		Assert.Equal("libao_6_1", hall.Bj_1.spriteName);
	}

	[Fact]
	public void CallbacksAnsweredFalseGrantNothing()
	{
		GameObject sdk = Sdk();
		// Eleven callbacks are each answered "false". None may grant goods or post a pay report.
		foreach (string callback in new[] { "OnGold1", "OnGold2", "OnGold3", "OnGold4", "OnJiShu", "OnShouChong",
			"Onsj", "OnBaoYue", "Onxinshou", "OnReset", "OnUpgrade" })
			sdk.SendMessage(callback, "false");

		NothingGranted();
		Assert.DoesNotContain("Umeng pay", Log);
	}

	[Theory]
	[InlineData("OnGold1", 60000, "Umeng pay 6 不知道 item 004 x1 at 6")]
	[InlineData("OnGold2", 150000, "Umeng pay 12 不知道 item 005 x1 at 12")]
	[InlineData("OnGold3", 258000, "Umeng pay 18 不知道 item 006 x1 at 18")]
	[InlineData("OnGold4", 435000, "Umeng pay 29 不知道 item 007 x1 at 29")]
	public void GoldCallbackGrantsItsGoldAndClosesTheShop(string callback, int gold, string report)
	{
		// Each row pairs a callback with its gold and report. For example, OnGold2 grants 150000
		// gold and shows "150000". It parks the shop at y -4000, shrinks the close button to zero
		// and reports a price of 12 for item 005.
		SDK_Gold shop = Make<SDK_Gold>();

		shop.gameObject.SendMessage(callback, "true");

		Assert.Equal(gold, Player.GetInstance()._gold);
		Assert.Equal(gold.ToString(), shop.gold.text);
		Assert.Equal(new Vector3(0, -4000, 0), shop.Panel_Gold.transform.localPosition);
		Assert.Equal(Vector3.zero, shop.button_close.transform.localScale);
		Assert.Contains(report, Log);
	}

	[Fact]
	public void GoldPackCallbackAlsoClosesTheGaragesSecondOffer()
	{
		// In the Garage scene, a gold callback also parks both gold pack panels at y 12000.
		Application.LoadLevel("Garage");
		Engine.Step(0.02f);
		SDK_Gold shop = Make<SDK_Gold>();

		shop.OnGold4("true");

		Assert.Equal(new Vector3(0, 12000, 0), shop.panel_GoldLibao.transform.localPosition);
		Assert.Equal(new Vector3(0, 12000, 0), shop.panel_GoldLibao2.transform.localPosition);
	}

	[Theory]
	[InlineData("OnJiShu", 12, 1004, "Umeng pay 29 不知道 item 001 x1 at 29")]
	[InlineData("OnShouChong", 5, 1002, "Umeng pay 6 不知道 item 003 x1 at 6")]
	[InlineData("Onsj", 2, 0, "Umeng pay 0.1 不知道 item 009 x1 at 0.1")]
	[InlineData("Onxinshou", 1, 0, "Umeng pay 0.01 不知道 item 010 x1 at 0.01")]
	public void PackCallbackGrantsItsItemsOnceBought(string callback, int items, int car, string report)
	{
		// The bought pack clears only its own LB_XZ flag; the others stay set. For example,
		// OnShouChong gives 5 missiles and 5 nitrogen, unlocks car 1002 and clears LB_XZ_3. Rows
		// with car 0 unlock no car.
		Player player = Player.GetInstance();

		Sdk().SendMessage(callback, "true");

		Assert.Equal(items, player._Missile);
		Assert.Equal(items, player._Nitrogen);
		Assert.Equal(car == 1004, player.pCarlock_four);
		Assert.Equal(car == 1002, player.pCarlock_two);
		Assert.Equal(callback != "OnJiShu", player.LB_XZ_1);
		Assert.Equal(callback != "OnShouChong", player.LB_XZ_3);
		Assert.Equal(callback != "Onsj", player.LB_XZ_4);
		Assert.Equal(callback != "Onxinshou", player.LB_XZ_5);
		Assert.Contains(report, Log);
	}

	[Fact]
	public void SpeedPackCallbackFreesTheCarOnShowAndAsksANamelessPlayerForAName()
	{
		// Car 1004 is selected, so its unlock shows on the current car screen: the lock is hidden
		// and map select is shown. The name panel is parked to watch the prompt for a missing
		// name.
		Player.GetInstance().SetPlayerCarId(1004);
		SDK_JiShu pack = Make<SDK_JiShu>();
		pack.name.transform.localPosition = Away;

		pack.OnJiShu("true");
		Assert.Equal("12", pack._daodan.text);
		Assert.Equal(Vector3.zero, pack._suo.transform.localScale);
		Assert.Equal(Vector3.one, pack._xuanzeditu.transform.localScale);
		Assert.Equal(new Vector3(0, 22000, 0), pack.huodong2.transform.localPosition);
		// The name prompt waits two seconds. At 1.9 s the panel is still parked, and by 2.1 s it
		// is at the origin.
		Engine.Run(1.9f);
		Assert.Equal(Away, pack.name.transform.localPosition);
		Engine.Run(0.2f);
		Assert.Equal(Vector3.zero, pack.name.transform.localPosition);
	}

	[Theory]
	[InlineData("1", "移动")]
	[InlineData("2", "联通")]
	[InlineData("3", "电信")]
	[InlineData("9", null)]
	public void PayReportNamesTheCarrierOfTheSimCard(string simType, string carrier)
	{
		// SIM_TYPE is read from the process environment. The finally block clears it even if the
		// callback throws, so later tests see it unset.
		Environment.SetEnvironmentVariable("SIM_TYPE", simType);
		try
		{
			Make<SDK_Gold>().OnGold1("true");
		}
		finally
		{
			Environment.SetEnvironmentVariable("SIM_TYPE", null);
		}

		// Gold is granted for every SIM_TYPE. Values 1, 2 and 3 name a carrier in the report,
		// while 9 maps to none and no pay report is posted at all.
		Assert.Equal(60000, Player.GetInstance()._gold);
		if (carrier == null)
			Assert.DoesNotContain("Umeng pay", Log);
		else
			Assert.Contains("Umeng pay 6 " + carrier + " item 004", Log);
	}

	[Fact]
	public void UpgradePackCallbackRaisesEveryItemOfTheCar()
	{
		Player player = Player.GetInstance();
		// On car 1003 the pack raises every item one level. For example, top speed goes from 290
		// to 293, with the next step previewed as 296. The cost label reads 3000 for level 2, and
		// the top-speed bar is 293/700 of full width.
		player.SetPlayerCarId(1003);
		SDK_Upgrade pack = Make<SDK_Upgrade>();

		pack.OnUpgrade("true");
		// Checks run 0.3 s after the callback, once the panels have moved: panel to y -2000 and
		// panel2 to y 8000.
		Engine.Run(0.3f);

		Assert.Equal(293, player._Car3.nMaxjiasu);
		Assert.Equal(0.152f, player._Car3.nJiasu, 4);
		Assert.Equal(3.1f, player._Car3.nDanQiTime, 4);
		Assert.Equal(0.29f, player._Car3.nDaoDanTime, 4);
		Assert.Equal("2", pack.LV_1.text);
		Assert.Equal("2", pack.LV_4.text);
		Assert.Equal("3000", pack.Maxjiasu_gold.text);
		Assert.Equal("293", pack.Label_Now_2.text);
		Assert.Equal("296", pack.Label_New_2.text);
		Assert.Equal(293 / 700f, pack._tiao6Scale.transform.localScale.x, 4);
		Assert.Equal(new Vector3(0, -2000, 0), pack.panel.transform.localPosition);
		Assert.Equal(new Vector3(0, 8000, 0), pack.panel2.transform.localPosition);
		Assert.Contains("Umeng pay 10 不知道 item 011 x1 at 10", Log);
	}

	[Fact]
	public void StageAwardCallbackReopensItsStageOrGivesAChallengeEntry()
	{
		Player player = Player.GetInstance();
		// Stage 3's award is armed and no lottery entries are held. Outside the challenge scene,
		// OnReset clears award_3, moves the panel to y 2000 and leaves Lottery_num at 0.
		player.SetAward(3);
		player.award = 3;
		player.SetLotteryNum(0);
		SDK_Guanka stage = Make<SDK_Guanka>();

		stage.OnReset("true");
		Assert.Equal(0, player.award_3);
		Assert.Equal(new Vector3(0, 2000, 0), stage.panel.transform.localPosition);
		Assert.Equal(0, player.Lottery_num);

		// In PlayerChallenge2 the same callback instead adds one challenge entry and shows "1". A
		// fresh component is made because loading the scene replaces the old one.
		Application.LoadLevel("PlayerChallenge2");
		Engine.Step(0.02f);
		stage = Make<SDK_Guanka>();
		stage.OnReset("true");
		Assert.Equal(1, player.Lottery_num);
		Assert.Equal("1", stage.num.text);
	}

	[Fact]
	public void BackCallbackResumesTheGame()
	{
		// Time is frozen, and OnBack must resume it even though it is answered "false".
		Time.timeScale = 0;

		Make<SDK_back>().gameObject.SendMessage("OnBack", "false");

		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void NovicePackCallbackGivesOneCarFirstAndFourCarsAfter()
	{
		Player player = Player.GetInstance();
		BuyDalibao pack = Make<BuyDalibao>();

		// The first press gives 2 missiles, unlocks car two only and sets the novice flag. It also
		// swaps the novice art for the speed pack art.
		pack.OnBuyDaLiBao();
		Assert.Equal(2, player._Missile);
		Assert.True(player.pCarlock_two);
		Assert.False(player.pCarlock_three);
		Assert.True(player._NovicePackage);
		Assert.Equal(Vector3.zero, pack._Xinshoulibao.transform.localScale);
		Assert.Equal(Vector3.one, pack._JiShuLibao.transform.localScale);

		// The second press reaches the other branch: 12 nitrogen shown as "12", car five unlocked
		// and its lock hidden.
		pack.OnBuyDaLiBao();
		Assert.Equal(12, player._Nitrogen);
		Assert.Equal("12", pack._danqi.text);
		Assert.True(player.pCarlock_five);
		Assert.Equal(Vector3.zero, pack._suo.transform.localScale);
	}

	[Fact]
	public void CarAndPennyPackCallbacksGrantTheirGoods()
	{
		Player player = Player.GetInstance();
		// Car 1005 is selected, so BuyItem unlocks that car and hides its lock and buy button. The
		// penny pack gives 2 missiles and 2 nitrogen.
		player.SetPlayerCarId(1005);
		BuyItem car = Make<BuyItem>();
		OneFenQian penny = Make<OneFenQian>();

		car.OnBuyOneCar();
		penny.OnBuyLibao();

		Assert.True(player.pCarlock_five);
		Assert.Equal(Vector3.zero, car._suo.transform.localScale);
		Assert.Equal(Vector3.zero, car._lijigoumai.transform.localScale);
		Assert.Equal(2, player._Missile);
		Assert.Equal(2, player._Nitrogen);
		Assert.Equal("2", penny._danqi.text);
	}

	[Fact]
	public void NativeMessagesStoreTheirFlagsOnPlayer()
	{
		// The four flag components share one object, and each SendMessage reaches the one that
		// defines the named method. Only Retard is wired.
		GameObject sdk = new GameObject("SDK");
		Engine.Wire(sdk.AddComponent<Retard>());
		sdk.AddComponent<ZS_IsBuy>();
		sdk.AddComponent<ZS_Show>();
		sdk.AddComponent<XS_BXS>();

		sdk.SendMessage("Isretard", "true");
		sdk.SendMessage("Isimei", "860000000000001");
		sdk.SendMessage("Ischannelid", "37");
		sdk.SendMessage("IsBuy", "1");
		sdk.SendMessage("IsButtomSprite", "true2");
		sdk.SendMessage("ZiFeiScale", "0.5");
		sdk.SendMessage("Isshow", "false");
		sdk.SendMessage("IsChouJiang", "true");
		sdk.SendMessage("IsBrop", "true");
		sdk.SendMessage("IsTsshow", "true");
		// The tips object is made after the flags and switched off. The following step must switch
		// it back on, because ts_kongzhi is "true".
		InIttOUsU tips = Make<InIttOUsU>();
		tips.Gobject.SetActive(false);
		Engine.Step(0.02f);

		Player player = Player.GetInstance();
		Assert.Equal("true", player.isretard);
		Assert.Equal("860000000000001", player.imei);
		Assert.Equal("37", player.channelid);
		Assert.Equal("1", player.isBuy);
		Assert.Equal("true2", player.isButtomSprite);
		Assert.Equal(0.5f, player.ziFeiScale);
		Assert.Equal("false", player.isshow);
		Assert.True(player.Sdk_ChouJiang);
		Assert.Equal("true", player.XS);
		Assert.Equal("true", player.ts_kongzhi);
		Assert.True(tips.Gobject.activeSelf);
	}

	[Fact]
	public void ShowFlagsToggleTheirObjectsOnlyInTheirScenes()
	{
		Application.LoadLevel("Garage");
		Engine.Step(0.02f);
		// In Garage, IsTsshow "false" leaves gobject on, while IsHuodongShow "false" hides
		// huodong.
		Retard flags = Make<Retard>();

		flags.IsTsshow("false");
		flags.IsHuodongShow("false");
		Assert.True(flags.gobject.activeSelf);
		Assert.False(flags.huodong.activeSelf);

		// Objects made afterwards read the stored flags during the step, so the event and tips
		// objects start hidden.
		SDK_Huodong events = Make<SDK_Huodong>();
		InIttOUsU tips = Make<InIttOUsU>();
		Engine.Step(0.02f);
		Assert.False(events.huodong.activeSelf);
		Assert.False(tips.Gobject.activeSelf);

		Application.LoadLevel("MainUI");
		Engine.Step(0.02f);
		// In MainUI the same IsTsshow "false" does hide gobject. The flag takes effect only in its
		// own scene.
		flags = Make<Retard>();
		flags.IsTsshow("false");
		Assert.False(flags.gobject.activeSelf);
	}
}
