using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The race's own start and finish, on the track root beside TrackManager and Rules. It counts down
/// 3-2-1 on RaceUI, lets the cars go and runs the clock; it keeps the cars' places, the player's
/// drifts and what the player used and picked up, writes each finisher into the results
/// (ClosingRankingUI), and ends the race (TrackManager.RaceOver) when the player crosses the line.
/// </summary>
public class RaceCount : MonoBehaviour
{
	static RaceCount _instance;

	public int BarricadeCount;
	public int GoldCount;
	public int UseMissileCount;
	public int UseNo2Count;

	private TrackManager _trackManager;
	private RaceUI _raceUI;
	private CarControl _playerControl;
	private ArrayList _finished;
	private bool _running;
	private float _time;
	private float _completeTime;
	private float _curDrift;
	private float _maxDrift;

	void Awake()
	{
		_instance = this;
		_finished = new ArrayList();
	}

	public static RaceCount GetInstance()
	{
		return _instance;
	}

	void Start()
	{
		_trackManager = GetComponent<TrackManager>();
		_raceUI = FindObjectOfType<RaceUI>();
		_playerControl = _trackManager._PlayerCar.GetComponent<CarControl>();
		StartCoroutine(CountDown());
	}

	/// <summary>
	/// A number a second: 3, 2 and 1 show at 1, 2 and 3 seconds, and at 4 the cars go and the clock
	/// starts, as RaceUI takes the 1 away.
	/// </summary>
	IEnumerator CountDown()
	{
		for (int i = 3; i > 0; i--)
		{
			yield return new WaitForSeconds(1f);
			_raceUI.CountDown(i);
		}
		yield return new WaitForSeconds(1f);
		_trackManager.StartCarRun();
		_trackManager.RaceStart();
		_running = true;
	}

	void Update()
	{
		if (!_running)
			return;

		_time += Time.deltaTime;
		CountDrift();

		ArrayList cars = new ArrayList();
		AddCars(cars);
		foreach (Transform car in cars)
		{
			if (_finished.Contains(car) || !car.GetComponent<CarPathRecord>().IsFinished())
				continue;
			Finish(car);
			if (!_running)
				return;
		}
	}

	/// <summary>
	/// The finisher's line in the results, with the race time; the player's finish stops the clock
	/// and ends the race, its place passed on.
	/// </summary>
	void Finish(Transform car)
	{
		_finished.Add(car);
		Car racer = car.GetComponent<Car>();
		ClosingRankingData data = new ClosingRankingData();
		data._driverName = racer._driverName;
		data._carName = racer._carName;
		data._compeleteTime = _time;
		_raceUI.GetComponent<ClosingRankingUI>().Add(data);

		if (car.gameObject != _trackManager._PlayerCar)
			return;
		_running = false;
		_completeTime = _time;
		_trackManager.RaceOver((uint)_finished.Count);
	}

	/// <summary>
	/// A drift is as long as the way the player car goes while drifting; when it ends it becomes
	/// the best drift if it is longer.
	/// </summary>
	void CountDrift()
	{
		if (_playerControl.IsDrift())
		{
			_curDrift += _trackManager._PlayerCar.GetComponent<Car>()._currentSpeed * Time.deltaTime;
			return;
		}
		if (_curDrift > _maxDrift)
			_maxDrift = _curDrift;
		_curDrift = 0;
	}

	public float getCurDriftDist()
	{
		return _curDrift;
	}

	/// <summary>
	/// The best drift, the one still going at the finish included.
	/// </summary>
	public float GetDriftMaxDistance()
	{
		if (_curDrift > _maxDrift)
			return _curDrift;
		return _maxDrift;
	}

	public float GetCompleteTime()
	{
		return _completeTime;
	}

	/// <summary>
	/// The player's place among the given cars: one more than the number of them ahead.
	/// </summary>
	public int Counter(ArrayList cars)
	{
		Transform player = _trackManager._PlayerCar.transform;
		int ranking = 1;
		foreach (Transform car in cars)
		{
			if (Compare(car, player) < 0)
				ranking++;
		}
		return ranking;
	}

	public int GetPlayerRanking()
	{
		return Counter(_trackManager.GetAICars());
	}

	/// <summary>
	/// Fills the list with every car, the player's included, first place first.
	/// </summary>
	public void SortByRanking(ArrayList cars)
	{
		AddCars(cars);
		cars.Sort(Comparer<object>.Create(Compare));
	}

	void AddCars(ArrayList cars)
	{
		cars.Add(_trackManager._PlayerCar.transform);
		cars.AddRange(_trackManager.GetAICars());
	}

	/// <summary>
	/// Below 0 when car a is ahead of car b: finishers first, in the order they finished, then the
	/// cars still racing by their progress along the way.
	/// </summary>
	int Compare(object a, object b)
	{
		// A car still racing has index -1, which as uint comes after every finisher.
		uint aFinished = (uint)_finished.IndexOf(a);
		uint bFinished = (uint)_finished.IndexOf(b);
		if (aFinished != bFinished)
			return aFinished.CompareTo(bFinished);
		return Progress(b).CompareTo(Progress(a));
	}

	float Progress(object car)
	{
		return ((Transform)car).GetComponent<CarPathRecord>().GetProgress();
	}
}
