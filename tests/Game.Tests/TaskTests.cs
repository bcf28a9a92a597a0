/*
 * Tasks, the daily sign-in and the monthly pass: what each offers, that a claim pays once, and the
 * rules they rest on: the task goals, the 28-day reward table, the sign-in date rule, the pass expiry, the pages.
 */
using System;
using UnityEngine;
using Xunit;

public class TaskTests : GameTest
{
	/// <summary>
	/// A far-off spot. A panel moved from here to the origin was offered; one still here was not.
	/// </summary>
	static readonly Vector3 Away = new Vector3(0, 9999, 0);

	// Stars won on the first stages, as the races leave them.
	static void Stars(int stages, int each)
	{
		Player player = Player.GetInstance();
		for (int i = 0; i < stages; i++) {
			// Nownumber picks the stage that SetGuanka_Xing writes each stars to.
			player.Nownumber = i;
			player.SetGuanka_Xing(each);
		}
	}

	// The sign-in panel as the Garage lays it out: 28 day tiles, 28 claimed marks, the reward panel away.
	static LQ_Init SignIn()
	{
		LQ_Init panel = Make<LQ_Init>();
		panel.di = new UISprite[28];
		panel.lq = new UISprite[28];
		for (int i = 0; i < 28; i++) {
			panel.di[i] = new GameObject("di" + i).AddComponent<UISprite>();
			panel.lq[i] = new GameObject("lq" + i).AddComponent<UISprite>();
			// Claimed marks start at zero scale, so a mark at scale one means that day was
			// claimed.
			panel.lq[i].transform.localScale = Vector3.zero;
		}
		panel.jiangli.transform.localPosition = Away;
		// One step runs the panel's Start, which lays out the tiles and may move jiangli.
		Engine.Step(0.02f);
		return panel;
	}

	[Fact]
	public void StageTaskPaysOnceWhenItsFiveStagesAreCleared()
	{
		Player player = Player.GetInstance();
		Stars(5, 1);
		RW_TG tasks = Make<RW_TG>();
		Engine.Step(0.02f);
		// Five stages with a star each make the stage task claimable.
		Assert.Equal("renwu_5", tasks.TG_sprite.spriteName);
		Assert.Equal(Vector3.one, tasks.WanCheng.transform.localScale);

		tasks.RW_TongGuan();
		// The second claim pays nothing, so the total is one prize of 2000. The task then moves on
		// to renwu_6 and hides its done mark.
		tasks.RW_TongGuan();

		Assert.Equal(2000, player._gold);
		Assert.Equal("2000", tasks.gold.text);
		Assert.True(player.RW_TG_01);
		Assert.Equal("renwu_6", tasks.TG_sprite.spriteName);
		Assert.Equal(Vector3.zero, tasks.WanCheng.transform.localScale);
	}

	[Fact]
	public void RaceTaskWaitsForItsWins()
	{
		Player player = Player.GetInstance();
		player.SetRW_GKS_NUM();
		player.SetRW_GKS_NUM();
		RW_MR tasks = Make<RW_MR>();
		Engine.Step(0.02f);
		// Two wins are one short of the goal: no gold, and the mark stays hidden.
		tasks.MR_Button();
		Assert.Equal(0, player._gold);
		Assert.Equal(Vector3.zero, tasks.wancheng.transform.localScale);

		player.SetRW_GKS_NUM();
		tasks = Make<RW_MR>();
		Engine.Step(0.02f);
		// The third win makes the claim pay 1000 and move the task to renwu_3.
		tasks.MR_Button();
		Assert.Equal(1000, player._gold);
		Assert.Equal("renwu_3", tasks.miaosu.spriteName);
		Assert.Equal(Vector3.zero, tasks.wancheng.transform.localScale);
	}

	[Fact]
	public void StarTaskCountsTheStarsOfEveryStage()
	{
		Player player = Player.GetInstance();
		Stars(24, 1);
		RW_XJ tasks = Make<RW_XJ>();
		Engine.Step(0.02f);
		// 24 stages of one star each are short of the goal.
		tasks.RW_XingJi();
		Assert.Equal(0, player._gold);

		Stars(25, 1);
		tasks = Make<RW_XJ>();
		Engine.Step(0.02f);
		// The 25th star pays 20000. The task moves to renwu_11 with the next tier, XJ_LQ_2, still
		// unclaimed.
		tasks.RW_XingJi();
		Assert.Equal(20000, player._gold);
		Assert.Equal("renwu_11", tasks.TG_sprite.spriteName);
		Assert.False(player.XJ_LQ_2);
	}

