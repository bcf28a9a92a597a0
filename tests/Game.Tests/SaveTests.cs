/*
 * The saved game: what the player gains or spends is in the XML save and is there after a restart (Engine.Reset
 * and a new Player.GetInstance), found tells a returning player, a car unlocked through Player shows unlocked through
 * GameDataManager, and the rules the shop rests on: UseGold refusing when short, SetItemNum's two kinds.
 */
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
	// The car picker with the GameDataManager it reads, after its Start.
	static GenghuanCar Garage()
	{
		GenghuanCar picker = Make<GenghuanCar>();
		picker.gameObject.AddComponent<GameDataManager>();
		Engine.Step(0.02f);
		return picker;
	}

	static string CloseOffer()
	{
		CloseLibao close = Make<CloseLibao>();
		close.date.AddComponent<GameDataManager>();
		close.SetCloseLibao();
		Engine.Step(0.02f);
		return Application.loadedLevelName;
	}

	[Fact]
	public void WhatThePlayerGainsAndSpendsIsThereAfterARestart()
	{
		Assert.Equal("LoadingScene", CloseOffer());

		Make<SDK_Gold>().gameObject.SendMessage("OnGold1", "true");
		Garage().OnZhuoButton();
		Make<OnBuyOneCars>().OnBuyOneCar();
		Make<BuyItem>().OnBuyDaoDan();

		Engine.Reset();
		Player player = Player.GetInstance();
		Assert.True(player._found);
		Assert.Equal(0, player._gold);
		Assert.Equal(2, player._Missile);
		Assert.Equal(1002, player.Id);
		Assert.True(player.pCarlock_two);
		Assert.Equal("Garage", CloseOffer());
		Assert.Equal(Vector3.zero, Garage()._suo.transform.localScale);
	}

	[Fact]
	public void ACarUnlockedThroughPlayerShowsUnlockedInThePicker()
	{
		GenghuanCar picker = Garage();
		Make<SDK_ShouChong>().OnShouChong("true");

		picker.OnZhuoButton();

		Assert.Equal("logo_baoshijie", picker._biaoti.spriteName);
		Assert.Equal(Vector3.zero, picker._suo.transform.localScale);
		Assert.Equal(Vector3.one, picker._XuanzeGuanka.transform.localScale);
	}

	[Fact]
	public void BuyingACarRefusesOneGoldShortAndTakesTheExactPrice()
	{
		Player player = Player.GetInstance();
		player.SetPlayerCarId(1002);
		player.AddGold(59999);
		OnBuyOneCars shop = Make<OnBuyOneCars>();
		shop.pOneCar.transform.localPosition = new Vector3(0, 10000, 0);

		shop.OnBuyOneCar();
		Assert.Equal(59999, player._gold);
		Assert.False(player.pCarlock_two);
		Assert.Equal(Vector3.zero, shop.pOneCar.transform.localPosition);

		player.AddGold(1);
		shop.OnBuyOneCar();
		Assert.Equal(0, player._gold);
		Assert.True(player.pCarlock_two);
	}

	[Fact]
	public void ItemKindOneAddsMissilesAndKindTwoNitrogen()
	{
		Player player = Player.GetInstance();
		player.SetItemNum(1, 3);
		BuyItem shop = Make<BuyItem>();

		shop.OnBuyDaoDan();
		shop.OnBuyDanQi();
		shop.OnBuyDanQi();

		Assert.Equal(5, player._Missile);
		Assert.Equal(4, player._Nitrogen);
		Assert.Equal("5", shop._daodan.text);
		Assert.Equal("4", shop._danqi.text);
	}
}
