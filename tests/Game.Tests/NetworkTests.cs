/*
 * The game's network jobs against stubs/Servers, started in-process on a free loopback port with WWW_HOST pointed at
 * it, as a run on this machine points the game's fixed URLs there.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts a job, then calls StepUntil to run frames and sleep until the reply shows in
/// Player or the log, and reads the report Servers wrote through LastReport. The port comes from
/// binding a TcpListener to port 0 and reading the one it was given. That listener is then stopped
/// so Servers can bind the port. Dispose clears WWW_HOST and closes the listener before the base
/// Dispose.
/// </summary>
public class NetworkTests : GameTest
{
	readonly HttpListener servers;

	public NetworkTests()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		servers = global::Servers.Start(port);
		Environment.SetEnvironmentVariable("WWW_HOST", "127.0.0.1:" + port);
	}

	public override void Dispose()
	{
		Environment.SetEnvironmentVariable("WWW_HOST", null);
		servers.Close();
		base.Dispose();
	}

	// Frames until the condition holds, giving the HTTP request real time to finish.
	static void StepUntil(Func<bool> done)
	{
		// This runs at most 500 rounds of one 0.02 s frame and a 10 ms sleep. If done never holds
		// it just returns, and the test's assertions fail.
		for (int i = 0; i < 500 && !done(); i++)
		{
			Engine.Step(0.02f);
			Thread.Sleep(10);
		}
	}

	[Fact]
	public void BeijingTimeGivesTodaysMonthAndDayOnceTheReplyArrives()
	{
		NetTime time = Make<NetTime>();

		time.GetBeiJingTime();
		// GetMonth is 0 until the reply is in; the expected date is UTC plus 8 hours.
		Assert.Equal(0, time.GetMonth());
		StepUntil(() => time.GetMonth() != 0);

		DateTime beijing = DateTime.UtcNow.AddHours(8);
		Assert.Equal(beijing.Month, time.GetMonth());
		Assert.Equal(beijing.Day, time.GetDay());
	}

	// The fields of the last billing report the servers logged.
	string[] LastReport()
	{
		// Takes the last line starting with Billing report and splits what follows its first ": "
		// on " | ", so "Billing report: a | b" gives a and b.
		string line = Log.Split('\n').Last(l => l.StartsWith("Billing report"));
		return line.Substring(line.IndexOf(": ") + 2).Trim().Split(" | ");
	}

	[Fact]
	public void ChallengeWithoutGoldPostsASignedReportStoresTheReplyAndOrders()
	{
		GoTiaoZhan entry = Make<GoTiaoZhan>();
		Player player = Player.GetInstance();

		entry.Tiaozhan();
		StepUntil(() => player.SDK_007 != null);

		string[] report = LastReport();
		Assert.Equal(8, report.Length);
		Assert.Equal("007", report[3]);
		Assert.Equal("4", report[4]);
		// The fourth field is the billing point and the fifth is 4. The eighth is the lowercase
		// hex MD5 of the first seven joined by &, followed by 7 and the signing key string.
		string signed = string.Join("&", report.Take(7)) + "7" + "YOUR_SIGNING_KEY";
		Assert.Equal(Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(signed))).ToLower(), report[7]);
		Assert.Equal("unpaid", player.SDK_007);
		Assert.Contains("Android order 007: unpaid", Log);
		Assert.False(player.pCarlock_six);
		Assert.Equal(0, player._gold);
	}

	[Theory]
	[InlineData(typeof(ShiLianChou), "TenEven", "007")]
	[InlineData(typeof(OnShouChong), "OnpShouChongLibao", "003")]
	[InlineData(typeof(OnBuyXinShouLibao), "OnBuyXinShouLiBao", "001")]
	[InlineData(typeof(OnBuyJiShuLibao), "OnBuyJiShuLiBao", "002")]
	[InlineData(typeof(OnShengji), "OnBuyShengJiLiBao", "011")]
	[InlineData(typeof(OnBuyShengJi), "OnBuy", "011")]
	public void EachStartedReportCarriesItsBillingPointAndKeepsTheReply(Type screen, string button, string point)
	{
		Component offer = new GameObject(screen.Name).AddComponent(screen);
		Engine.Wire(offer);
		Player player = Player.GetInstance();
		// The reply field is looked up by name, SDK_ plus the point, so OnShengji and OnBuyShengJi
		// both fill SDK_011.
		var reply = typeof(Player).GetField("SDK_" + point);

		screen.GetMethod(button).Invoke(offer, null);
		StepUntil(() => reply.GetValue(player) != null);

		Assert.Equal(point, LastReport()[3]);
		Assert.Equal("unpaid", reply.GetValue(player));
		Assert.Contains("Android order " + point + ": unpaid", Log);
	}

	[Fact]
	public void UnreachableServerOnlyLogsTheErrorAndKeepsTheStoredReply()
	{
		// Port 1 on loopback refuses the connection: the error is logged, SDK_007 keeps its
		// earlier value, and the order is still logged as unpaid.
		Environment.SetEnvironmentVariable("WWW_HOST", "127.0.0.1:1");
		Player player = Player.GetInstance();
		player.SDK_007 = "earlier";

		Make<GoTiaoZhan>().Tiaozhan();
		StepUntil(() => Log.Contains("Connection refused"));

		Assert.Contains("Connection refused", Log);
		Assert.Equal("earlier", player.SDK_007);
		Assert.Contains("Android order 007: unpaid", Log);
	}

	[Theory]
	[InlineData(NetworkReachability.ReachableViaLocalAreaNetwork, NetWorkState.Wifi)]
	[InlineData(NetworkReachability.ReachableViaCarrierDataNetwork, NetWorkState.DataNetwork)]
	[InlineData(NetworkReachability.NotReachable, NetWorkState.UnReachable)]
	public void NetworkStateFollowsReachability(NetworkReachability reachability, NetWorkState state)
	{
		Application.internetReachability = reachability;

		Assert.Equal(state, Make<NetState>().GetState());
	}
}