	[Fact]
	public void FinishedTaskListsShowDone()
	{
		Player player = Player.GetInstance();
		// Every task list is set finished, so each shows renwu_ok and the stage and star tasks
		// show their last sprites.
		player.SetRW1(); player.SetRW2(); player.SetRW3(); player.SetRW4(); player.SetRW5();
		player.SetMR1(1); player.SetMR2(1); player.SetMR3(1);
		player.SetXJ1(); player.SetXJ2(); player.SetXJ3();
		RW_TG stages = Make<RW_TG>();
		RW_MR races = Make<RW_MR>();
		RW_XJ stars = Make<RW_XJ>();
		Engine.Step(0.02f);

		Assert.Equal("renwu_ok", stages.WanCheng.spriteName);
		Assert.Equal("renwu_9", stages.TG_sprite.spriteName);
		Assert.Equal("renwu_ok", races.wancheng.spriteName);
		Assert.Equal("renwu_ok", stars.WanCheng.spriteName);
		Assert.Equal("renwu_12", stars.TG_sprite.spriteName);
	}

	[Fact]
	public void DailyRewardIsOfferedOnceADayAndPaysTheDaysPrize()
	{
		Player player = Player.GetInstance();
		LQ_Init panel = SignIn();
		// Nothing claimed yet, so the reward is offered and day 0's tile is marked.
		Assert.Equal(Vector3.zero, panel.jiangli.transform.localPosition);
		Assert.Equal("meiri_2", panel.di[0].spriteName);

		Button_LingQu claim = Make<Button_LingQu>();
		// The first claim pays 1000, moves to day 1, stores today's month and day, and sends the
		// panel to y -8000.
		claim.LingQu();
		Assert.Equal(1000, player._gold);
		Assert.Equal("1000", claim.gold.text);
		Assert.Equal(1, player.LQ_day);
		Assert.Equal(DateTime.Now.Month, player.yue);
		Assert.Equal(DateTime.Now.Day, player.tian);
		Assert.Equal(new Vector3(0, -8000, 0), claim.jiangli.transform.localPosition);

		// A fresh panel on the same day leaves the reward away and marks day 0 as claimed, but not
		// day 1.
		panel = SignIn();
		Assert.Equal(Away, panel.jiangli.transform.localPosition);
		Assert.Equal(Vector3.one, panel.lq[0].transform.localScale);
		Assert.Equal(Vector3.zero, panel.lq[1].transform.localScale);
		Assert.Equal("meiri_2", panel.di[1].spriteName);
	}

	[Theory]
	[InlineData(2, 0, 1, 0, 0)]
	[InlineData(6, 0, 0, 0, 1002)]
	[InlineData(17, 0, 0, 10, 0)]
	[InlineData(26, 140000, 0, 0, 0)]
	[InlineData(27, 0, 0, 0, 1005)]
	[InlineData(28, 0, 0, 0, 0)]
	public void DailyRewardTableGivesTheDaysGoldItemsOrCar(int day, int gold, int missiles, int nitrogen, int car)
	{
		Player player = Player.GetInstance();
		player.LQ_day = day;
		// The player's chosen car is set to 1005, so only the day that gives car 1005 hides the
		// lock (_suo).
		player.SetPlayerCarId(1005);
		Button_LingQu claim = Make<Button_LingQu>();

		claim.LingQu();

		Assert.Equal(gold, player._gold);
		Assert.Equal(missiles, player._Missile);
		Assert.Equal(nitrogen, player._Nitrogen);
		Assert.Equal(car == 1002, player.pCarlock_two);
		Assert.Equal(car == 1005, player.pCarlock_five);
		Assert.Equal(car == 1005 ? Vector3.zero : Vector3.one, claim._suo.transform.localScale);
		// The day moves on by one, to at most 28: day 2 becomes 3, and day 28 stays 28 and pays
		// nothing.
		Assert.Equal(Math.Min(day + 1, 28), player.LQ_day);
	}

	[Theory]
	[InlineData(0, 0, false)]
	[InlineData(0, 1, true)]
	[InlineData(11, 0, true)]
	public void SignInOffersItselfWhenTheLastClaimWasOnAnEarlierDay(int monthsAgo, int daysAgo, bool offered)
	{
		DateTime last = DateTime.Now.AddMonths(-monthsAgo).AddDays(-daysAgo);
		Player player = Player.GetInstance();
		// Five days claimed; the last claim's month and day are set from last.
		player.LQDay(5);
		player.LQtime(1, last.Month);
		player.LQtime(2, last.Day);
		LQ_QD button = Make<LQ_QD>();
		button.jiangli.transform.localPosition = Away;

		// Only a claim from an earlier date is offered: yesterday, or the same day 11 months back.
		// Today's is not.
		button.OnQD();
		LQ_Init panel = SignIn();

		Vector3 expected = offered ? Vector3.zero : Away;
		Assert.Equal(expected, button.jiangli.transform.localPosition);
		Assert.Equal(expected, panel.jiangli.transform.localPosition);
	}

