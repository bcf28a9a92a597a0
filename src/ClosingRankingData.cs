/*
 * Holds one finished racer's driver name, car name and completion time in seconds.
 */
using UnityEngine;

public class ClosingRankingData
{
	public string _driverName;
	public string _carName;
	public float _compeleteTime;
}
