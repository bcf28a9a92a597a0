/*
 * The race as the game runs it: the host builds a track scene (the track root with TrackManager,
 * RaceCount and a rule, rival markers, the way, the HUD, the item buttons, the camera), car prefabs are registered
 * under "Cars/<id>", and the frames, presses and pickups are played on it. Then the rules the race rests on.
 */
using UnityEngine;
using Xunit;

public class RaceTests : GameTest
{
	/// <summary>
	/// The track root's TrackManager, set by Track and read for the player's car, the rival list,
	/// the start flag and AddGold.
	/// </summary>
	TrackManager track;
	/// <summary>
	/// The HUD from Track, holding the countdown, speed, drift, place and result labels and the
	/// star row read by the asserts.
	/// </summary>
	RaceUI ui;
	No2UI no2;
	SocketUI socket;
	SmoothFollow follow;

	/// <summary>
	/// Makes a new object and puts it under parent. The track, the way, the HUD rows and the car
	/// parts are all built as trees this way.
	/// </summary>
	static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	// A car prefab: Car, whose [RequireComponent]s bring the rest, front wheels (tyre smoke on the left one), the
	// nitrogen exhausts, the back lights, a missile launcher (its missile explodes into a blast), the "SpeedLine"
	// child with its line, a name label and a collider.
	static GameObject CarPrefab()
	{
		// The prefab that LaunchSocket clones, found later as "Missile(Clone)". At speed 100 it
		// moves 2 units in each 0.02 s step, which is the bound the missile tests allow for.
		GameObject missile = new GameObject("Missile");
		missile.AddComponent<Socket>()._speed = 100;
		missile.AddComponent<Explosion>()._explosionBig = new GameObject("Blast").AddComponent<ExplosionCompeleted>().transform;
		Engine.AddResource("Missile", missile);

		GameObject car = new GameObject("Car");
		Car c = car.AddComponent<Car>();
		c._wheelFL = Child(car, "WheelFL");
		c._wheelFR = Child(car, "WheelFR");
		c._wheelFL.AddComponent<CarWheel>();
		c._wheelFR.AddComponent<CarWheel>();
		TireMarkSmoke smoke = c._wheelFL.AddComponent<TireMarkSmoke>();
		smoke._tireMark = Child(c._wheelFL, "TireMark");
		smoke._tireMark.AddComponent<TrailRenderer>();
		smoke._tireSmoke = Child(c._wheelFL, "TireSmoke");
		Child(smoke._tireSmoke, "Smoke").AddComponent<ParticleSystem>();
		GameObject line = Child(Child(car, "SpeedLine"), "Line");
		line.AddComponent<Renderer>();
		car.GetComponent<EffectCarSpeedLine>()._speedLine = line;
		EffectNo2 jet = car.AddComponent<EffectNo2>();
		jet._leftNo2 = Child(car, "LeftNo2");
		jet._rightNo2 = Child(car, "RightNo2");
		EffectBackLight lights = car.AddComponent<EffectBackLight>();
		lights._leftLight = Child(car, "LeftLight");
		lights._rightLight = Child(car, "RightLight");
		car.AddComponent<LaunchSocket>()._socket = missile.transform;
		Child(car, "Name").AddComponent<UILabel>();
		car.AddComponent<BoxCollider>();
		return car;
	}