	[Fact]
	public void SignInOffersNothingOnceAllTwentyEightDaysAreClaimed()
	{
		Player player = Player.GetInstance();
		// With all 28 days claimed no date offers it, and the last day's mark shows.
		player.LQDay(28);
		LQ_QD button = Make<LQ_QD>();
		button.jiangli.transform.localPosition = Away;

		button.OnQD();
		LQ_Init panel = SignIn();

		Assert.Equal(Away, button.jiangli.transform.localPosition);
		Assert.Equal(Away, panel.jiangli.transform.localPosition);
		Assert.Equal(Vector3.one, panel.lq[27].transform.localScale);
	}

	[Fact]
	public void SignInPagesSlideOnePageAtATimeWithinFourPages()
	{
		SignIn();
		HuanYe2 pager = Make<HuanYe2>();

		// OnYouButton on the first page and the fourth OnZhouButton are both refused. The pages
		// are 1800 apart, so the last of four sits sprite1 at -5400.
		pager.OnYouButton();
		for (int i = 0; i < 4; i++)
			pager.OnZhouButton();
		// 0.3 s lets the slide finish before the positions are read.
		Engine.Run(0.3f);
		Assert.Equal(new Vector3(-5400, -387, 0), pager.sprite1.transform.localPosition);
		Assert.Equal(new Vector3(0, -387, 0), pager.sprite4.transform.localPosition);

		// One OnYouButton press goes back a page, to -3600, leaving Gold2's index at 2.
		pager.OnYouButton();
		Engine.Run(0.3f);
		Assert.Equal(new Vector3(-3600, -387, 0), pager.sprite1.transform.localPosition);
		Assert.Equal(2, Gold2.list_currentIndex);
	}

	[Fact]
	public void MonthlyPassOncePaidOffersADailyClaimThatPaysOnce()
	{
		Player player = Player.GetInstance();
		SDK_SJ paid = Make<SDK_SJ>();
		// A paid result sets the pass with today's date and sends the offer to y -12000.
		paid.OnBaoYue("true");
		Assert.True(player.baoyue);
		Assert.Equal(DateTime.Now.Month, player.baoyue_yue);
		Assert.Equal(DateTime.Now.Day, player.baoyue_day);
		Assert.Equal(new Vector3(0, -12000, 0), paid.baoyue.transform.localPosition);

		BaoYueButton button = Make<BaoYueButton>();
		button.OnBaoYue();
		// While the pass is held, the button opens the panel and hides the purchase.
		Assert.Equal(Vector3.zero, button.panel.transform.localPosition);
		Assert.Equal(Vector3.zero, button.goumai.transform.localScale);

		BaoYueInit init = Make<BaoYueInit>();
		init.baoyuelq.transform.localPosition = Away;
		Engine.Step(0.02f);
		Assert.Equal(Vector3.zero, init.baoyuelq.transform.localPosition);

		BaoYueLQ claim = Make<BaoYueLQ>();
		// A claim pays 168888, makes both item labels 15 and sends the panel to y -14000.
		claim.Onlq();
		Assert.Equal(168888, player._gold);
		Assert.Equal("15", claim._daodan.text);
		Assert.Equal("15", claim._danqi.text);
		Assert.Equal(new Vector3(0, -14000, 0), claim.panel.transform.localPosition);

		// A new BaoYueInit on the same day does not offer the claim again.
		init = Make<BaoYueInit>();
		init.baoyuelq.transform.localPosition = Away;
		Engine.Step(0.02f);
		Assert.Equal(Away, init.baoyuelq.transform.localPosition);
	}

	[Theory]
	[InlineData(0, true)]
	[InlineData(1, false)]
	public void PassRunsOutOnTheSameDayAMonthOn(int monthsAgo, bool held)
	{
		Player player = Player.GetInstance();
		player.SetBaoyue(true);
		// The pass dates from the same day, either this month or one month back.
		player.baoyue_yue = DateTime.Now.AddMonths(-monthsAgo).Month;
		player.baoyue_day = DateTime.Now.Day;
		BaoYueInit init = Make<BaoYueInit>();
		init.baoyuelq.transform.localPosition = Away;

		Engine.Step(0.02f);

		// A pass from one month back on the same day has lapsed, and its claim is not offered.
		Assert.Equal(held, player.baoyue);
		Assert.Equal(held ? Vector3.zero : Away, init.baoyuelq.transform.localPosition);
	}

	[Fact]
	public void PassButtonOffersThePurchaseUntilThePassIsHeld()
	{
		// After Isshow("false") and with no pass held, the button shows the purchase sprite and
		// hides sprite and zifei.
		Make<ZS_Show>().Isshow("false");
		BaoYueButton button = Make<BaoYueButton>();

		button.OnBaoYue();

		Assert.Equal(Vector3.one, button.goumai.transform.localScale);
		Assert.Equal(Vector3.zero, button.sprite.transform.localScale);
		Assert.Equal(Vector3.zero, button.zifei.transform.localScale);
		Assert.Equal("lijiqianggou", button.goumai.normalSprite);
	}
}
