/*
 * Race scripts that stand on the engine alone: missile launches, the delayed reveal, the tutorial finger, pausing,
 * and the speed-line fade.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds its GameObjects by hand, registers prefabs with Engine.AddResource and drives
/// frames with Engine.Step and Engine.Run. It then checks clones found by name, active flags,
/// Time.timeScale, positions or a material's alpha.
/// </summary>
public class RaceEffectTests : GameTest
{
	static int Count(string name)
	{
		int n = 0;
		// Each object found is renamed counted so the next Find moves on. The names stay changed,
		// so a second Count of the same name finds nothing.
		for (GameObject found = GameObject.Find(name); found != null; found = GameObject.Find(name))
		{
			n++;
			found.name = "counted";
		}
		return n;
	}

	[Fact]
	public void LaunchSpawnsAMissileCopyAboveTheCar()
	{
		GameObject missile = new GameObject("Missile");
		Engine.AddResource("missile", missile);
		LaunchSocket launcher = new GameObject("Car").AddComponent<LaunchSocket>();
		launcher._socket = missile.transform;
		launcher.transform.position = new Vector3(3, 1, 7);
		launcher.transform.rotation = Quaternion.Euler(0, 90, 0);
		Engine.Step(0.02f);

		launcher.Launch();

		GameObject copy = GameObject.Find("Missile(Clone)");
		Assert.NotNull(copy);
		// From (3, 1, 7) yawed 90°, the copy appears 2.5 higher at (3, 3.5, 7) facing +x. == is
		// used because Unity's Vector3 operator compares within a small tolerance.
		Assert.Equal(new Vector3(3, 3.5f, 7), copy.transform.position);
		Assert.True(new Vector3(1, 0, 0) == copy.transform.forward);
	}

	[Fact]
	public void RivalMissilesLaunchOnlyOnTheTenSecondTimer()
	{
		GameObject missile = new GameObject("Missile");
		Engine.AddResource("missile", missile);
		GameObject car = new GameObject("Car");
		car.AddComponent<LaunchSocket>()._socket = missile.transform;
		car.AddComponent<AI_Missile>();

		Engine.Run(9.9f);
		Assert.Equal(0, Count("Missile(Clone)"));
		Engine.Run(300);
		Assert.True(Count("Missile(Clone)") > 0);
	}

	[Fact]
	public void DelayHidesItsObjectsAndShowsThemAfterItsTime()
	{
		Delay delay = Make<Delay>();
		delay.delayTime = 0.5f;
		GameObject child = new GameObject("Child");
		child.transform.parent = delay.transform;
		// The first step deactivates Delay's own object and its child; after delayTime 0.5 s both
		// are active again.
		Engine.Step(0.02f);
		Assert.False(delay.gameObject.activeSelf);
		Assert.False(child.activeSelf);

		Engine.Run(0.5f);

		Assert.True(delay.gameObject.activeSelf);
		Assert.True(child.activeInHierarchy);
	}

	[Fact]
	public void TutorialFingerTweensOnRealTimeWhileTheGameIsPaused()
	{
		GameObject finger = new GameObject("Finger");
		finger.transform.localPosition = new Vector3(20, 50, 0);
		TweenPosition tween = finger.AddComponent<TweenPosition>();
		tween.enabled = false;
		finger.AddComponent<TeachFinger>();
		// With timeScale 0 the finger still ends at (120, -50, 0), 100 right and 100 down from its
		// start, so its tween runs on unscaled time; TeachFinger leaves timeScale at 0.
		Time.timeScale = 0;

		Engine.Run(0.25f);
		Assert.Equal(0, Time.timeScale);
		Engine.Run(1.1f);

		Assert.Equal(new Vector3(120, -50, 0), finger.transform.localPosition);
	}

	[Fact]
	public void PauseStopsTimeAndResumeRestoresIt()
	{
		stop pause = Make<stop>();

		pause.OnGameStop();
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(Vector3.zero, pause.panel.transform.localPosition);
		Engine.Run(1);
		Assert.Equal(0, Time.time);

		pause.OnGameGo();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(new Vector3(0, -8000, 0), pause.panel.transform.localPosition);
	}

	[Fact]
	public void SpeedLineFadesInToItsTargetAndOutUntilItSwitchesOff()
	{
		EffectCarSpeedLine effect = Make<EffectCarSpeedLine>();
		Material line = effect._speedLine.AddComponent<Renderer>().material;
		Engine.Step(0.02f);
		Assert.Equal(0, line.GetColor("_TintColor").a);

		// Speed 150 against 100 and 200 brings alpha to 0.25 within 0.2 s. After StopFastEffect,
		// 0.2 s of fading is enough for _speedLine to turn itself off.
		effect.ShowFastEffect(150, 100, 200);
		Engine.Run(0.2f);
		Assert.Equal(0.25f, line.GetColor("_TintColor").a, 3);

		effect.StopFastEffect();
		Engine.Run(0.2f);
		Assert.False(effect._speedLine.activeSelf);
	}
}