	// The host's part for a track scene: the camera, the way (a point every 50 along z, the last at finish), the HUD
	// with its stars and results table, the item buttons, and the track root with TrackManager, RaceCount, the rule,
	// the player's start at the origin and a rival marker every 10 ahead for each (top speed, acceleration) pair.
	void Track<TRule>(float finish, params float[] rivals) where TRule : Rules
	{
		GameObject car = CarPrefab();
		// The same prefab is registered under both ids: the player's car is built from 1001 and
		// every rival marker asks for 1002.
		Engine.AddResource("Cars/1001", car);
		Engine.AddResource("Cars/1002", car);

		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		follow = camera.AddComponent<SmoothFollow>();
		camera.AddComponent<CameraShake>();

		GameObject way = new GameObject("Way");
		way.AddComponent<CarWayPoint>();
		// Way points run from 50 to finish. A finish of 100 gives two points, at z 50 and 100, and
		// the second is the one the bend test moves.
		for (float z = 50; z <= finish; z += 50)
			Child(way, "Point").transform.position = new Vector3(0, 0, z);

		ui = Make<RaceUI>();
		Engine.Wire(ui.gameObject.AddComponent<Honor>());
		for (int i = 0; i < 3; i++)
			Child(ui._star.gameObject, "Star").SetActive(false);
		ClosingRankingUI table = ui.gameObject.AddComponent<ClosingRankingUI>();
		// Five rows of six label cells each, read back through Cell(row, column).
		table._rankings = new Transform[5];
		for (int i = 0; i < 5; i++)
		{
			table._rankings[i] = new GameObject("Row").transform;
			for (int j = 0; j < 6; j++)
				Child(table._rankings[i].gameObject, "Cell").AddComponent<UILabel>();
		}
		no2 = Make<No2UI>();
		socket = Make<SocketUI>();

		GameObject root = new GameObject("Track");
		// The root stays inactive while its components are added. None of them wakes until
		// _startPos, the rule and every rival marker are in place.
		root.SetActive(false);
		for (int i = 0; i < rivals.Length; i += 2)
		{
			CarAIAgent marker = Child(root, "Rival").AddComponent<CarAIAgent>();
			// i moves in steps of 2 over (top speed, acceleration) pairs, so the markers stand at
			// z 10, 20, 30 and so on. The second pair's rival therefore starts at z 20.
			marker.transform.position = new Vector3(0, 0, 5 * i + 10);
			marker._carID = "1002";
			marker._maxSpeed = rivals[i];
			marker._acceleration = rivals[i + 1];
		}
		track = root.AddComponent<TrackManager>();
		track._startPos = Child(root, "Start").transform;
		root.AddComponent<RaceCount>();
		root.AddComponent<TRule>();
		root.SetActive(true);
	}

	Car PlayerCar { get { return track._PlayerCar.GetComponent<Car>(); } }

	Transform Rival(int i)
	{
		// Index i follows marker order, so Rival(0) is the one that starts at z 10.
		return (Transform)track.GetAICars()[i];
	}

	string Cell(int row, int column)
	{
		return ui.GetComponent<ClosingRankingUI>()._rankings[row].GetChild(column).GetComponent<UILabel>().text;
	}

	[Fact]
	public void TheTrackBuildsThePlayersUpgradedCarAndARivalOnEachMarker()
	{
		Player.GetInstance().Car_level(1001, 2); // top speed 230 + 3
		Track<Rules>(100, 20, 0.1f, 30, 0.2f);

		// With car level 2 the asserts expect a top speed of 233/5 = 46.6 and an acceleration of
		// 0.15. The car starts with its control off, before the countdown.
		Car car = PlayerCar;
		Assert.Equal("Player", car.tag);
		Assert.Equal(LayerMask.NameToLayer("Player"), car._wheelFL.layer);
		Assert.Equal(233 / 5f, car._maxSpeed);
		Assert.Equal(0.15f, car._acceleration);
		Assert.False(car.GetComponent<CarControl>().enabled);
		Assert.Equal(2, track.GetAICars().Count);
		Car rival = Rival(1).GetComponent<Car>();
		Assert.Equal("AICar", rival.tag);
		Assert.Equal(new Vector3(0, 0, 20), rival.transform.position);
		Assert.Equal(30, rival._maxSpeed);
		Assert.Equal("电脑", rival._driverName);
		Assert.False(rival.GetComponent<CarAI>().enabled);
		Assert.False(rival.GetComponent<CarAudio>().enabled);
		// A rival's speed-line object is inactive from the start.
		Assert.False(rival.transform.FindChild("SpeedLine").GetChild(0).gameObject.activeSelf);
	}

