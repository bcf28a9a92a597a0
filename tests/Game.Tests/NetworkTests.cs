/*
 * The game's network jobs against stubs/Servers, started in-process on a free loopback port with WWW_HOST pointed at
 * it, as a run on this machine points the game's fixed URLs there.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;
using Xunit;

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
		Assert.Equal(0, time.GetMonth());
		StepUntil(() => time.GetMonth() != 0);

		DateTime beijing = DateTime.UtcNow.AddHours(8);
		Assert.Equal(beijing.Month, time.GetMonth());
		Assert.Equal(beijing.Day, time.GetDay());
	}
}
