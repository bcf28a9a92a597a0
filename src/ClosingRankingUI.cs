/*
 * Fills the end-of-race ranking rows, one child Transform per place. Entries queued through Add
 * are shown first, in the order they were added, with their real times. Any remaining rows up to
 * the five-row limit are then filled with cars still racing, ordered by RaceCount, with blank
 * times. Start must run before Add, because it creates the list that Add fills.
 */
using UnityEngine;
using System.Collections;

public class ClosingRankingUI : MonoBehaviour 
{
	public Transform[] _rankings;
	private ArrayList _rankingDatas;
	private int showRankingNumber;
	void Start () 
	{
		_rankingDatas = new ArrayList();
		showRankingNumber = 5;
	}
	
	public void Add(ClosingRankingData data_)
	{
		_rankingDatas.Add(data_);
	}
	
	public void Show()
	{
		int i=0;
		// The index i carries over into the second loop, so cars still racing take the rows after
		// the finishers.
		for( ; i<showRankingNumber && i<_rankingDatas.Count ; ++i )
		{
			ClosingRankingData closingRankingData = (ClosingRankingData)_rankingDatas[i];
			
			// Each row is expected to hold the driver, car, minute, second and millisecond labels
			// at child indexes 1 to 5.
			UILabel _driverName = _rankings[i].GetChild(1).GetComponent<UILabel>();
			_driverName.text = closingRankingData._driverName;
			UILabel _carName = _rankings[i].GetChild(2).GetComponent<UILabel>();
			_carName.text = closingRankingData._carName;
			UILabel _minute = _rankings[i].GetChild(3).GetComponent<UILabel>();
			_minute.text = ((int)(closingRankingData._compeleteTime/60)).ToString();
			UILabel _second = _rankings[i].GetChild(4).GetComponent<UILabel>();
			_second.text = ((int)(closingRankingData._compeleteTime % 60)).ToString();
			UILabel _millisecond = _rankings[i].GetChild(5).GetComponent<UILabel>();
			// Example: 125.4375 s gives 2 minutes, 5 seconds and (5.4375 * 1000 = 5437) % 1000 =
			// 437 ms.
			_millisecond.text = ((int)(closingRankingData._compeleteTime % 60 * 1000)%1000).ToString();
			_rankings[i].gameObject.SetActive(true);
		}
		
		ArrayList sortedCars = new ArrayList();
		RaceCount.GetInstance().SortByRanking( sortedCars );
		// Starts at the current i, so it also begins at index i in the sorted list and skips that
		// many leading cars.
		for( ; i<showRankingNumber && i<sortedCars.Count ; ++i )
		{
			Transform trans = (Transform)sortedCars[i];
			
			Car car = trans.gameObject.GetComponent<Car>();
			
			UILabel  _driverName = _rankings[i].GetChild(1).GetComponent<UILabel>();
			_driverName.text = car._driverName;
			UILabel _carName = _rankings[i].GetChild(2).GetComponent<UILabel>();
			_carName.text = car._carName;
			UILabel _minute = _rankings[i].GetChild(3).GetComponent<UILabel>();
			_minute.text = "__";
			UILabel _second = _rankings[i].GetChild(4).GetComponent<UILabel>();
			_second.text = "__";
			UILabel _millisecond = _rankings[i].GetChild(5).GetComponent<UILabel>();
			_millisecond.text = "__";
			
			_rankings[i].gameObject.SetActive(true);
		}
	}
}