	[Fact]
	public void TheCountdownShowsThreeTwoOneThenReleasesTheCarsAndTheClock()
	{
		Track<Rules>(100, 20, 0.1f);

		// 1.5 s shows 3, 2.5 s shows 2 and 3.5 s shows 1, with the car still at the origin. By 4.5
		// s the race has started and the number is hidden.
		Engine.Run(1.5f);
		Assert.Equal("Lsgo_3", ui._startNumber.spriteName);
		Engine.Run(1);
		Assert.Equal("Lsgo_2", ui._startNumber.spriteName);
		Engine.Run(1);
		Assert.Equal("Lsgo_1", ui._startNumber.spriteName);
		Assert.False(track._IsStarted);
		Assert.Equal(Vector3.zero, track._PlayerCar.transform.position);

		Engine.Run(1);
		Assert.True(track._IsStarted);
		Assert.False(ui._startNumber.enabled);
		Engine.Run(1);
		Assert.True(track._PlayerCar.transform.position.z > 0);
		Assert.True(Rival(0).position.z > 10);
		// One second after the start the clock label reads "1" and both cars have moved forward.
		Assert.Equal("1", ui._secondLabel_runTime.text);
	}

	[Fact]
	public void DraggingSteersThePlayersCarAndTheSpeedLabelsFollowIt()
	{
		Track<Rules>(1000);
		ui._steerSensitive = 1;
		// Run past the 4.5 s countdown so that the drag reaches a car that can be steered.
		Engine.Run(4.5f);

		Input.mouseButton = true;
		Input.mouseX = 0.5f;
		Engine.Run(1);

		Car car = PlayerCar;
		Assert.True(car.transform.forward.x > 0.1f);
		// The speed label is the current speed times 5, cut to an integer. The bar fills with the
		// current speed as a share of the top speed.
		Assert.Equal(((int)(car._currentSpeed * 5)).ToString(), ui._uiSpeed.text);
		Assert.Equal(car._currentSpeed / car._maxSpeed, ui._speedProgress.fillAmount);
		Input.mouseButton = false;
		// One step after the button is let go, the front wheel's angle is back to 0.
		Engine.Step(0.02f);
		Assert.Equal(0, car._wheelFL.GetComponent<CarWheel>()._currentWheelAngle);
	}

	[Fact]
	public void ANitrogenPressBoostsForTheCarsTimeAndWithNoneLeftOpensTheBuyPanelAndPauses()
	{
		Player.GetInstance().SetItemNum(2, 1);
		Track<Rules>(1000);
		// 4.1 s is past the release, so the single nitrogen set above can be used.
		Engine.Run(4.1f);

		no2.StartNo2();
		Car car = PlayerCar;
		// The unboosted top speed is 46, and the boost raises it by 1.3 to 59.8. The follow
		// distance goes from 10 to 11 and comes back after 3.1 s.
		Assert.Equal(46 * 1.3f, car._maxSpeed, 3);
		Assert.Equal(0.3f, car._acceleration, 3);
		Assert.Equal(0, Player.GetInstance()._Nitrogen);
		Assert.Equal("0", no2._num.text);
		Assert.Equal(1, RaceCount.GetInstance().UseNo2Count);
		Assert.Equal(11, follow.distance);
		Engine.Run(3.1f);
		Assert.Equal(46, car._maxSpeed, 3);
		Assert.Equal(10, follow.distance);

		// With none left, a press moves the buy panel to the origin and stops time.
		no2.StartNo2();
		Assert.Equal(Vector3.zero, no2._buyPanel.transform.localPosition);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void AMissileLaunchSpendsOneAndHomesOnTheRivalAhead()
	{
		// Kind 1 is missiles, so the player holds 3 and the launch leaves 2.
		Player.GetInstance().SetItemNum(1, 3);
		Track<Rules>(100, 20, 0.1f);
		Engine.Step(0.02f);

		socket.LaunchSocket();
		Assert.Equal(2, Player.GetInstance()._Missile);
		Assert.Equal("2", socket._num.text);
		Assert.Equal(1, RaceCount.GetInstance().UseMissileCount);

		GameObject missile = GameObject.Find("Missile(Clone)");
		// The aim point is the first rival's position, one unit up. After one step the missile
		// must face it exactly.
		Vector3 target = Rival(0).position + Vector3.up;
		Engine.Step(0.02f);
		Assert.True((target - missile.transform.position).normalized == missile.transform.forward);
		Vector3 last = missile.transform.position;
		// The loop allows at most 20 steps (0.4 s) and stops as soon as the missile is gone, so
		// last is its final position before the blast.
		for (int i = 0; i < 20 && missile != null; i++)
		{
			last = missile.transform.position;
			Engine.Step(0.02f);
		}
		// Gone within 1 of the aim point, having flown at most 2 since it was last seen, leaving its blast there for 3 s.
		Assert.True(missile == null);
		Assert.True(Vector3.Distance(last, target) < 3);
		GameObject blast = GameObject.Find("Blast(Clone)");
		Assert.True(Vector3.Distance(blast.transform.position, target) < 3);
		Engine.Run(3.1f);
		Assert.True(blast == null);
	}

	[Fact]
	public void AHardTurnDriftsWithTyreSmokeAndTheDriftIsMeasuredAndShown()
	{
		Track<Rules>(1000);
		// On Android the tilt in Input.acceleration steers instead of the mouse. At 50
		// sensitivity, a tilt of 0.8 held for one second makes the car drift.
		Application.platform = RuntimePlatform.Android;
		ui._gravitySensitive = 50;
		Engine.Run(5);

		Input.acceleration = new Vector3(0.8f, 0, 0);
		Engine.Run(1);
		CarControl control = track._PlayerCar.GetComponent<CarControl>();
		ParticleSystem smoke = track._PlayerCar.GetComponentInChildren<ParticleSystem>();
		GameObject light = track._PlayerCar.GetComponent<EffectBackLight>()._leftLight;
		Assert.True(control.IsDrift());
		Assert.True(smoke.isPlaying);
		Assert.True(light.activeSelf);
		Assert.True(ui._driftSprite.gameObject.activeSelf);
		// While drifting, tyre smoke plays, the back lights and the drift sprite show, and the
		// distance label is past 5.
		Assert.True(int.Parse(ui._driftDistance.text) > 5);

		Input.acceleration = Vector3.zero;
		Engine.Run(0.1f);
		Assert.False(control.IsDrift());
		Assert.False(smoke.isPlaying);
		Assert.False(light.activeSelf);
		Assert.False(ui._driftSprite.gameObject.activeSelf);
		// After release the stored best drift is greater than the number the label still holds.
		Assert.True(RaceCount.GetInstance().GetDriftMaxDistance() > int.Parse(ui._driftDistance.text));
	}

	[Fact]
	public void ALanternPickedByThePlayerPausesAndItsFreeGiftGrantsItemsAndResumes()
	{
		Track<Rules>(100, 20, 0.1f);
		DengLong lantern = Make<DengLong>();
		DL_LiBao gift = new GameObject("Gift").AddComponent<DL_LiBao>();
		gift.no2 = no2;
		gift.sock = socket;
		Engine.Wire(gift);
		Engine.Step(0.02f);

		// A trigger from the player's collider stops time at once and brings the free-gift panel
		// to the origin. The lantern is destroyed by the next step.
		lantern.gameObject.SendMessage("OnTriggerEnter", track._PlayerCar.GetComponent<Collider>());
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(Vector3.zero, lantern.mianfei.transform.localPosition);
		Engine.Step(0.02f);
		Assert.True(lantern == null);

		// Claiming the gift starts time again, gives two of each item, updates the missile
		// button's count and sends its panel to y -8000.
		gift.GetDl();
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(2, Player.GetInstance()._Missile);
		Assert.Equal(2, Player.GetInstance()._Nitrogen);
		Assert.Equal("2", socket._num.text);
		Assert.Equal(new Vector3(0, -8000, 0), gift.mianfei.transform.localPosition);
	}

	[Fact]
	public void AWonRacePaysItsCoinsTimesTheStarsAndSavesTheStagesStars()
	{
		// Stage 0 is the one whose stars are read back after the restart.
		Player.GetInstance().Nownumber = 0;
		Track<Rules>(100, 20, 0.1f);
		Engine.Run(5);
		Collider player = track._PlayerCar.GetComponent<Collider>();
		// Three coin pickups: two by the player and one by the rival. Only the player's two count,
		// so the total reads 20 and each coin is worth 10.
		foreach (Collider car in new[] { player, player, Rival(0).GetComponent<Collider>() })
			Make<JinBi>().gameObject.SendMessage("OnTriggerEnter", car);
		Assert.Equal("20", ui._totalGoldLabel.text);
		// Ten more seconds takes the player across the finish at 100, ahead of the rival that
		// starts at z 20 with acceleration 0.1.
		Engine.Run(10);

		// The player's two coins of 10; first place gives 3 stars: 20 + 20 x 3.
		Assert.Equal("20", ui._goldLabel.text);
		Assert.Equal("60", ui._rewardGoldLabel.text);
		Assert.Equal("80", ui._totalGoldLabel1.text);
		Assert.Equal("no1", ui._cup.spriteName);
		Assert.Equal("第 1 名", ui._playerRanking.text);
		Assert.True(ui._star.transform.GetChild(2).gameObject.activeSelf);
		Assert.True(ui._winPanel.gameObject.activeSelf);
		// After the finish the player's car carries a CarAI.
		Assert.NotNull(track._PlayerCar.GetComponent<CarAI>());
		// Reset and a fresh GetInstance read the saved game. The result is gold 80, 3 stars on
		// stage 0, and the guanka_suo flag set on stage 1.
		Engine.Reset();
		Player saved = Player.GetInstance();
		Assert.Equal(80, saved._gold);
		Assert.Equal(3, saved.player_guanka[0].guanka_level);
		Assert.True(saved.player_guanka[1].guanka_suo);
	}

	[Fact]
	public void PauseStopsTheRaceAndTheResultButtonSavesTheClearedStageAndGoesToTheGarage()
	{
		Player.GetInstance().player_guankaID = "1001_2";
		Track<Rules>(100, 20, 0.1f);
		ZhanTingGame pause = Make<ZhanTingGame>();
		// Paused before the countdown: after 5 s time is stopped, the pause object shows and no
		// countdown number has appeared.
		pause.SetZt();
		Engine.Run(5);
		Assert.Equal(0, Time.timeScale);
		Assert.True(pause.mobject.activeSelf);
		Assert.Equal("", ui._startNumber.spriteName);

		pause.SetZtCloce();
		// Once resumed, 15 s is enough to finish. returnHall loads the Garage one step later.
		Engine.Run(15);
		Make<WinUI>().returnHall();
		Engine.Step(0.02f);
		Assert.Equal("Garage", Application.loadedLevelName);
		Assert.True(Player.GetInstance().guankaLibao);
		Engine.Reset();
		Assert.Equal(1, Player.GetInstance().guanka_2);
	}

	[Fact]
	public void ATutorialLessonWaitsForATiltAndTheEndGrantsFiveOfEachAndMarksTheTutorialDone()
	{
		// Scene "1000" is the tutorial track. There the missile and nitrogen buttons start
		// disabled.
		Application.LoadLevel("1000");
		Engine.Step(0.02f);
		UIButton missiles = new GameObject("Button_Socket").AddComponent<UIButton>();
		UIButton nitrogen = new GameObject("Button_No2").AddComponent<UIButton>();
		GameObject lesson = new GameObject("Lesson");
		lesson.AddComponent<TweenPosition>().enabled = false;
		lesson.AddComponent<TeachFinger>();
		TeachSteer steer = lesson.AddComponent<TeachSteer>();
		steer._teachPos = lesson.AddComponent<TeachPos>();
		Engine.Wire(steer);
		lesson.AddComponent<TeachDrift>();
		Assert.False(missiles.enabled);
		Assert.False(nitrogen.enabled);

		// After 0.3 s the lesson stops time. One step with a tilt of 0.4 hides it and lets time
		// run again.
		Engine.Run(0.3f);
		Assert.Equal(0, Time.timeScale);
		Input.acceleration = new Vector3(0.4f, 0, 0);
		Engine.Step(0.02f);
		Assert.False(lesson.activeSelf);
		Assert.Equal(1, Time.timeScale);

		// Leaving the tutorial loads the Garage. After a restart the save holds 5 missiles, 5
		// nitrogen and _found set.
		Make<NewOver>().returnHall();
		Engine.Step(0.02f);
		Assert.Equal("Garage", Application.loadedLevelName);
		Engine.Reset();
		Player player = Player.GetInstance();
		Assert.Equal(5, player._Missile);
		Assert.Equal(5, player._Nitrogen);
		Assert.True(player._found);
	}

	[Fact]
	public void ABoostShowsSpeedLinesAndShakesTheCameraAndTheEnginePitchFollowsTheSpeed()
	{
		Player.GetInstance().SetItemNum(2, 1);
		Track<Rules>(1000);
		Engine.Run(5);
		Car car = PlayerCar;
		AudioSource engine = track._PlayerCar.GetComponent<AudioSource>();
		// The engine pitch is the speed as a share of the top speed, plus 0.1. After six more
		// seconds at full speed it is 1.1.
		Assert.Equal(car._currentSpeed / car._maxSpeed + 0.1f, engine.pitch, 0.01f);
		Engine.Run(6);
		Assert.Equal(1.1f, engine.pitch, 3);

		GameObject line = track._PlayerCar.transform.FindChild("SpeedLine").GetChild(0).gameObject;
		Vector3 camera = follow.transform.position;
		no2.StartNo2();
		// Two seconds into the boost the speed line's tint alpha is 0.3 and the camera has moved.
		Engine.Run(2);
		Assert.Equal(0.3f, line.GetComponent<Renderer>().material.GetColor("_TintColor").a, 2);
		Assert.True(camera != follow.transform.position);

		// Four seconds after the press the boost is over, the line is hidden and the pitch is back
		// at 1.1.
		Engine.Run(2);
		Assert.False(line.activeSelf);
		Assert.Equal(1.1f, engine.pitch, 3);
	}

	[Fact]
	public void AHighCarsEngineLoopsRunAndPauseForABoost()
	{
		Player.GetInstance().SetItemNum(2, 1);
		Track<Rules>(1000);
		// The car level is changed on the spawned car before any frame runs with it.
		track._PlayerCar.GetComponent<CarAudio>()._carLevel = CarAudio.CarLevel.High;
		Engine.Run(5);
		AudioSource idle = track._PlayerCar.GetComponent<AudioSource>();
		Assert.True(idle.isPlaying);

		// The looping AudioSource stops while the boost runs and plays again once it ends.
		no2.StartNo2();
		Assert.False(idle.isPlaying);
		Engine.Run(4);
		Assert.True(idle.isPlaying);
	}

	// The rules the race rests on.

	[Fact]
	public void FinishersArePlacedInOrderAndAPlainRaceGivesStarsByPlace()
	{
		// The rivals are a fast one (60, 0.5) from z 10 and a slow one (10, 0.05) from z 20. The
		// fast rival takes row 0, the player places second with exactly two stars, and row 2's
		// column 4 reads "__".
		Track<Rules>(100, 60, 0.5f, 10, 0.05f);
		Engine.Run(15);

		Assert.Equal("第 2 名", ui._playerRanking.text);
		Assert.True(ui._star.transform.GetChild(1).gameObject.activeSelf);
		Assert.False(ui._star.transform.GetChild(2).gameObject.activeSelf);
		Assert.Equal("电脑", Cell(0, 1));
		Assert.Equal("2", Cell(0, 4));
		Assert.Equal("5", Cell(1, 4));
		Assert.Equal("__", Cell(2, 4));
	}

	[Fact]
	public void AReturningPlayerSeesItsPlaceAlongTheWayEverySecond()
	{
		// XinShouOK puts the player on the returning path, where the place label is shown.
		Player.GetInstance().XinShouOK();
		Track<Rules>(200, 30, 0.2f);
		// 3 s into the race the rival is past the first way point and the player 16 short of it.
		Engine.Run(7.5f);
		// First the rival (30, 0.2) leads, then 4 s later the player does.
		Assert.Equal("2", ui._no.text);
		Engine.Run(4);
		Assert.Equal("1", ui._no.text);
	}

	[Theory]
	[InlineData(60, 1)]
	[InlineData(61, 2)]
	public void RuleDriftCountsTheBestDriftPastEachThreshold(int frames, int stars)
	{
		// Top speed 50 at once: one unit of way a 0.02 s step, so the drift is as long as the steps held.
		Player.GetInstance()._Car1.nJiasu = 100;
		Player.GetInstance()._Car1.nMaxjiasu = 250;
		Track<Rule_Drift>(100);
		Application.platform = RuntimePlatform.Android;
		ui._gravitySensitive = 50;
		// 4.2 s puts the car at top speed just after the release, before the tilt begins.
		Engine.Run(4.2f);

		Input.acceleration = new Vector3(0.8f, 0, 0);
		for (int i = 0; i < frames; i++)
			Engine.Step(0.02f);
		Input.acceleration = Vector3.zero;
		Engine.Run(10);

		Assert.Equal(frames, RaceCount.GetInstance().GetDriftMaxDistance());
		Assert.Equal(frames.ToString(), ui._DriftLabel.text);
		// 60 steps give one star and 61 give two, so the threshold lies between them.
		Assert.True(ui._star.transform.GetChild(stars - 1).gameObject.activeSelf);
		Assert.False(ui._star.transform.GetChild(stars).gameObject.activeSelf);
	}

	[Fact]
	public void RuleBarricadeCountsOnlyThePlayersKnocksIntoBarricades()
	{
		Track<Rule_Barricade>(100, 20, 0.1f);
		// A plain collider named "Barricade" stands for a wall.
		Collider wall = new GameObject("Barricade").AddComponent<BoxCollider>();
		Collider lantern = Make<DengLong>().gameObject.AddComponent<BoxCollider>();
		Engine.Run(5);

		for (int i = 0; i < 15; i++)
			track._PlayerCar.SendMessage("OnTriggerEnter", wall);
		track._PlayerCar.SendMessage("OnTriggerEnter", lantern);
		track._PlayerCar.SendMessage("OnTriggerEnter", Rival(0).GetComponent<Collider>());
		Rival(0).SendMessage("OnTriggerEnter", wall);
		Engine.Run(10);

		Assert.Equal("15", ui._BarricadeLabel.text);
		Assert.True(ui._star.transform.GetChild(1).gameObject.activeSelf);
		Assert.False(ui._star.transform.GetChild(2).gameObject.activeSelf);
	}

	[Theory]
	[InlineData(50, 1500)]
	[InlineData(300, 0)]
	public void AChallengeWinPaysFiveHundredAStarAndALossNothingAndBothDropTheRivals(float rivalTopSpeed, int gold)
	{
		Player player = Player.GetInstance();
		// The challenge rivals all have top speed 50 or 300 with acceleration 0.5. At 50 the
		// player wins; at 300 the player loses.
		player.Code = false;
		player.Tzs_and_Phb = 1;
		for (int i = 0; i < 4; i++)
			player.PlayerChallenge_CarArray.Add(new PlayerChallenges { PlayerName = "R" + i, PlayerID = 1002, PlayerMaxjiasu = rivalTopSpeed, PlayerJiasu = 0.5f });
		// The four markers only place the challenge rivals; 1500 is 500 for each of the 3 stars of first place.
		Track<Rules>(100, 0, 0, 0, 0, 0, 0, 0, 0);
		Engine.Run(5);
		// The 100 gold added here is absent from both expected totals, 1500 and 0.
		track.AddGold(100);
		Engine.Run(10);

		// The first rival carries the first challenge entry's name.
		Assert.Equal("R0", Rival(0).GetComponentInChildren<UILabel>().text);
		Assert.Equal(gold, player._gold);
		Assert.Equal(gold.ToString(), ui._totalGoldLabel1.text);
		Assert.Empty(player.PlayerChallenge_CarArray);
		// Both outcomes empty the challenge list and show the honor object. shibai is 0 after a
		// win and 1 after a loss.
		Assert.Equal(gold > 0 ? 0 : 1, player.shibai);
		Assert.True(ui.GetComponent<Honor>()._honor.activeSelf);
	}

	[Fact]
	public void WithNoInputTheRivalsDriveRoundABendAndThePlayersCarIsDrivenOnAfterTheFinish()
	{
		Track<Rules>(100, 40, 0.3f);
		// Child 1 is the way point at z 100, moved out to x 60 to make a bend.
		Transform bend = Object.FindObjectOfType<CarWayPoint>().transform.GetChild(1);
		bend.position = new Vector3(60, 0, 100);
		float closest = float.MaxValue;
		// 750 steps of 0.02 s is 15 s. The loop keeps the rival's nearest approach to the bend.
		for (int i = 0; i < 750; i++)
		{
			Engine.Step(0.02f);
			closest = System.Math.Min(closest, Vector3.Distance(Rival(0).position, bend.position));
		}

		Assert.True(closest < 3);
		Assert.Equal("电脑", Cell(0, 1));
		Assert.Equal("第 2 名", ui._playerRanking.text);
		// With no input the player places second. Its car is still being turned after the finish,
		// so its forward z drops below 0.9.
		Assert.True(track._PlayerCar.transform.forward.z < 0.9f);
	}

	[Fact]
	public void ABoostEndsADriftAndTheCameraComesBackToItsPlace()
	{
		Player.GetInstance().SetItemNum(2, 1);
		Track<Rules>(1000);
		Application.platform = RuntimePlatform.Android;
		ui._gravitySensitive = 50;
		Engine.Run(5);
		Input.acceleration = new Vector3(0.8f, 0, 0);
		Engine.Run(0.5f);
		// Drifting also moves the camera to distance 11.
		Assert.Equal(11, follow.distance);

		no2.StartNo2();
		Engine.Run(0.5f);
		CarControl control = track._PlayerCar.GetComponent<CarControl>();
		Assert.False(control.IsDrift());
		// The boost ends the drift while the distance stays at 11. It returns to 10 only after the
		// boost is over and the tilt is released.
		Assert.Equal(11, follow.distance);
		Engine.Run(3);
		Input.acceleration = Vector3.zero;
		Engine.Run(0.5f);
		Assert.Equal(10, follow.distance);
	}

	[Fact]
	public void AMissileWithNoCarAheadFliesOnAHundredAndPassesOverItsOwnCar()
	{
		Player.GetInstance().SetItemNum(1, 1);
		// With no rivals there is no target, so the missile aims 100 ahead at height 2.5, passing
		// over its own car at the origin.
		Track<Rules>(100);
		Engine.Step(0.02f);
		socket.LaunchSocket();
		GameObject missile = GameObject.Find("Missile(Clone)");
		Vector3 last = missile.transform.position;
		// Up to 100 steps (2 s) are allowed before the missile must have gone.
		for (int i = 0; i < 100 && missile != null; i++)
		{
			last = missile.transform.position;
			Engine.Step(0.02f);
		}

		Assert.True(missile == null);
		Assert.True(Vector3.Distance(last, new Vector3(0, 2.5f, 100)) < 3);
	}

	[Theory]
	[InlineData("1000", false)]
	[InlineData("1001", true)]
	public void AMissilePressWithNoneLeftOffersTheBuyPanelExceptOnTheTutorialTrack(string scene, bool offered)
	{
		Application.LoadLevel(scene);
		Engine.Step(0.02f);
		SocketUI button = Make<SocketUI>();
		// The panel is moved far off first, so a move back to the origin shows that it was
		// offered.
		button._buyPanel.transform.localPosition = new Vector3(0, 8000, 0);
		Engine.Step(0.02f);

		button.LaunchSocket();

		Assert.Equal(offered, button._buyPanel.transform.localPosition == Vector3.zero);
		// On the tutorial track the panel stays put and time runs on. Elsewhere time stops.
		Assert.Equal(offered ? 0 : 1, Time.timeScale);
	}

	[Fact]
	public void PickupsAnswerOnlyToThePlayersLayer()
	{
		Track<Rules>(100, 20, 0.1f);
		HongBao packet = Make<HongBao>();
		DengLong lantern = Make<DengLong>();
		Engine.Step(0.02f);

		// The rival's triggers leave both pickups in place. The player's trigger removes the
		// packet and counts one, and with the lantern untouched, time keeps running.
		lantern.gameObject.SendMessage("OnTriggerEnter", Rival(0).GetComponent<Collider>());
		packet.gameObject.SendMessage("OnTriggerEnter", Rival(0).GetComponent<Collider>());
		packet.gameObject.SendMessage("OnTriggerEnter", track._PlayerCar.GetComponent<Collider>());
		Engine.Step(0.02f);

		Assert.Equal(1, Time.timeScale);
		Assert.True(lantern != null);
		Assert.True(packet == null);
		Assert.Equal(1, Player.GetInstance().hb_numer);
	}
}
